/*
 * Describes a collateral entry as a double percentage, a collateral_type string and a data object
 * holding reservation_type, reservation_method and registration_code. It has the same shape as
 * QiTechPropostaSiapeFinancialCollaterals, but its data object lacks authority_code,
 * pensioner_registration_code and authority.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaExercitoFinancialCollaterals
    {
        /// <summary>
        /// Plain double with no range check; an unset value is sent as 0.
        /// </summary>
        [DataMember]
        public double percentage { get; set; }
        [DataMember]
        public QiTechPropostaExercitoFinancialCollateralsData collateral_data { get; set; }
        [DataMember]
        public string collateral_type { get; set; }
    }
    [DataContract]
    public class QiTechPropostaExercitoFinancialCollateralsData
    {
        [DataMember]
        public string reservation_type { get; set; }
        [DataMember]
        public string reservation_method { get; set; }
        [DataMember]
        public string registration_code { get; set; }
    }
}
