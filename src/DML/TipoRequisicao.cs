namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Lista com os possíveis tipo de requisição.
    /// </summary>
    public enum TipoRequisicao
    {
        /// <summary>
        /// Numbering starts at 1, so 0 (the enum default) names no request kind.
        /// </summary>
        ConsultaMargem = 1,
        ReservaMargem = 2,
        CancelarConsignacao = 3,
        ManutencaoContrato = 4
    }
}
