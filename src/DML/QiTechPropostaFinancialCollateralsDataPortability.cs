/*
 * Data-contract shapes for portability data: a start date and control number as plain strings,
 * plus a nested origin contract; DataMember without Name keeps these snake_case property names as
 * serialized keys.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaFinancialCollateralsDataPortability
    {
        [DataMember]
        public string start_date { get; set; }
        [DataMember]
        public string control_number { get; set; }
        /// <summary>
        /// Origin contract's number and institution document number, nested as one object.
        /// </summary>
        [DataMember]
        public QiTechPropostaFinancialCollateralsDataPortabilityOrigin origin_contract { get; set; }
    }

    [DataContract]
    public class QiTechPropostaFinancialCollateralsDataPortabilityOrigin
    {
        [DataMember]
        public string contract_number { get; set; }
        [DataMember]
        public string financial_institution_document_number { get; set; }
    }
}
