/*
 * Pairs an operation_key string with a double due_balance and an int original_deadline. Numbers
 * left unset are sent as 0.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaPortabilidadeRefinanced
    {
        [DataMember]
        public string operation_key { get; set; }
        [DataMember]
        public double due_balance { get; set; }
        [DataMember]
        public int original_deadline { get; set; }
    }
}
