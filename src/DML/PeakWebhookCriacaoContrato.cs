/*
 * Binds the envelope to contract-creation data as one concrete type.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class PeakWebhookCriacaoContrato : PeakWebhookBase<PeakWebhookCriacaoContratoData>
    {
    }
}
