/*
 * Runs one holiday through BoFeriado from inclusion to deletion and rereads it after each change.
 * The date comes from Chaves.DataUnica, so the count and the single-item list can expect only this
 * holiday.
 */
using System;
using TELVOVIO.BPOConsig.BLL;
using Xunit;

namespace TELVOVIO.BPOConsig.Tests
{
    public class FeriadoTests
    {
        [Fact]
        public void IncluiConsultaListaAlteraEExcluiFeriado()
        {
            var bo = new BoFeriado();
            var data = Chaves.DataUnica();
            string descricao = "Feriado " + Chaves.Sufixo;

            bo.IncluirFeriado(data, descricao);
            Assert.Equal(descricao, bo.ConsultarFeriado(data).DescricaoFeriado);

            // The count filters by date with an empty description, and the list filters by
            // description with DateTime.MinValue as the date.
            Assert.Equal(1, bo.ConsultarFeriados_QtdListaPaginada(data, ""));
            var lista = bo.ConsultarFeriados_ListaPaginada(DateTime.MinValue, descricao, 0, 10);
            Assert.Equal(data, Assert.Single(lista).DataFeriado);

            bo.AlterarFeriado(data, descricao + " alterado");
            Assert.Equal(descricao + " alterado", bo.ConsultarFeriado(data).DescricaoFeriado);

            bo.ExcluirFeriado(data);
            Assert.Null(bo.ConsultarFeriado(data));
        }
    }
}
