/*
 * Portability details of a SIAPE refin-transfer collateral: a start date string, a control number
 * and the origin contract they refer to.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferFinancialCollateralsDataPortability
    {
        [DataMember()]
        public string start_date { get; set; }

        [DataMember()]
        public string control_number { get; set; }

        [DataMember()]
        public QiTechPropostaRefinTransferFinancialCollateralsDataPortabilityOrigin origin_contract { get; set; }
    }
}
