/*
 * Carries only operation_key, without the due_balance and original_deadline members of the
 * portability variant.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaRefinanced
    {
        [DataMember]
        public string operation_key { get; set; }
    }
}
