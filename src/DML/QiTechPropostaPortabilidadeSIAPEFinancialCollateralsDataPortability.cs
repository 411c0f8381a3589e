/*
 * Portability token with a single origin id string, where the Exercito variant carries a list.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaPortabilidadeSIAPEFinancialCollateralsDataPortability
    {
        [DataMember()]
        public string token { get; set; }

        [DataMember()]
        public string origin_econsig_id { get; set; }
    }
}
