/*
 * Holds monthly_rate and contract_fine_rate as doubles next to an interest_base string. Unset
 * rates serialize as 0 rather than being omitted.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaFinancialFineConfiguration
    {
        [DataMember]
        public double monthly_rate { get; set; }
        [DataMember]
        public string interest_base { get; set; }
        [DataMember]
        public double contract_fine_rate { get; set; }
    }
}
