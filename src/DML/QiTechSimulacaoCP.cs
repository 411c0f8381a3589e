/*
 * Simulation body for a CP credit operation, made of a borrower and financial terms, with both
 * nested classes declared here. The borrower carries only a person type string.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoCP
    {
        [DataMember()]
        public QiTechSimulacaoCPBorrower borrower { get; set; }

        [DataMember()]
        public QiTechSimulacaoCPFinancial financial { get; set; }
    }

    [DataContract()]
    public class QiTechSimulacaoCPBorrower
    {
        [DataMember()]
        public string person_type { get; set; }
    }

    /// <summary>
    /// Unlike the other simulation financial types, this one has neither first_due_date nor
    /// installment_face_value. It takes the first due date as an int in first_due_date_delay.
    /// </summary>
    [DataContract()]
    public class QiTechSimulacaoCPFinancial
    {
        [DataMember()]
        public double disbursed_amount { get; set; }

        [DataMember()]
        public double monthly_interest_rate { get; set; }

        [DataMember()]
        public string credit_operation_type { get; set; }

        [DataMember()]
        public string disbursement_date { get; set; }

        /// <summary>
        /// Uses the simulation fine configuration type, not the proposal one.
        /// </summary>
        [DataMember()]
        public QiTechSimulacaoFinancialFineConfiguration fine_configuration { get; set; }

        [DataMember()]
        public int interest_grace_period { get; set; }

        [DataMember()]
        public int principal_grace_period { get; set; }

        [DataMember()]
        public string interest_type { get; set; }

        [DataMember()]
        public int number_of_installments { get; set; }

        [DataMember()]
        public int limit_days_to_disburse { get; set; }

        /// <summary>
        /// An int, so an unset delay is sent as 0.
        /// </summary>
        [DataMember()]
        public int first_due_date_delay { get; set; }
    }
}
