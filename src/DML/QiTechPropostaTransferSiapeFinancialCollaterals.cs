/*
 * One collateral entry for the SIAPE transfer proposal: a percentage, a collateral type and SIAPE
 * reservation data without portability details.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaTransferSiapeFinancialCollaterals
    {
        [DataMember()]
        public double percentage { get; set; }

        [DataMember()]
        public QiTechPropostaTransferSiapeFinancialCollateralsData collateral_data { get; set; }

        [DataMember()]
        public string collateral_type { get; set; }

    }
}
