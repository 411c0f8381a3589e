/*
 * Holds two groups of data contracts declared in the same namespace. The first is a CCB shape made
 * of a borrower and a contract with a number and a URL list. The second is the request roots for
 * consig SIAPE and Exercito proposals, with their financial and additional-data types. Property
 * names are the keys in both groups. QiTechPropostaConsigAdditionalData, declared here, is also
 * the additional_data type of every refinancing and portability root.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Its borrower uses a response-side borrower type, not the request QiTechPropostaBorrower.
    /// </summary>
    [DataContract]
    public class QiTechResponsePropostaDataCCB
    {
        [DataMember]
        public QiTechResponsePropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechResponsePropostaContractCCB contract { get; set; }
    }

    [DataContract]
    public class QiTechResponsePropostaContractCCB
    {
        [DataMember]
        public string number { get; set; }
        /// <summary>
        /// When filled by deserialization, this stays null if the payload has no such key, and an
        /// empty array gives an empty list.
        /// </summary>
        [DataMember]
        public List<string> urls { get; set; }
    }
}


namespace TELVOVIO.BPOConsig.DML
{

    /// <summary>
    /// Unlike the refinancing and portability roots, it has no modality or refinanced-operation
    /// list, and its financial member is QiTechPropostaConsigFinancial.
    /// </summary>
    [DataContract]
    public class QiTechPropostaConsigSiape
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaConsigFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaSiapeFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }

    /// <summary>
    /// Differs from QiTechPropostaConsigSiape only in its collateral element type.
    /// </summary>
    [DataContract]
    public class QiTechPropostaConsigExercito
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaConsigFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaExercitoFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }

    #region Consig Financial

    /// <summary>
    /// Gives first_due_date and disbursement_date as strings and uses a monthly_interest_rate,
    /// whereas the CP and FGTS financial types carry an annual rate and a disbursement start and
    /// end date.
    /// </summary>
    [DataContract]
    public class QiTechPropostaConsigFinancial
    {
        [DataMember]
        public string first_due_date { get; set; }
        /// <summary>
        /// Nothing here checks installment_face_value against disbursed_amount,
        /// number_of_installments or the rate. Inconsistent values are sent as given.
        /// </summary>
        [DataMember]
        public double installment_face_value { get; set; }
        [DataMember]
        public double disbursed_amount { get; set; }
        [DataMember]
        public string disbursement_date { get; set; }
        /// <summary>
        /// A plain int with no bound checked here. A value of 0 is written like any other.
        /// </summary>
        [DataMember]
        public int limit_days_to_disburse { get; set; }
        [DataMember]
        public int number_of_installments { get; set; }
        [DataMember]
        public double monthly_interest_rate { get; set; }
        [DataMember]
        public string interest_type { get; set; }
        [DataMember]
        public QiTechPropostaFinancialFineConfiguration fine_configuration { get; set; }
        [DataMember]
        public string credit_operation_type { get; set; }
        [DataMember]
        public int interest_grace_period { get; set; }
        [DataMember]
        public int principal_grace_period { get; set; }
        [DataMember]
        public List<QiTechPropostaFinancialRebate> rebates { get; set; }
    }

    #endregion

    #region Consig AdditionalData

    [DataContract]
    public class QiTechPropostaConsigAdditionalData
    {
        /// <summary>
        /// A free string sent as given, alongside the issuer account.
        /// </summary>
        [DataMember]
        public string org_exp { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalDataIssuerAccount issuer_account { get; set; }
    }

    #region Subobjects

    /// <summary>
    /// Uses code_number where the CP issuer account uses financial_institution_code_number, so the
    /// two issuer-account types serialize under different keys.
    /// </summary>
    [DataContract]
    public class QiTechPropostaConsigAdditionalDataIssuerAccount
    {
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string code_number { get; set; }
    }
    #endregion

    #endregion

}
