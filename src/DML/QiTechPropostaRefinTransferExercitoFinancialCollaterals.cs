/*
 * One collateral entry for the Exercito refin-transfer proposal. It holds a percentage, a
 * collateral type and reservation data that includes portability details.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferExercitoFinancialCollaterals
    {
        [DataMember()]
        public double percentage { get; set; }

        [DataMember()]
        public QiTechPropostaRefinTransferExercitoFinancialCollateralsData collateral_data { get; set; }

        [DataMember()]
        public string collateral_type { get; set; }

    }
}
