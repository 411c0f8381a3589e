namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Classe para concentrar os ambientes (NomeSistema ou UDL)
    /// </summary>
    internal class Ambiente
    {
        /// <summary>
        /// Default environment name used whenever none is given.
        /// </summary>
        public const string SISTEMA_BPO = "BPOCONSIG";
    }
}
