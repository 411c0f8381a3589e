namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Named values compared with TiposConsig.TipoAcaoProcessoEsteira.
    /// </summary>
    public static class EnuAcaoProcessoEsteira
    {
        /// <summary>
        /// TipoAcaoProcessoEsteira has no empty member, so this is its default (0) value, which is
        /// FinalizarEsteira: a step with this action does not go on.
        /// </summary>
        public const TiposConsig.TipoAcaoProcessoEsteira Vazio = default(TiposConsig.TipoAcaoProcessoEsteira);
    }
}
