/*
 * Runs one round of holiday upkeep for the default client. It clears the two sample dates, inserts
 * both holidays, renames one and deletes the other. It prints the count and the list after the
 * inserts and again after the deletion. Every step reaches the data only through one BoFeriado
 * instance.
 */
using System;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Clientes;

namespace TELVOVIO.BPOConsig.Exemplo
{
    /// <summary>
    /// Exemplo de uso da biblioteca: define o cliente e mantém feriados pelo BoFeriado.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // The client acronym is set before the first BoFeriado is created or called.
            Ambiente.DefineSiglaCliente(Sigla.Clientes.Default);
            var boFeriado = new BoFeriado();
            var natal = new DateTime(2099, 12, 25);
            var anoNovo = new DateTime(2099, 1, 1);

            // Uma execução anterior pode ter deixado os feriados do exemplo.
            boFeriado.ExcluirFeriado(natal);
            boFeriado.ExcluirFeriado(anoNovo);

            boFeriado.IncluirFeriado(natal, "Natal (exemplo)");
            boFeriado.IncluirFeriado(anoNovo, "Confraternização Universal (exemplo)");
            Listar(boFeriado, "Incluídos");

            // The holiday is found by its date, and ConsultarFeriado on the same date reads back
            // the new description.
            boFeriado.AlterarFeriado(anoNovo, "Ano Novo (exemplo)");
            Console.WriteLine($"Alterado: {boFeriado.ConsultarFeriado(anoNovo).DescricaoFeriado}");

            boFeriado.ExcluirFeriado(natal);
            Listar(boFeriado, "Depois da exclusão do Natal");
        }

        private static void Listar(BoFeriado pBoFeriado, string pTitulo)
        {
            int total = pBoFeriado.ConsultarFeriados_QtdListaPaginada(DateTime.MinValue, "(exemplo)");
            Console.WriteLine($"{pTitulo}: {total} feriado(s)");
            foreach (Feriado feriado in pBoFeriado.ConsultarFeriados_ListaPaginada(DateTime.MinValue, "(exemplo)", 0, 10))
                Console.WriteLine($"  {feriado.DataFeriado:dd/MM/yyyy} {feriado.DescricaoFeriado}");
        }
    }
}
