/*
 * One collateral entry for the Exercito refin proposal: a percentage, a collateral type and
 * reservation data with no portability block.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinExercitoFinancialCollaterals
    {
        [DataMember()]
        public double percentage { get; set; }

        [DataMember()]
        public QiTechPropostaRefinExercitoFinancialCollateralsData collateral_data { get; set; }

        [DataMember()]
        public string collateral_type { get; set; }

    }
}
