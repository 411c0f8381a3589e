/*
 * One collateral entry of the Exercito portability proposal. It holds a percentage as a double, a
 * collateral type string, and the nested reservation and portability data below.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaPortabilidadeExercitoFinancialCollaterals
    {
        [DataMember()]
        public double percentage { get; set; }

        [DataMember()]
        public QiTechPropostaPortabilidadeExercitoFinancialCollateralsData collateral_data { get; set; }

        [DataMember()]
        public string collateral_type { get; set; }

    }
}
