/*
 * Data contracts for a refinance-and-transfer credit proposal, shaped for serialization. The root
 * type gathers the borrower, financial terms, collaterals, disbursement account, modality and
 * refinanced operations; each collateral pairs a percentage and type with a nested data block. No
 * DataMember sets a Name, so the snake_case property names become the wire field names, and
 * renaming a property changes the payload.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaRefinTransfer
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        /// <summary>
        /// Being a non-nullable bool, it cannot express "unset"; an unassigned value is emitted as
        /// false.
        /// </summary>
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinTransferFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
    }
    #region financial

    [DataContract]
    public class QiTechPropostaRefinTransferFinancialCollaterals
    {
        [DataMember]
        public double percentage { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancialCollateralsData collateral_data { get; set; }
        [DataMember]
        public string collateral_type { get; set; }
    }
    [DataContract]
    public class QiTechPropostaRefinTransferFinancialCollateralsData
    {
        [DataMember]
        public string reservation_type { get; set; }
        [DataMember]
        public string authority_code { get; set; }
        [DataMember]
        public string pensioner_registration_code { get; set; }
        [DataMember]
        public string registration_code { get; set; }
        /// <summary>
        /// Authority and portability details nest here as objects, beside the flat code strings.
        /// </summary>
        [DataMember]
        public QiTechPropostaRefinTransferFinancialCollateralsDataAuthority authority { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancialCollateralsDataPortability portability_data { get; set; }
    }
    #endregion
}
