/*
 * Models two response envelopes that share operation_key, status and webhook_type but differ in
 * the type of their data member. The two data classes repeat most of their members. The Consig one
 * adds contract_fees and refinanced_credit_operations, while the Transfer one adds extra_fields.
 * Both reuse the collateral classes defined here, whose data nests portability data and a last
 * response holding a list of error entries. Amounts and rates are mostly nullable, so an absent
 * value stays null, but issue_amount, issue_date and number_of_installments are not nullable.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Its top-level members match QiTechResponseConsultaDividaTransfer exactly, so only the type
    /// of data tells the two envelopes apart.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaConsig
    {
        [DataMember]
        public string operation_key { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string webhook_type { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaConsigData data { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaTransfer
    {
        [DataMember]
        public string operation_key { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string webhook_type { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaTransferData data { get; set; }
    }

    /// <summary>
    /// Every member here reads as null when absent, except three. issue_amount falls back to 0,
    /// issue_date to default(DateTime) and number_of_installments to 0.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaConsigData
    {
        [DataMember]
        public double? additional_iof { get; set; }
        [DataMember]
        public double? annual_cet { get; set; }
        [DataMember]
        public double? assignment_amount { get; set; }
        [DataMember]
        public double? cet { get; set; }
        [DataMember]
        public double? contract_fee_amount { get; set; }
        [DataMember]
        public string contract_number { get; set; }
        [DataMember]
        public double? disbursed_issue_amount { get; set; }
        [DataMember]
        public double? final_disbursement_amount { get; set; }
        [DataMember]
        public DateTime? disbursement_date { get; set; }
        /// <summary>
        /// contract_fees, like refinanced_credit_operations below, exists only in this data class,
        /// so code meant to read both data shapes cannot rely on it.
        /// </summary>
        [DataMember]
        public List<QiTechResponseConsultaDividaContractFees> contract_fees { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaExternalFees> external_contract_fees { get; set; }
        [DataMember]
        public QiTechResponseSimulacaoInterestRate prefixed_interest_rate { get; set; }
        [DataMember]
        public string ipoc_code { get; set; }
        /// <summary>
        /// Unlike the nullable amounts above, issue_amount is a plain double, so a missing value
        /// can't be told apart from 0.
        /// </summary>
        [DataMember]
        public double issue_amount { get; set; }
        /// <summary>
        /// Non-nullable, unlike disbursement_date, so when absent it stays default(DateTime)
        /// instead of null.
        /// </summary>
        [DataMember]
        public DateTime issue_date { get; set; }
        [DataMember]
        public int number_of_installments { get; set; }
        [DataMember]
        public double? total_iof { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaDataCollaterals> collaterals { get; set; }
        [DataMember]
        public List<QiTechResponseSimulacaoInstallments> installments { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaRefinancedOperations> refinanced_credit_operations { get; set; }
    }

    /// <summary>
    /// Has the same members as QiTechResponseConsultaDividaConsigData, except that it lacks
    /// contract_fees and refinanced_credit_operations and adds extra_fields. The two member lists
    /// are kept separately, so a shared field must be changed in both.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaTransferData
    {
        [DataMember]
        public double? additional_iof { get; set; }
        [DataMember]
        public double? annual_cet { get; set; }
        [DataMember]
        public double? assignment_amount { get; set; }
        [DataMember]
        public double? cet { get; set; }
        [DataMember]
        public double? contract_fee_amount { get; set; }
        [DataMember]
        public string contract_number { get; set; }
        [DataMember]
        public double? disbursed_issue_amount { get; set; }
        [DataMember]
        public double? final_disbursement_amount { get; set; }
        [DataMember]
        public DateTime? disbursement_date { get; set; }
        [DataMember]
        public QiTechResponseSimulacaoInterestRate prefixed_interest_rate { get; set; }
        [DataMember]
        public string ipoc_code { get; set; }
        /// <summary>
        /// Same non-nullable trio as in the Consig data. When absent, issue_amount, issue_date and
        /// number_of_installments default to 0, default(DateTime) and 0.
        /// </summary>
        [DataMember]
        public double issue_amount { get; set; }
        [DataMember]
        public DateTime issue_date { get; set; }
        [DataMember]
        public int number_of_installments { get; set; }
        [DataMember]
        public double? total_iof { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaExternalFees> external_contract_fees { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaDataCollaterals> collaterals { get; set; }
        [DataMember]
        public List<QiTechResponseSimulacaoInstallments> installments { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaTransferExtraFields extra_fields { get; set; }
    }

    /// <summary>
    /// One refinanced operation: a plain double due_balance, which reads as 0 when absent, and the
    /// contract number as a string.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaRefinancedOperations
    {
        [DataMember]
        public double due_balance { get; set; }
        [DataMember]
        public string refinanced_contract_number { get; set; }
    }

    /// <summary>
    /// One collateral entry, used by both data classes. collateral_constituted reads as false when
    /// absent, and created_at and updated_at stay strings, so no date parsing happens on them.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaDataCollaterals
    {
        [DataMember]
        public bool collateral_constituted { get; set; }
        [DataMember]
        public string collateral_key { get; set; }
        [DataMember]
        public string collateral_type { get; set; }
        [DataMember]
        public string created_at { get; set; }
        [DataMember]
        public string external_key { get; set; }
        [DataMember]
        public string updated_at { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaDataCollateralsData collateral_data { get; set; }
    }

    /// <summary>
    /// Either nested object stays null when the payload lacks it. Reading token or errors through
    /// it then throws NullReferenceException.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaDataCollateralsData
    {
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string econsig_id { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaDataCollateralsDataPortabilityData portability_data { get; set; }
        [DataMember]
        public QiTechResponseConsultaDividaDataCollateralsDataLastResponse last_response { get; set; }
    }
    [DataContract]
    public class QiTechResponseConsultaDividaDataCollateralsDataPortabilityData
    {
        [DataMember]
        public string origin_econsig_id { get; set; }
        [DataMember]
        public string token { get; set; }
    }
    /// <summary>
    /// errors is a list of entries, each wrapping only an enumerator string.
    /// </summary>
    [DataContract]
    public class QiTechResponseConsultaDividaDataCollateralsDataLastResponse
    {
        [DataMember]
        public List<QiTechResponseConsultaDividaDataCollateralsDataLastResponseErrors> errors { get; set; }
    }
    [DataContract]
    public class QiTechResponseConsultaDividaDataCollateralsDataLastResponseErrors
    {
        [DataMember]
        public string enumerator { get; set; }
    }
}
