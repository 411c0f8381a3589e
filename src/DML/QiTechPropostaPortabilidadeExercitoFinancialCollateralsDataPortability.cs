/*
 * Portability block with a token and a list of origin ids, so several origin contracts can be
 * named. The SIAPE variant carries a single string instead.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaPortabilidadeExercitoFinancialCollateralsDataPortability
    {
        [DataMember()]
        public string token { get; set; }

        [DataMember()]
        public List<string> origin_econsig_ids { get; set; }
    }
}
