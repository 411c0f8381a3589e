/*
 * Declares data-contract classes that make up a proposal payload: a root object holding borrower,
 * financial, additional-data, collateral and disbursement bank account parts, with each collateral
 * nesting a data record and then an authority record. No DataMember sets a Name, so serializers
 * use each property name as written, and these snake_case names are the field names on the wire.
 */
using TELVOVIO.Modulos;
using System.CodeDom;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    #region Entities

    [DataContract]
    public class QiTechPropostaConsig
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaConsigFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        /// <summary>
        /// A list, so one proposal can carry several collaterals, each with its own percentage,
        /// type and data.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
    }

    [DataContract]
    public class QiTechPropostaFinancialCollaterals
    {
        [DataMember]
        public double percentage { get; set; }
        [DataMember]
        public QiTechPropostaFinancialCollateralsData collateral_data { get; set; }
        [DataMember]
        public string collateral_type { get; set; }
    }

    /// <summary>
    /// authority_code is a plain string kept beside the nested authority object, and the two are
    /// serialized independently of each other.
    /// </summary>
    [DataContract]
    public class QiTechPropostaFinancialCollateralsData
    {
        [DataMember]
        public string reservation_type { get; set; }
        [DataMember]
        public string authority_code { get; set; }
        [DataMember]
        public string pensioner_registration_code { get; set; }
        [DataMember]
        public string registration_code { get; set; }
        [DataMember]
        public QiTechPropostaFinancialCollateralsDataAuthority authority { get; set; }
    }

    /// <summary>
    /// Innermost level of the collateral chain, holding only text fields.
    /// </summary>
    [DataContract]
    public class QiTechPropostaFinancialCollateralsDataAuthority
    {
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public string authority_document_number { get; set; }
    }

    #endregion
}
