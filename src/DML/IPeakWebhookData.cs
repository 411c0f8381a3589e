namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Marker interface for the payload types that fit the data member of a Peak webhook
    /// (constraint of IPeakWebhook and PeakWebhookBase).
    /// </summary>
    public interface IPeakWebhookData
    {
    }
}
