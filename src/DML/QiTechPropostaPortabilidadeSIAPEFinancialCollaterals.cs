/*
 * One collateral entry of the SIAPE portability proposal. It has the same shape as the Exercito
 * one but points at SIAPE collateral data.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaPortabilidadeSIAPEFinancialCollaterals
    {
        [DataMember()]
        public double percentage { get; set; }

        [DataMember()]
        public QiTechPropostaPortabilidadeSIAPEFinancialCollateralsData collateral_data { get; set; }

        [DataMember()]
        public string collateral_type { get; set; }

    }
}
