/*
 * Models the FGTS flow in three steps. A balance query is sent with the borrower's document
 * number. An immediate reply carries available_balance_key and status, and a later webhook-shaped
 * payload carries data that lists dated balance periods or gives an error description and
 * enumerator. Simulation requests come in two forms that share the borrower and financial blocks,
 * with the partial form adding target_disbursed_amount. The simulation response wraps a large data
 * object with rates, fees, amounts and a per-installment schedule. Property names are the wire
 * names, and numeric fields left unset stay at 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{

    /// <summary>
    /// Consulta saldo FGTS
    /// </summary>
    [DataContract()]
    public class QiTechFGTSConsultaSaldo
    {        
        /// <summary>
        /// CPF do Borrower.
        /// </summary>
        [DataMember()]
        public string document_number { get; set; }
    }

    /// <summary>
    /// Retorno de consulta fgts
    /// </summary>
    [DataContract()]
    public class QiTechResponseFGTSConsultaSaldo
    {
        /// <summary>
        /// The immediate reply holds only a key and a status with no balance figures, and the dated
        /// amounts are modelled by QiTechResponseConsultaSaldoFGTSData.
        /// </summary>
        [DataMember()]
        public string available_balance_key { get; set; }
        [DataMember()]
        public string status { get; set; }
    }

    [DataContract()]
    public class QiTechResponseConsultaSaldoFGTS
    {
        [DataMember()]
        public string webhook_type { get; set; }
        /// <summary>
        /// As a DateTime value type, event_datetime reads as DateTime.MinValue when the payload
        /// lacks it.
        /// </summary>
        [DataMember()]
        public DateTime event_datetime { get; set; }
        [DataMember()]
        public string key { get; set; }
        [DataMember()]
        public string status { get; set; }
        [DataMember()]
        public QiTechResponseConsultaSaldoFGTSData data { get; set; }
    }

    [DataContract()]
    public class QiTechResponseConsultaSaldoFGTSData
    {
        [DataMember()]
        public string reference_date { get; set; }
        /// <summary>
        /// periods and the two error fields share one object, and nothing here makes them
        /// exclusive, so callers check both and allow for a null periods list when the payload
        /// omits it.
        /// </summary>
        [DataMember()]
        public List<QiTechResponseConsultaSaldoFGTSDataPeriods> periods { get; set; }
        [DataMember()]
        public string error_description { get; set; }
        [DataMember()]
        public string error_enumerator { get; set; }

    }

    [DataContract()]
    public class QiTechResponseConsultaSaldoFGTSDataPeriods
    {
        /// <summary>
        /// Each period pairs a due_date string with an amount. For example, periods of 500.00 and
        /// 450.00 are two list entries, and any total of 950.00 is left for the caller to sum.
        /// </summary>
        [DataMember()]
        public string due_date { get; set; }
        [DataMember()]
        public double amount { get; set; }
    }

    /// <summary>
    /// Simulação de contratos FGTS
    /// </summary>   
    [DataContract()]
    public class QiTechFGTSSimulacaoTotal
    {
        [DataMember()]
        public QiTechFGTSSimulacaoBorrower borrower { get; set; }
        [DataMember()]
        public QiTechFGTSSimulacaoFinancial financial { get; set; }
    }

    /// <summary>
    /// Matches QiTechFGTSSimulacaoTotal plus target_disbursed_amount, which stays 0 if it is never
    /// assigned.
    /// </summary>
    [DataContract()]
    public class QiTechFGTSSimulacaoParcial
    {
        [DataMember()]
        public QiTechFGTSSimulacaoBorrower borrower { get; set; }
        [DataMember()]
        public double target_disbursed_amount { get; set; }
        [DataMember()]
        public QiTechFGTSSimulacaoFinancial financial { get; set; }
    }

    [DataContract()]
    public class QiTechFGTSSimulacaoBorrower
    {
        [DataMember()]
        public string person_type { get; set; }
        [DataMember()]
        public string individual_document_number { get; set; }
        [DataMember()]
        public string birth_date { get; set; }
    }

    [DataContract()]
    public class QiTechFGTSSimulacaoFinancial
    {
        /// <summary>
        /// desired_installments lists a target total_amount per due_date, while
        /// number_of_installments is a separate int that nothing here keeps equal to the list's
        /// count.
        /// </summary>
        [DataMember()]
        public List<QiTechFGTSSimulacaoFinancialDesired> desired_installments { get; set; }
        [DataMember()]
        public string interest_type { get; set; }
        [DataMember()]
        public string disbursement_date { get; set; }
        [DataMember()]
        public QiTechPropostaFinancialFineConfiguration fine_configuration { get; set; }
        [DataMember()]
        public double annual_interest_rate { get; set; }
        [DataMember()]
        public string credit_operation_type { get; set; }
        [DataMember()]
        public int interest_grace_period { get; set; }
        [DataMember()]
        public int number_of_installments { get; set; }
        [DataMember()]
        public int principal_grace_period { get; set; }
        /// <summary>
        /// rebates is a List&lt;object&gt;, so this model does not fix the shape of its elements.
        /// </summary>
        [DataMember()]
        public List<object> rebates { get; set; }
    }

    [DataContract()]
    public class QiTechFGTSSimulacaoFinancialDesired
    {
        [DataMember()]
        public double total_amount { get; set; }
        [DataMember()]
        public string due_date { get; set; }
    }

    [DataContract()]
    public class QiTechFGTSResponseSimulacao
    {
        [DataMember()]
        public QiTechFGTSResponseSimulacaoData data { get; set; }
        [DataMember()]
        public DateTime event_datetime { get; set; }
        [DataMember()]
        public string key { get; set; }
        [DataMember()]
        public string status { get; set; }
        [DataMember()]
        public string type { get; set; }
    }

    /// <summary>
    /// Summary figures such as issue, disbursed and final disbursement amounts, IOF, fees and CET
    /// sit beside the installment schedule, and all of them are stored as received with none
    /// derived here.
    /// </summary>
    [DataContract()]
    public class QiTechFGTSResponseSimulacaoData
    {
        [DataMember()]
        public double annual_cet { get; set; }
        [DataMember()]
        public double assignment_amount { get; set; }
        [DataMember()]
        public double cet { get; set; }
        [DataMember()]
        public double contract_fee_amount { get; set; }
        /// <summary>
        /// contract_fees lists each fee with its amounts and types, while contract_fee_amount is a
        /// separate scalar that this class does not sum from the list.
        /// </summary>
        [DataMember()]
        public List<QiTechFGTSResponseSimulacaoFees> contract_fees { get; set; }
        [DataMember()]
        public string credit_operation_type { get; set; }
        [DataMember()]
        public double disbursed_issue_amount { get; set; }
        [DataMember()]
        public string disbursement_date { get; set; }
        [DataMember()]
        public double external_contract_fee_amount { get; set; }
        [DataMember()]
        public double final_disbursement_amount { get; set; }
        /// <summary>
        /// installments holds one entry per installment, and the separate number_of_installments is
        /// not checked against the list's length.
        /// </summary>
        [DataMember()]
        public List<QiTechFGTSResponseSimulacaoInstallments> installments { get; set; }
        [DataMember()]
        public int interest_grace_period { get; set; }
        [DataMember()]
        public int interest_payment_month_period { get; set; }
        [DataMember()]
        public string interest_type { get; set; }
        [DataMember()]
        public double iof_amount { get; set; }
        [DataMember()]
        public double issue_amount { get; set; }
        [DataMember()]
        public string issue_date { get; set; }
        [DataMember()]
        public double net_external_contract_fee_amount { get; set; }
        [DataMember()]
        public int number_of_installments { get; set; }
        [DataMember()]
        public string operation_type { get; set; }
        [DataMember()]
        public string post_fixed_interest_base { get; set; }
        [DataMember()]
        public QiTechResponseSimulacaoInterestRate prefixed_interest_rate { get; set; }
        [DataMember()]
        public int principal_amortization_month_period { get; set; }
        [DataMember()]
        public int principal_grace_period { get; set; }
        [DataMember()]
        public string requester_key { get; set; }
        [DataMember()]
        public double total_pre_fixed_amountrequester_key { get; set; }
    }

    [DataContract()]
    public class QiTechFGTSResponseSimulacaoFees
    {
        [DataMember()]
        public double amount { get; set; }
        [DataMember()]
        public double fee_amount { get; set; }
        [DataMember()]
        public string amount_type { get; set; }
        [DataMember()]
        public string fee_type { get; set; }
    }

    [DataContract()]
    public class QiTechFGTSResponseSimulacaoInstallments
    {
        /// <summary>
        /// Each installment carries its own amounts (principal amortization, pre-fixed, tax, total)
        /// and day counts, and the model stores them as received without computing any from the
        /// others.
        /// </summary>
        [DataMember()]
        public string business_due_date { get; set; }
        [DataMember()]
        public int calendar_days { get; set; }
        [DataMember()]
        public string due_date { get; set; }
        [DataMember()]
        public double due_principal { get; set; }
        [DataMember()]
        public bool has_interest { get; set; }
        [DataMember()]
        public int installment_number { get; set; }
        [DataMember()]
        public double pre_fixed_amount { get; set; }
        [DataMember()]
        public double principal_amortization_amount { get; set; }
        [DataMember()]
        public double tax_amount { get; set; }
        [DataMember()]
        public double total_amount { get; set; }
        [DataMember()]
        public double workdays { get; set; }
    }
}
