/*
 * Holds three strings that serialize in a fixed order, type, then path_pdf_signed, then key, as
 * set by the Order value on each DataMember.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /*ENTIDADE QI*/
    [DataContract]
    public class QiTechPDFAssinado
    {
        /// <summary>
        /// With the DataContract serializers, IsRequired combined with EmitDefaultValue false makes
        /// a null here fail serialization instead of being dropped. The same holds for the two
        /// members below.
        /// </summary>
        [DataMember(EmitDefaultValue = false, IsRequired = true, Name = "type", Order = 1)]
        public string type { get; set; }
        [DataMember(EmitDefaultValue = false, IsRequired = true, Name = "path_pdf_signed", Order = 2)]
        public string path_pdf_signed { get; set; }
        [DataMember(EmitDefaultValue = false, IsRequired = true, Name = "key", Order = 3)]
        public string key { get; set; }
    }
}
