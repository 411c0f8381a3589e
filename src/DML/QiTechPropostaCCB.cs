/*
 * Models a CCB proposal request and its webhook-style response. QiTechPropostaCCB joins a borrower
 * and a financial block with due date, face value, installment count, monthly rate and grace
 * periods. It also holds lists of collaterals, refinanced operations and after-disbursement
 * actions, plus additional_data holding the contract and the issuer account. The contract can
 * carry signatures, each pairing a signer's identity with signature evidence of timestamp, IP
 * address and fingerprint. QiTechResponsePropostaCCB returns event metadata and a data object
 * typed as QiTechResponsePropostaDataCCB.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaCCB
    {
        [DataMember()]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember()]
        public QiTechPropostaCCBFinancial financial { get; set; }
        [DataMember()]
        public bool simplified { get; set; }
        
        [DataMember()]
        public List<QiTechPropostaExercitoFinancialCollaterals> collaterals { get; set; }
        [DataMember()]
        public string requester_identifier_key { get; set; }
        [DataMember()]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember()]
        public string purchaser_document_number { get; set; }
        [DataMember()]
        public QiTechPropostaCCBAdditionalData additional_data { get; set; }
        /// <summary>
        /// These lists stay null unless the caller assigns them, and a null list and an empty list
        /// remain distinct values on the object.
        /// </summary>
        [DataMember()]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
        [DataMember()]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }

    [DataContract()]
    public class QiTechPropostaCCBFinancial
    {
        [DataMember()]
        public string first_due_date { get; set; }
        [DataMember()]
        public double installment_face_value { get; set; }
        [DataMember()]
        public string disbursement_date { get; set; }
        /// <summary>
        /// limit_days_to_disburse is a whole-day count next to the disbursement_date string, and
        /// the model computes no deadline from the two.
        /// </summary>
        [DataMember()]
        public int limit_days_to_disburse { get; set; }
        [DataMember()]
        public int number_of_installments { get; set; }
        /// <summary>
        /// monthly_interest_rate is a double, and this class does not fix whether it holds a
        /// fraction or a percentage.
        /// </summary>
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
    }


    [DataContract()]
    public class QiTechPropostaCCBAdditionalData
    {
        [DataMember()]
        public QiTechPropostaCCBContract contract { get; set; }
        [DataMember()]
        public QiTechPropostaConsigAdditionalDataIssuerAccount issuer_account { get; set; }
    }

    [DataContract()]
    public class QiTechPropostaCCBContract
    {
        /// <summary>
        /// signed is a standalone flag and is not derived from whether signatures has any entries.
        /// </summary>
        [DataMember()]
        public bool signed { get; set; }
        [DataMember()]
        public List<QiTechPropostaCCBSignatures> signatures { get; set; }
        [DataMember()]
        public string negotiable_url { get; set; }
        [DataMember()]
        public string contract_number { get; set; }
    }

    /// <summary>
    /// Envio das assinaturas de CCB
    /// Não existe obrigatoriedade, mas caso seja envidada uma precisamos do nome, emial e documento!
    /// </summary>
    [DataContract()]
    public class QiTechPropostaCCBSignatures
    {

        [DataMember()]
        public QiTechPropostaCCBSigner signer { get; set; }
        [DataMember()]
        public QiTechPropostaCCBSignature signature { get; set; }
        
    }

    [DataContract()]
    public class QiTechPropostaCCBSigner
    {
        [DataMember()]
        public string name { get; set; }
        [DataMember()]
        public string email { get; set; }
        [DataMember()]
        public QiTechPropostaBorrowerPhone phone { get; set; }
        [DataMember()]
        public string document_number { get; set; }
    }

    [DataContract()]
    public class QiTechPropostaCCBSignature
    {
        /// <summary>
        /// All three signature fields are strings, so the timestamp format and the IP address form
        /// pass through without parsing.
        /// </summary>
        [DataMember()]
        public string timestamp { get; set; }
        [DataMember()]
        public string ip_address { get; set; }
        [DataMember()]
        public string fingerprint { get; set; }

    }


    [DataContract()]
    public class QiTechResponsePropostaCCB
    {
        [DataMember()]
        public DateTime event_datetime { get; set; }
        [DataMember()]
        public string key { get; set; }
        [DataMember()]
        public string status { get; set; }
        [DataMember()]
        public string webhook_type { get; set; }
        [DataMember()]
        public QiTechResponsePropostaDataCCB data { get; set; }

    }
}
