/*
 * Models QiTech request and reply bodies for margin queries, debt lookups and loan simulations.
 * Small request types carry only lookup keys: document number, registration code, authorization
 * key and debt key. Reply types mirror the JSON tree: a simulation splits into disbursement
 * options, each holding fees, installments and interest rates, and margin replies wrap
 * per-registration balance queries. No Name is set on any DataMember, so each property name must
 * match its JSON key. Most dates arrive as strings, while event_datetime and paid_at are parsed
 * into DateTime values.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechSiapeConsultaMargem
    {
        [DataMember]
        public string document_number { get; set; }
    }

    [DataContract]
    public class QiTechExercitoConsultaMargem
    {
        [DataMember]
        public string document_number { get; set; }
        [DataMember]
        public string registration_code { get; set; }
        [DataMember]
        public string authorization_document_key { get; set; }
    }

    [DataContract]
    public class QiTechConsultaDivida
    {
        /// <summary>
        /// Unlike its neighbours this key is PascalCase, so the serialized member name is DebtKey,
        /// not debt_key.
        /// </summary>
        [DataMember]
        public string DebtKey { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaMargem
    {
        /// <summary>
        /// Both are plain strings; status is not restricted to an enum, so any value the sender
        /// returns is accepted as is.
        /// </summary>
        [DataMember]
        public string balance_key { get; set; }
        [DataMember]
        public string status { get; set; }
    }

    [DataContract]
    public class QiTechResponse
    {
        /// <summary>
        /// The key data is a string here but an object in QiTechResponseErro, so each type fits
        /// only one payload shape; Json.NET cannot read a JSON object into this string property.
        /// </summary>
        [DataMember]
        public string data { get; set; }
    }

    [DataContract]
    public class QiTechResponseErro
    {
        [DataMember]
        public QiTechResponseErroData data { get; set; }
    }

    [DataContract]
    public class QiTechResponseTC
    {
        /// <summary>
        /// A missing eligible defaults to false, so an absent field reads the same as not eligible.
        /// </summary>
        [DataMember]
        public bool eligible { get; set; }
    }

    /// <summary>
    /// Every type reachable from this one carries Serializable as well as DataContract, which
    /// binary serialization of the whole simulation graph needs; a new nested type added without it
    /// would make that serialization fail.
    /// </summary>
    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacao
    {
        [DataMember]
        public QiTechResponseSimulacaoData data { get; set; }
        [DataMember]
        public DateTime event_datetime { get; set; }
        [DataMember]
        public string key { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string type { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoData
    {
        [DataMember]
        public List<QiTechResponseSimulacaoDataDisbursementOptions> disbursement_options { get; set; }
        [DataMember]
        public double interest_grace_period { get; set; }
        [DataMember]
        public int interest_payment_month_period { get; set; }
        [DataMember]
        public string interest_type { get; set; }
        /// <summary>
        /// Kept as a string, so parsing and format checks fall to whoever reads the date.
        /// </summary>
        [DataMember]
        public string issue_date { get; set; }
        [DataMember]
        public int number_of_installments { get; set; }
        [DataMember]
        public string operation_type { get; set; }
        [DataMember]
        public string post_fixed_interest_base { get; set; }
        /// <summary>
        /// Nullable, so a null or absent post-fixed rate stays null instead of 0; the non-nullable
        /// doubles around it read 0 when absent, and Json.NET throws on an explicit null for them.
        /// </summary>
        [DataMember]
        public double? post_fixed_interest_rate { get; set; }
        [DataMember]
        public QiTechResponseSimulacaoInterestRate prefixed_interest_rate { get; set; }
        [DataMember]
        public int principal_amortization_month_period { get; set; }
        [DataMember]
        public int principal_grace_period { get; set; }
        [DataMember]
        public string requester_key { get; set; }
        /// <summary>
        /// Non-nullable here but double? in each disbursement option, so a null is accepted at
        /// option level while the same null at this level fails to convert.
        /// </summary>
        [DataMember]
        public double final_disbursement_amount { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoDataFees
    {
        [DataMember]
        public double amount { get; set; }
        [DataMember]
        public string amount_type { get; set; }
        [DataMember]
        public double fee_amount { get; set; }
        /// <summary>
        /// In simulation fees, fee_type and amount_type are plain strings, whereas the debt-query
        /// fee classes wrap them in an object with an enumerator field, so the two fee classes are
        /// not interchangeable.
        /// </summary>
        [DataMember]
        public string fee_type { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoDataDisbursementOptions
    {
        [DataMember]
        public double annual_cet { get; set; }
        [DataMember]
        public double assignment_amount { get; set; }
        [DataMember]
        public double cet { get; set; }
        [DataMember]
        public double contract_fee_amount { get; set; }
        /// <summary>
        /// contract_fees and external_contract_fees use different element types; the external ones
        /// add a tax breakdown (pis, cofins, csll, irrf) plus released and net amounts.
        /// </summary>
        [DataMember]
        public List<QiTechResponseSimulacaoDataFees> contract_fees { get; set; }
        [DataMember]
        public List<QiTechResponseSimulacaoExternalFees> external_contract_fees { get; set; }
        [DataMember]
        public double disbursed_issue_amount { get; set; }
        [DataMember]
        public double? final_disbursement_amount { get; set; }
        [DataMember]
        public string disbursement_date { get; set; }
        [DataMember]
        public double external_contract_fee_amount { get; set; }
        [DataMember]
        public string first_due_date { get; set; }
        /// <summary>
        /// One entry per installment; installment_number identifies each one, and each carries its
        /// own due dates plus its amortization, interest and tax split.
        /// </summary>
        [DataMember]
        public List<QiTechResponseSimulacaoInstallments> installments { get; set; }
        [DataMember]
        public double total_iof { get; set; }
        [DataMember]
        public double iof_amount { get; set; }
        [DataMember]
        public double issue_amount { get; set; }
        [DataMember]
        public double net_external_contract_fee_amount { get; set; }
        [DataMember]
        public QiTechResponseSimulacaoInterestRate prefixed_interest_rate { get; set; }
        [DataMember]
        public double total_pre_fixed_amount { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoExternalFees
    {
        [DataMember]
        public double amount { get; set; }
        [DataMember]
        public double amount_released { get; set; }
        [DataMember]
        public double cofins_amount { get; set; }
        [DataMember]
        public double csll_amount { get; set; }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public double fee_amount { get; set; }
        [DataMember]
        public string fee_type { get; set; }
        [DataMember]
        public double irrf_amount { get; set; }
        [DataMember]
        public double net_fee_amount { get; set; }
        [DataMember]
        public double pis_amount { get; set; }
        [DataMember]
        public double tax_amount { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaContractFees
    {
        [DataMember]
        public double amount { get; set; }
        /// <summary>
        /// amount_type and fee_type are objects exposing enumerator, so the JSON must send {
        /// enumerator: ... } rather than a bare string.
        /// </summary>
        [DataMember]
        public QiTechResponseConsultaDividaFeeType amount_type { get; set; }
        [DataMember]
        public double fee_amount { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaFeeType fee_type { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaExternalFees
    {
        [DataMember]
        public double amount { get; set; }
        [DataMember]
        public double amount_released { get; set; }
        [DataMember]
        public double cofins_amount { get; set; }
        [DataMember]
        public double csll_amount { get; set; }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public double fee_amount { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaFeeType fee_type { get; set; }
        [DataMember]
        public double irrf_amount { get; set; }
        [DataMember]
        public double net_fee_amount { get; set; }
        [DataMember]
        public double pis_amount { get; set; }
        [DataMember]
        public double tax_amount { get; set; }
        /// <summary>
        /// Only this external-fee variant has a rebate account; the simulation external-fee class
        /// has no such member.
        /// </summary>
        [DataMember]
        public QiTechPropostaFinancialRebateBankAccount rebate_account { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaFeeType
    {
        [DataMember]
        public string enumerator { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoInstallments
    {
        [DataMember]
        public string business_due_date { get; set; }
        [DataMember]
        public int calendar_days { get; set; }
        [DataMember]
        public string due_date { get; set; }
        [DataMember]
        public double due_principal { get; set; }
        [DataMember]
        public bool has_interest { get; set; }
        [DataMember]
        public string installment_key { get; set; }
        [DataMember]
        public int installment_number { get; set; }
        /// <summary>
        /// A list, so one installment can hold several payment records, each giving its method type
        /// as enumerator plus translation_path.
        /// </summary>
        [DataMember]
        public List<QiTechResponseSimulacaoInstallmentPayment> installment_payment { get; set; }
        [DataMember]
        public QiTechResponseSimulacaoInstallmentStatus installment_status { get; set; }
        /// <summary>
        /// post_fixed_amount, paid_amount and paid_at are nullable, so an installment can report
        /// them as null without failing conversion.
        /// </summary>
        [DataMember]
        public double? post_fixed_amount { get; set; }
        [DataMember]
        public double? paid_amount { get; set; }
        [DataMember]
        public DateTime? paid_at { get; set; }
        [DataMember]
        public double pre_fixed_amount { get; set; }
        [DataMember]
        public double principal_amortization_amount { get; set; }
        [DataMember]
        public double tax_amount { get; set; }
        [DataMember]
        public double total_amount { get; set; }
        [DataMember]
        public double present_amount { get; set; }
        [DataMember]
        public double workdays { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoInstallmentPayment
    {
        [DataMember]
        public QiTechResponseSimulacaoInstallmentPaymentMethodType paid_method_type { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoInstallmentPaymentMethodType
    {
        [DataMember]
        public string enumerator { get; set; }
        [DataMember]
        public string translation_path { get; set; }
    }

    /// <summary>
    /// Same two-string shape as the payment method type, but a separate class, so the two cannot be
    /// assigned to each other's properties.
    /// </summary>
    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoInstallmentStatus
    {
        [DataMember]
        public string enumerator { get; set; }
        [DataMember]
        public string translation_path { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaTransferExtraFields
    {
        /// <summary>
        /// Only the institution code of each debt payment is mapped; other keys inside debt_payment
        /// entries are ignored on read.
        /// </summary>
        [DataMember]
        public List<QiTechResponseConsultaDividaTransferExtraFieldsDebt> debt_payment { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaTransferExtraFieldsDebt
    {
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }

    [Serializable]
    [DataContract]
    public class QiTechResponseSimulacaoInterestRate
    {
        /// <summary>
        /// The three rates are separate members; nothing in this class converts one into another,
        /// so each is whatever the payload sent.
        /// </summary>
        [DataMember]
        public double annual_rate { get; set; }
        [DataMember]
        public double daily_rate { get; set; }
        [DataMember]
        public double monthly_rate { get; set; }
    }

    /// <summary>
    /// The Siape and Exercito replies share the same envelope (key, status, webhook_type,
    /// event_datetime) and differ only in the type of data.
    /// </summary>
    [DataContract]
    public class QiTechResponseSiapeConsultaMargem
    {
        [DataMember]
        public string key { get; set; }
        [DataMember]
        public QiTechResponseSiapeConsultaMargemData data { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string webhook_type { get; set; }
        [DataMember]
        public DateTime event_datetime { get; set; }
    }

    [DataContract]
    public class QiTechResponseSiapeConsultaMargemData
    {
        [DataMember]
        public string name { get; set; }
        /// <summary>
        /// A list in which each entry has its own registration_code and its own credit and card
        /// blocks.
        /// </summary>
        [DataMember]
        public List<QiTechResponseConsultaMargemDataBalanceQuery> balance_query { get; set; }
        [DataMember]
        public DateTime reference_date { get; set; }
        [DataMember]
        public string description { get; set; }
    }

    [DataContract]
    public class QiTechResponseExercitoConsultaMargem
    {
        [DataMember]
        public string key { get; set; }
        [DataMember]
        public QiTechResponseExercitoConsultaMargemData data { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string webhook_type { get; set; }
        [DataMember]
        public DateTime event_datetime { get; set; }
    }

    [DataContract]
    public class QiTechResponseExercitoConsultaMargemData
    {
        /// <summary>
        /// failure_reason sits beside the success fields, so a failed query still deserializes into
        /// this same shape.
        /// </summary>
        [DataMember]
        public string failure_reason { get; set; }
        [DataMember]
        public string military_unit { get; set; }
        [DataMember]
        public string military_branch { get; set; }
        [DataMember]
        public string category { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string document_number { get; set; }
        [DataMember]
        public string registration_code { get; set; }
        [DataMember]
        public string birth_date { get; set; }
        [DataMember]
        public string grant_date { get; set; }
        /// <summary>
        /// Reads 0 when absent, so a balance of 0 alone does not show whether a margin was actually
        /// returned.
        /// </summary>
        [DataMember]
        public double balance { get; set; }
        [DataMember]
        public int allowed_installment_numbers { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaMargemDataBalanceQuery
    {
        [DataMember]
        public QiTechResponseConsultaMargemDataBalanceQueryAuthority authority { get; set; }
        /// <summary>
        /// consigned_credit and consigned_card share one class, so changing that class affects both
        /// margins.
        /// </summary>
        [DataMember]
        public QiTechResponseConsultaMargemDataBalanceQueryCredit consigned_credit { get; set; }
        [DataMember]
        public QiTechResponseConsultaMargemDataBalanceQueryCredit consigned_card { get; set; }
        [DataMember]
        public string registration_code { get; set; }
        [DataMember]
        public string employment_relationship { get; set; }
        [DataMember]
        public string employment_classification { get; set; }
        [DataMember]
        public string pensioner_registration_code { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaMargemDataBalanceQueryCreditPortabilities
    {
        [DataMember]
        public string contract_number { get; set; }
        [DataMember]
        public string expiration_date { get; set; }
        /// <summary>
        /// contract_balance and expiration_date are strings, so the balance arrives as text and
        /// must be parsed before any arithmetic.
        /// </summary>
        [DataMember]
        public string contract_balance { get; set; }
        [DataMember]
        public string holder_document_number { get; set; }
    }

    /// <summary>
    /// Has no data members, so whatever the error's data object contains is dropped on read and
    /// written back as an empty object.
    /// </summary>
    [DataContract]
    public class QiTechResponseErroData
    {
    }

    /// <summary>
    /// Also empty, so authority in each balance entry deserializes as an empty object, or as null
    /// when absent.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaMargemDataBalanceQueryAuthority
    {
    }
}
