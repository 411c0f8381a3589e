/*
 * SIAPE reservation data: reservation strings, authority and pensioner codes, a nested authority
 * object, and a portability block that names the origin contract.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferSiapeFinancialCollateralsData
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

        /// <summary>
        /// This uses the start-date, control-number and origin-contract portability shape, not the
        /// token-based one of the Exercito and QiTechPropostaPortabilidadeSIAPE data types.
        /// </summary>
        [DataMember()]
        public QiTechPropostaRefinTransferFinancialCollateralsDataPortability portability_data { get; set; }
    }
}
