/*
 * Financial terms for a portability simulation, used by QiTechSimulacaoPortabilidade. It carries
 * disbursed_amount but no monthly_interest_rate, whereas QiTechSimulacaoTransferFinancial has the
 * rate and no disbursed amount.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoPortabilidadeFinancial
    {
        [DataMember()]
        public string first_due_date { get; set; }

        [DataMember()]
        public double installment_face_value { get; set; }

        [DataMember()]
        public double disbursed_amount { get; set; }

        [DataMember()]
        public string disbursement_date { get; set; }

        /// <summary>
        /// The installment count and the grace periods are ints, so unset values go out as 0.
        /// </summary>
        [DataMember()]
        public int number_of_installments { get; set; }

        [DataMember()]
        public string interest_type { get; set; }

        [DataMember()]
        public string credit_operation_type { get; set; }

        [DataMember()]
        public int interest_grace_period { get; set; }

        [DataMember()]
        public int principal_grace_period { get; set; }

        [DataMember()]
        public int limit_days_to_disburse { get; set; }

        [DataMember()]
        public QiTechSimulacaoFinancialFineConfiguration fine_configuration { get; set; }
    }
}
