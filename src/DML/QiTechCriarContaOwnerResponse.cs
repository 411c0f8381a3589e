/*
 * Defines the account-creation payload for an owner and the webhook-style response that reports
 * the created account. QiTechCriarContaOwner nests an address object and a phone object.
 * QiTechCriarContaOwnerClubeBeneficios inherits all of its members and adds none, so both produce
 * the same fields. The response carries event metadata (event_datetime, key, status, webhook_type)
 * and a data object. That object splits into account_info, with branch, number, digit and
 * institution code, and account_owner, with document number and name.
 */
using System;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{

    /// <summary>
    /// classe de envio 
    /// </summary>
    [DataContract()]
    public class QiTechCriarContaOwner
    {
        [DataMember()]
        public QiTechCriarContaAddress address { get; set; }
        [DataMember()]
        public string birth_date { get; set; }
        /// <summary>
        /// document_identification and individual_document_number are separate strings, and the
        /// class does not check that either is filled or that they match.
        /// </summary>
        [DataMember()]
        public string document_identification { get; set; }
        /// <summary>
        /// is_pep is a value-type bool, so an owner built without setting it holds false rather
        /// than an unknown state.
        /// </summary>
        [DataMember()]
        public bool is_pep { get; set; }
        [DataMember()]
        public string mother_name { get; set; }
        [DataMember()]
        public string nationality { get; set; }
        [DataMember()]
        public string email { get; set; }
        [DataMember()]
        public string individual_document_number { get; set; }
        [DataMember()]
        public string name { get; set; }
        [DataMember()]
        public QiTechPropostaBorrowerPhone phone { get; set; }
        [DataMember()]
        public string person_type { get; set; }

    }

    /// <summary>
    /// Envio do criar conta - CLUBE BENEFICIOS
    /// </summary>
    [DataContract()]
    public class QiTechCriarContaOwnerClubeBeneficios : QiTechCriarContaOwner
    {
    }


    [DataContract()]
    public class QiTechCriarContaAddress
    {
        [DataMember()]
        public string city { get; set; }
        [DataMember()]
        public string complement { get; set; }
        [DataMember()]
        public string neighborhood { get; set; }
        /// <summary>
        /// The street number is a string, so values with letters, or an empty value, pass through
        /// unchanged.
        /// </summary>
        [DataMember()]
        public string number { get; set; }
        [DataMember()]
        public string postal_code { get; set; }
        [DataMember()]
        public string state { get; set; }
        [DataMember()]
        public string street { get; set; }

    }

    [DataContract()]
    public class QiTechResponseCriarConta
    {
        /// <summary>
        /// event_datetime is a DateTime value type, so a payload without it leaves
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember()]
        public DateTime event_datetime { get; set; }
        [DataMember()]
        public string key { get; set; }
        [DataMember()]
        public string status { get; set; }
        [DataMember()]
        public string webhook_type { get; set; }
        [DataMember()]
        public QiTechResponseCriarContaData data { get; set; }
               
    }

    [DataContract()]
    public class QiTechResponseCriarContaData
    {
        [DataMember()]
        public QiTechResponseCriarContaDataAccountInfo account_info { get; set; }
        [DataMember()]
        public QiTechResponseCriarContaDataAccountOwner account_owner { get; set; }
    }

    [DataContract()]
    public class QiTechResponseCriarContaDataAccountInfo
    {
        /// <summary>
        /// The account parts are kept as strings, which preserves any leading zeros in the branch,
        /// number, digit and institution code.
        /// </summary>
        [DataMember()]
        public string account_branch { get; set; }
        [DataMember()]
        public string account_digit { get; set; }
        [DataMember()]
        public string account_number { get; set; }
        [DataMember()]
        public string financial_institution_code { get; set; }

    }

    [DataContract()]
    public class QiTechResponseCriarContaDataAccountOwner
    {
        [DataMember()]
        public string document_number { get; set; }
        [DataMember()]
        public string name { get; set; }

    }


}
