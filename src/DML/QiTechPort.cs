/*
 * Models the portability contract lookup: a request with document number, registration code and
 * token, and an immediate reply with a report key and status. A later webhook-shaped result
 * follows, whose data lists each contract with its installment amount, installment counts,
 * consignatory and contract status.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Consulta Port EB
    /// </summary>
    [DataContract()]
    public class QiTechConsultaContratosPortabilidadeEB
    {
        [DataMember()]
        public string document_number { get; set; }
        [DataMember()]
        public string registration_code { get; set; }
        /// <summary>
        /// token travels as plain text alongside the document number and registration code, and
        /// nothing here formats or checks any of the three.
        /// </summary>
        [DataMember()]
        public string token { get; set; }
    }

    [DataContract()]
    public class QiTechResponseConsultaContratosPortabilidadeEB
    {
        [DataMember()]
        public string portability_contracts_report_key { get; set; }
        [DataMember()]
        public string status { get; set; }       
    }

    [DataContract()]
    public class QiTechResponseContratosPortabilidadeEB
    {
        [DataMember()]
        public string webhook_type { get; set; }
        [DataMember()]
        public string key { get; set; }
        [DataMember()]
        public string status { get; set; }
        [DataMember()]
        public QiTechResponseContratosPortabilidadeEBData data { get; set; }
    }

    [DataContract()]
    public class QiTechResponseContratosPortabilidadeEBData
    {
        [DataMember()]
        public string document_number { get; set; }
        [DataMember()]
        public List<QiTechResponseContratosPortabilidadeEBDataContracts> contracts { get; set; }
    }

    [DataContract()]
    public class QiTechResponseContratosPortabilidadeEBDataContracts
    {
        [DataMember()]
        public string econsig_id { get; set; }
        [DataMember()]
        public double installment_amount { get; set; }
        /// <summary>
        /// number_of_installments and number_of_paid_installments are independent ints. For 84 and
        /// 20 a caller would see 64 still open, but that difference is neither computed nor checked
        /// here.
        /// </summary>
        [DataMember()]
        public int number_of_installments { get; set; }
        [DataMember()]
        public int number_of_paid_installments { get; set; }
        [DataMember()]
        public string consignatory { get; set; }
        [DataMember()]
        public string contract_status { get; set; }
    }

}
