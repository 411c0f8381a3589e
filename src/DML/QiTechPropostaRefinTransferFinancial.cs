/*
 * Financial terms for refin-transfer and refin proposals. The two classes declare the same fifteen
 * members with the same types and order, so equal values serialize to identical keys. Dates travel
 * as strings formatted by the caller, money and rates as doubles, and counts as ints. Shared
 * nested types supply the fine configuration and the rebate entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{


    [DataContract()]
    public class QiTechPropostaRefinTransferFinancial
    {
        /// <summary>
        /// The date strings are sent as written, and nothing checks them against each other or
        /// against the disbursement window.
        /// </summary>
        [DataMember()]
        public string first_due_date { get; set; }

        [DataMember()]
        public double installment_face_value { get; set; }

        [DataMember()]
        public double disbursed_amount { get; set; }

        [DataMember()]
        public string disbursement_date { get; set; }

        [DataMember()]
        public string disbursement_start_date { get; set; }

        [DataMember()]
        public string disbursement_end_date { get; set; }

        [DataMember()]
        public int number_of_installments { get; set; }

        [DataMember()]
        public int limit_days_to_disburse { get; set; }

        /// <summary>
        /// This member is absent from QiTechPropostaPortabilidadeFinancial. As a double, an unset
        /// rate is 0 rather than missing.
        /// </summary>
        [DataMember()]
        public double monthly_interest_rate { get; set; }

        [DataMember()]
        public string interest_type { get; set; }

        [DataMember()]
        public QiTechPropostaFinancialFineConfiguration fine_configuration { get; set; }

        [DataMember()]
        public string credit_operation_type { get; set; }

        /// <summary>
        /// Grace periods are plain ints with no unit or range enforced here. An unset value is 0.
        /// </summary>
        [DataMember()]
        public int interest_grace_period { get; set; }

        [DataMember()]
        public int principal_grace_period { get; set; }

        /// <summary>
        /// The list stays null until it is assigned.
        /// </summary>
        [DataMember()]
        public List<QiTechPropostaFinancialRebate> rebates { get; set; }
    }

    /// <summary>
    /// Member-for-member copy of the class above under another name. Editing one leaves the other
    /// as it was, so a change needed by both proposal shapes must be made twice.
    /// </summary>
    [DataContract()]
    public class QiTechPropostaRefinFinancial
    {
        [DataMember()]
        public string first_due_date { get; set; }

        [DataMember()]
        public double installment_face_value { get; set; }

        [DataMember()]
        public double disbursed_amount { get; set; }

        [DataMember()]
        public string disbursement_date { get; set; }

        [DataMember()]
        public string disbursement_start_date { get; set; }

        [DataMember()]
        public string disbursement_end_date { get; set; }

        [DataMember()]
        public int number_of_installments { get; set; }

        [DataMember()]
        public int limit_days_to_disburse { get; set; }

        [DataMember()]
        public double monthly_interest_rate { get; set; }

        [DataMember()]
        public string interest_type { get; set; }

        [DataMember()]
        public QiTechPropostaFinancialFineConfiguration fine_configuration { get; set; }

        [DataMember()]
        public string credit_operation_type { get; set; }

        [DataMember()]
        public int interest_grace_period { get; set; }

        [DataMember()]
        public int principal_grace_period { get; set; }

        [DataMember()]
        public List<QiTechPropostaFinancialRebate> rebates { get; set; }
    }
}
