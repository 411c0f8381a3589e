/*
 * Request body for creating a renegotiation: the contract number, amortization type, reference and
 * due dates as strings, and the keys of the installments involved.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechRequestCriacaoRenegociacao
    {
        [DataMember()]
        public string contract_number { get; set; }

        [DataMember()]
        public string amortization_type { get; set; }

        [DataMember()]
        public string reference_date { get; set; }

        [DataMember()]
        public string proposal_due_date { get; set; }

        /// <summary>
        /// Each entry holds only an installment key, and the same type comes back in the response
        /// as affected_installments.
        /// </summary>
        [DataMember()]
        public List<QiTechRenegInstallmentKeys> installments { get; set; }

        #region opcionais

        /// <summary>
        /// Grouped as optional, but it is a double, so when unset it is still 0 rather than left
        /// out.
        /// </summary>
        [DataMember()]
        public double discount_percentage { get; set; }

        [DataMember()]
        public string payment_type { get; set; }

        #endregion
    }
}
