/*
 * Financial terms shared by the transfer and transfer-refin simulation bodies. There is no
 * disbursed_amount member, so the amounts sent are the installment face value and the monthly rate
 * along with the installment count.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoTransferFinancial
    {
        [DataMember()]
        public string first_due_date { get; set; }

        [DataMember()]
        public double installment_face_value { get; set; }

        [DataMember()]
        public string disbursement_date { get; set; }

        [DataMember()]
        public int number_of_installments { get; set; }

        [DataMember()]
        public double monthly_interest_rate { get; set; }

        [DataMember()]
        public string interest_type { get; set; }

        [DataMember()]
        public string credit_operation_type { get; set; }

        [DataMember()]
        public int interest_grace_period { get; set; }

        [DataMember()]
        public int principal_grace_period { get; set; }

        /// <summary>
        /// Ints default to 0, so an unassigned disbursement limit or grace period is sent as 0.
        /// </summary>
        [DataMember()]
        public int limit_days_to_disburse { get; set; }

        [DataMember()]
        public QiTechSimulacaoFinancialFineConfiguration fine_configuration { get; set; }
    }
}
