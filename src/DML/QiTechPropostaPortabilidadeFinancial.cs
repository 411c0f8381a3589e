/*
 * Financial terms of a portability proposal. Dates are strings, amounts are doubles, and counts
 * and grace periods are ints; the block also holds a fine configuration and a rebate list. Unlike
 * QiTechPropostaRefinTransferFinancial it has no monthly_interest_rate member, so no rate can be
 * sent through this type.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{

    [DataContract()]
    public class QiTechPropostaPortabilidadeFinancial
    {
        /// <summary>
        /// Nothing here parses or checks the date strings, so whatever format the caller writes is
        /// sent as it stands.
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

        /// <summary>
        /// This is an int, so when it is not assigned it is 0 rather than absent.
        /// </summary>
        [DataMember()]
        public int limit_days_to_disburse { get; set; }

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
