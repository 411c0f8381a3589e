/*
 * Authority description and document number, nested as the authority member of the SIAPE
 * collateral data types.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferFinancialCollateralsDataAuthority
    {
        [DataMember()]
        public string description { get; set; }

        [DataMember()]
        public string authority_document_number { get; set; }
    }
}
