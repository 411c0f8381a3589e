/*
 * Wraps a single string, IDProposta, as the only data member, serialized under that exact name.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechCancelarProposta
    {
        [DataMember]
        public string IDProposta { get; set; }
    }
}
