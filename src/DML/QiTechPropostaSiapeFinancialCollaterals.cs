/*
 * Describes a collateral entry as a double percentage, a collateral_type string and a data object.
 * That data object nests an authority object holding a description and an
 * authority_document_number. It extends the reservation fields of the Exercito variant with
 * authority_code, pensioner_registration_code and the authority object.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaSiapeFinancialCollaterals
    {
        [DataMember]
        public double percentage { get; set; }
        [DataMember]
        public QiTechPropostaSiapeFinancialCollateralsData collateral_data { get; set; }
        [DataMember]
        public string collateral_type { get; set; }
    }
    [DataContract]
    public class QiTechPropostaSiapeFinancialCollateralsData
    {
        [DataMember]
        public string reservation_type { get; set; }
        [DataMember]
        public string reservation_method { get; set; }
        /// <summary>
        /// authority_code and the nested authority object are independent members. Nothing here
        /// keeps them consistent with each other.
        /// </summary>
        [DataMember]
        public string authority_code { get; set; }
        [DataMember]
        public string pensioner_registration_code { get; set; }
        [DataMember]
        public string registration_code { get; set; }
        [DataMember]
        public QiTechPropostaSiapeFinancialCollateralsDataAuthority authority { get; set; }
    }
    [DataContract]
    public class QiTechPropostaSiapeFinancialCollateralsDataAuthority
    {
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public string authority_document_number { get; set; }
    }
}
