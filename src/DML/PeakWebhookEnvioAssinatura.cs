using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o Webhook de envio para a plataforma de assinatura do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinatura : PeakWebhookBase<PeakWebhookEnvioAssinaturaData>
    {
    }
}
