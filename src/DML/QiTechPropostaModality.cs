/*
 * Wraps a single string, code, as its only data member.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaModality
    {
        [DataMember]
        public string code { get; set; }
    }
}
