/*
 * Two data contracts form a nested response shape, where the outer object's debt_payment member
 * holds a single institution code string.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechResponseConsultaDividaExtraFields
    {
        /// <summary>
        /// Without a Name argument, DataMember serializes each property under its own name, so
        /// these snake_case names are the serialized keys.
        /// </summary>
        [DataMember]
        public QiTechResponseConsultaDividaExtraFieldsDebt debt_payment { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaExtraFieldsDebt
    {
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }
}
