namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Lista com os possíveis status de processamento.
    /// </summary>
    public enum StatusProcessamento
    {
        /// <summary>
        /// Values start at 1, so the default of 0 is not a named status and shows a status that was
        /// never set.
        /// </summary>
        EmProcessamento = 1,
        Concluido = 2,
        ConcluidoComErro = 3
    }
}
