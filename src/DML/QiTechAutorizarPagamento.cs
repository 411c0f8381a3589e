/*
 * Carries a boolean allow_disbursement flag and a string key, serialized under exactly those
 * property names.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechAutorizarPagamento
    {
        [DataMember]
        public bool allow_disbursement { get; set; }
        [DataMember]
        public string key { get; set; }
    }
}
