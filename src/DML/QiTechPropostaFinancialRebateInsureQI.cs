/*
 * Wraps the single string fee_type, with no amount or bank account members.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaFinancialRebateInsureQI
    {
        [DataMember]
        public string fee_type { get; set; }
    }
}
