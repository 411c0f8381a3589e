namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Named values compared with TiposConsig.ProcessoEsteira.
    /// </summary>
    public static class EnuProcessoEsteira
    {
        /// <summary>
        /// No process set on the workflow step.
        /// </summary>
        public const TiposConsig.ProcessoEsteira Vazio = TiposConsig.ProcessoEsteira.NaoDefinido;
    }
}
