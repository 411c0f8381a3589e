/*
 * Response to a renegotiation creation. It holds the proposal key, contract number and status, a
 * payment amount and reference date, payment details made of a digitable line and a QR code URL,
 * and the affected installment keys. The installment key type is shared with the request.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechResponseCriacaoRenegociacao
    {
        [DataMember()]
        public string proposal_key { get; set; }

        [DataMember()]
        public string contract_number { get; set; }

        [DataMember()]
        public string proposal_status { get; set; }

        [DataMember()]
        public double payment_amount { get; set; }

        /// <summary>
        /// Typed as DateTime while the request sends reference_date as a string, so the incoming
        /// text must be in a form the serializer reads as a date.
        /// </summary>
        [DataMember()]
        public DateTime reference_date { get; set; }

        [DataMember()]
        public QiTechRenegociacaoPayment payment { get; set; }

        [DataMember()]
        public List<QiTechRenegInstallmentKeys> affected_installments { get; set; }
    }

    [DataContract()]
    public class QiTechRenegociacaoPayment
    {
        [DataMember()]
        public string digitable_line { get; set; }

        [DataMember()]
        public string qr_code_url { get; set; }
    }

    [DataContract()]
    public class QiTechRenegInstallmentKeys
    {
        [DataMember()]
        public string installment_key { get; set; }
    }

}
