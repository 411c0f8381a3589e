/*
 * SIAPE reservation data for a transfer. It has the same members as the refin-transfer SIAPE data
 * except portability_data, and it reuses that type's authority object.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaTransferSiapeFinancialCollateralsData
    {
        [DataMember()]
        public string reservation_type { get; set; }

        [DataMember()]
        public string reservation_method { get; set; }

        [DataMember()]
        public string authority_code { get; set; }

        [DataMember()]
        public string pensioner_registration_code { get; set; }

        [DataMember()]
        public string registration_code { get; set; }

        [DataMember()]
        public QiTechPropostaRefinTransferFinancialCollateralsDataAuthority authority { get; set; }
    }
}
