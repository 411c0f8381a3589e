// Stand-in for the maker's TELVOVIO.Clientes library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/, not recalled from any published source.

namespace TELVOVIO.Clientes
{
    public static class Sigla
    {
        /// <summary>
        /// Clientes do sistema. Default é o valor 0, o que um campo não definido já tem.
        /// </summary>
        public enum Clientes
        {
            Default = 0,
            DORNETOR,
            PRIMEIRO,
            RALTELOR,
            kNoventaeNove
        }

        /// <summary>
        /// Cliente para o qual o processo está configurado; DML.Ambiente.DefineSiglaCliente o define.
        /// </summary>
        public static Clientes Cliente { get; set; } = Clientes.Default;

        /// <summary>
        /// Nome do sistema usado como prefixo nas descrições dos passos da esteira.
        /// </summary>
        public static string NomeSistema { get; } = "BPOCONSIG";
    }
}
