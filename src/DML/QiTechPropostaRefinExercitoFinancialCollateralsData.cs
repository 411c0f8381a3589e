/*
 * Reservation strings for an Exercito refin collateral. There is no portability_data member,
 * unlike the portability and refin-transfer variants.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinExercitoFinancialCollateralsData
    {
        [DataMember()]
        public string reservation_type { get; set; }

        [DataMember()]
        public string reservation_method { get; set; }

        [DataMember()]
        public string registration_code { get; set; }
    }
}
