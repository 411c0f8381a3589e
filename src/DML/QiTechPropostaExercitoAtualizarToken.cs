/*
 * Carries a debt key and a token together as one serializable data contract message.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaExercitoAtualizarToken
    {
        [DataMember()]
        public string DebtKey { get; set; }

        [DataMember()]
        public string token { get; set; }
    }
}
