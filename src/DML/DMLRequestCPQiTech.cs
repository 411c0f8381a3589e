/*
 * Describes the request body for a CP credit proposal as a tree of data-contract classes.
 * QiTechPropostaCP is the root, and its financial, additional_data, disbursement_bank_account and
 * after_disbursement_actions members lead to the other classes below it. No member holds logic: a
 * caller fills the properties, and a serializer that honors DataContract turns the tree into a
 * payload, using each property name unchanged as its key because no DataMember sets a Name.
 * Reference members start as null and numeric ones as 0, and nothing here checks formats, ranges
 * or required fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Root of the CP proposal. borrower, modality and the fine configuration use types shared with
    /// the other proposal roots. The consig, refinancing and portability roots also reuse
    /// QiTechPropostaCPAfterDisbursement for their after-disbursement list.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCP
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaCPFinancial financial { get; set; }
        /// <summary>
        /// EmitDefaultValue is left at its default, so false is always written and cannot be told
        /// apart from a flag the caller never set.
        /// </summary>
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaCPAdditionalData additional_data { get; set; }
        [DataMember]
        public QiTechPropostaCPBankAccount disbursement_bank_account { get; set; }
        /// <summary>
        /// Stays null unless the caller assigns a list. Each entry pairs an action_type string with
        /// its action_data.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
    }

    #region CP Financial

    /// <summary>
    /// Dates travel as plain strings, so their format is whatever the caller writes. The grace
    /// periods and first_due_date_delay are ints with no unit or bound fixed here.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPFinancial
    {
        [DataMember]
        public double disbursed_amount { get; set; }
        [DataMember]
        public double annual_interest_rate { get; set; }
        [DataMember]
        public string disbursement_start_date { get; set; }
        [DataMember]
        public string disbursement_end_date { get; set; }
        [DataMember]
        public string issue_date { get; set; }
        [DataMember]
        public int number_of_installments { get; set; }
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
        public int first_due_date_delay { get; set; }
    }

    #endregion

    #region CP AdditionalData

    /// <summary>
    /// Carries the debts to settle, an issuer account, total_af_amount and an origin contract. A
    /// single debt entry can list bank slips, funds transfers and PIX codes at the same time.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAdditionalData
    {
        [DataMember]
        public List<QiTechPropostaCPAdditionalDataDebt> debt_payment { get; set; }
        [DataMember]
        public QiTechPropostaCPAdditionalDataIssuerAccount issuer_account { get; set; }
        [DataMember]
        public double total_af_amount { get; set; }
        [DataMember]
        public QiTechPropostaCPAdditionalDataOriginContract origin_contract { get; set; }

    }
    #region Subobjetos
    [DataContract]
    public class QiTechPropostaCPAdditionalDataIssuerAccount
    {
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }

    /// <summary>
    /// One debt entry holds three independent lists plus an institution code. Nothing requires
    /// exactly one list to be filled, and any list left null is still written as null.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAdditionalDataDebt
    {
        [DataMember]
        public List<QiTechPropostaCPAdditionalDataDebtBoleto> bank_slip { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAdditionalDataDebtTED> funds_transfer { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAdditionalDataDebtPIX> pix { get; set; }
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }

    /// <summary>
    /// due_date is a free string and amount is the slip value as a double. Nothing ties amount to
    /// total_af_amount.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAdditionalDataDebtBoleto
    {
        [DataMember]
        public string digitable_line { get; set; }
        [DataMember]
        public double amount { get; set; }
        [DataMember]
        public string beneficiary { get; set; }
        [DataMember]
        public string due_date { get; set; }
    }

    /// <summary>
    /// Has the same account fields as the issuer account type, plus an amount for each transfer.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAdditionalDataDebtTED
    {
        [DataMember]
        public double amount { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }

    [DataContract]
    public class QiTechPropostaCPAdditionalDataDebtPIX
    {
        [DataMember]
        public string qr_code_pix { get; set; }
    }

    /// <summary>
    /// Uses bank_code and branch_number, where the other account types here use
    /// financial_institution_code_number and account_branch. Their serialized keys therefore
    /// differ.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPBankAccount
    {
        [DataMember]
        public string bank_code { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string branch_number { get; set; }
        [DataMember]
        public string account_number { get; set; }
    }

    /// <summary>
    /// action_type is free text. This code does not enforce which members of action_data apply to a
    /// given type.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAfterDisbursement
    {
        [DataMember]
        public QiTechPropostaCPAfterDisbursementData action_data { get; set; }
        [DataMember]
        public string action_type { get; set; }
    }

    /// <summary>
    /// Puts the fields for several action kinds into one class: a slip line, a transfer
    /// destination, and a PIX type and QR code. transaction_amount is shared by all of them, and
    /// members a given action does not use are written as null or 0.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAfterDisbursementData
    {
        [DataMember]
        public string digitable_line { get; set; }
        [DataMember]
        public double transaction_amount { get; set; }
        [DataMember]
        public QiTechPropostaCPAfterDisbursementDataTED destination { get; set; }
        [DataMember]
        public string pix_transfer_type { get; set; }
        [DataMember]
        public string qr_code { get; set; }
    }

    /// <summary>
    /// Adds a name and a document_number to the usual branch, account and institution fields.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAfterDisbursementDataTED
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string document_number { get; set; }
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }

    /// <summary>
    /// Identifies the earlier contract by its number and by the document number of its institution.
    /// Both are free strings.
    /// </summary>
    [DataContract]
    public class QiTechPropostaCPAdditionalDataOriginContract
    {
        [DataMember]
        public string contract_number { get; set; }
        [DataMember]
        public string financial_institution_document_number { get; set; }
    }

    #endregion

    #endregion
}
