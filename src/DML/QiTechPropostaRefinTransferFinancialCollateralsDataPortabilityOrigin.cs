/*
 * Identifies the origin contract by its number and by the financial institution's document number,
 * both sent as plain strings.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferFinancialCollateralsDataPortabilityOrigin
    {
        [DataMember()]
        public string contract_number { get; set; }

        [DataMember()]
        public string financial_institution_document_number { get; set; }
    }
}
