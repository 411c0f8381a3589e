/*
 * One collateral entry for the SIAPE refin-transfer proposal: a percentage, a collateral type and
 * the SIAPE reservation data below.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferSiapeFinancialCollaterals
    {
        [DataMember()]
        public double percentage { get; set; }

        [DataMember()]
        public QiTechPropostaRefinTransferSiapeFinancialCollateralsData collateral_data { get; set; }

        [DataMember()]
        public string collateral_type { get; set; }

    }
}
