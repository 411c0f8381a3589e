using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o Webhook de Reserva FGTS do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgts : PeakWebhookBase<PeakWebhookReservaFgtsData>
    {
	}
}
