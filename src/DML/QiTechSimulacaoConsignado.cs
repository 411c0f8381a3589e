/*
 * Simulation body for a consignado operation: the borrower's person type, financial terms, and a
 * list of collaterals that carry only their type. QiTechSimulacaoRefin reuses the borrower and
 * financial classes declared here.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoConsignado
    {
        [DataMember()]
        public QiTechSimulacaoConsignadoBorrower borrower { get; set; }

        [DataMember()]
        public QiTechSimulacaoConsignadoFinancial financial { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoFinancialCollaterals> collaterals { get; set; }
    }

    [DataContract()]
    public class QiTechSimulacaoConsignadoBorrower
    {
        [DataMember()]
        public string person_type { get; set; }
    }

    /// <summary>
    /// Holds both installment_face_value and disbursed_amount. Both are doubles, so whichever one
    /// the caller leaves unset is sent as 0 next to the other.
    /// </summary>
    [DataContract()]
    public class QiTechSimulacaoConsignadoFinancial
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
        public int limit_days_to_disburse { get; set; }

        [DataMember()]
        public int number_of_installments { get; set; }

        /// <summary>
        /// A monthly rate as a double, with no unit or range checked here.
        /// </summary>
        [DataMember()]
        public double monthly_interest_rate { get; set; }

        [DataMember()]
        public string interest_type { get; set; }

        [DataMember()]
        public QiTechSimulacaoFinancialFineConfiguration fine_configuration { get; set; }

        [DataMember()]
        public string credit_operation_type { get; set; }

        /// <summary>
        /// Grace periods are ints that default to 0 when not assigned.
        /// </summary>
        [DataMember()]
        public int interest_grace_period { get; set; }

        [DataMember()]
        public int principal_grace_period { get; set; }
    }
}
