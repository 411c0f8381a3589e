/*
 * SIAPE reservation data: three reservation strings and a portability block. Its member names
 * match the Exercito type, so both produce the same keys.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaPortabilidadeSIAPEFinancialCollateralsData
    {
        [DataMember()]
        public string reservation_type { get; set; }

        [DataMember()]
        public string reservation_method { get; set; }

        [DataMember()]
        public string registration_code { get; set; }

        [DataMember()]
        public QiTechPropostaPortabilidadeSIAPEFinancialCollateralsDataPortability portability_data { get; set; }
    }
}
