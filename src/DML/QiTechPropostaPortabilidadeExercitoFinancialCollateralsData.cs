/*
 * Reservation data for an Exercito portability collateral: three reservation strings plus a nested
 * portability block. No member sets a Name, so each property name is its serialized key.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaPortabilidadeExercitoFinancialCollateralsData
    {
        [DataMember()]
        public string reservation_type { get; set; }

        [DataMember()]
        public string reservation_method { get; set; }

        [DataMember()]
        public string registration_code { get; set; }

        [DataMember()]
        public QiTechPropostaPortabilidadeExercitoFinancialCollateralsDataPortability portability_data { get; set; }
    }
}
