/*
 * Defines the borrower payload in two variants, plus the phone and address objects they both nest.
 * QiTechPropostaBorrower has every member of QiTechPropostaPatchBorrower and adds role_type,
 * person_type and individual_document_number. The two variants share no base class, so a field
 * added to one must be added to the other by hand. Dates such as birth_date and
 * document_identification_date are plain strings, so no parsing or formatting happens here, and
 * is_pep is the only member that is not a string or nested object.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaBorrower
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public QiTechPropostaBorrowerPhone phone { get; set; }
        [DataMember]
        public QiTechPropostaBorrowerAddress address { get; set; }
        [DataMember]
        public string role_type { get; set; }
        [DataMember]
        public string birth_date { get; set; }
        [DataMember]
        public string mother_name { get; set; }
        [DataMember]
        public string person_type { get; set; }
        [DataMember]
        public string gender { get; set; }
        [DataMember]
        public string nationality { get; set; }
        /// <summary>
        /// Non-nullable bool: a payload without is_pep reads back as false, and an unset value is
        /// written as false rather than left out.
        /// </summary>
        [DataMember]
        public bool is_pep { get; set; }
        [DataMember]
        public string marital_status { get; set; }
        [DataMember]
        public string individual_document_number { get; set; }
        [DataMember]
        public string document_identification_date { get; set; }
        [DataMember]
        public string document_identification_type { get; set; }
        [DataMember]
        public string document_identification_number { get; set; }
    }

    /// <summary>
    /// Same members as the borrower above minus role_type, person_type and
    /// individual_document_number, so a payload built from this class contains none of those three
    /// keys.
    /// </summary>
    [DataContract]
    public class QiTechPropostaPatchBorrower
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public QiTechPropostaBorrowerPhone phone { get; set; }
        [DataMember]
        public QiTechPropostaBorrowerAddress address { get; set; }
        [DataMember]
        public string birth_date { get; set; }
        [DataMember]
        public string mother_name { get; set; }
        [DataMember]
        public string gender { get; set; }
        [DataMember]
        public string nationality { get; set; }
        /// <summary>
        /// As in the full borrower, an unset is_pep means false, not absent.
        /// </summary>
        [DataMember]
        public bool is_pep { get; set; }
        [DataMember]
        public string marital_status { get; set; }
        [DataMember]
        public string document_identification_date { get; set; }
        [DataMember]
        public string document_identification_type { get; set; }
        [DataMember]
        public string document_identification_number { get; set; }
    }

    /// <summary>
    /// number, area_code and country_code are separate strings, so a phone number is neither split
    /// nor joined here.
    /// </summary>
    [DataContract]
    public class QiTechPropostaBorrowerPhone
    {
        [DataMember]
        public string number { get; set; }
        [DataMember]
        public string area_code { get; set; }
        [DataMember]
        public string country_code { get; set; }
    }

    [DataContract]
    public class QiTechPropostaBorrowerAddress
    {
        [DataMember]
        public string city { get; set; }
        [DataMember]
        public string state { get; set; }
        [DataMember]
        public string number { get; set; }
        [DataMember]
        public string street { get; set; }
        [DataMember]
        public string complement { get; set; }
        [DataMember]
        public string postal_code { get; set; }
        [DataMember]
        public string neighborhood { get; set; }
    }
}
