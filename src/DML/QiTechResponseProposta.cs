/*
 * Models a response envelope with event_datetime, key, status and webhook_type, whose data member
 * nests a borrower and a contract. The contract repeats status and webhook_type at its own level.
 * It also holds a list of plain URL strings and a list of signers, each with a single
 * signature_url. event_datetime is a non-nullable DateTime, so when absent it stays
 * default(DateTime).
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechResponseProposta
    {
        [DataMember]
        public DateTime event_datetime { get; set; }
        [DataMember]
        public string key { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string webhook_type { get; set; }
        [DataMember]
        public QiTechResponsePropostaData data { get; set; }
    }

    [DataContract]
    public class QiTechResponsePropostaData
    {
        [DataMember]
        public QiTechResponsePropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechResponsePropostaContract contract { get; set; }
    }

    [DataContract]
    public class QiTechResponsePropostaBorrower
    {
        [DataMember]
        public string document_number { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string related_party_key { get; set; }
    }

    [DataContract]
    public class QiTechResponsePropostaContract
    {
        [DataMember]
        public string external_contract_key { get; set; }
        [DataMember]
        public string number { get; set; }
        /// <summary>
        /// These are separate from the envelope's status and webhook_type, and nothing here keeps
        /// the two levels in step.
        /// </summary>
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string webhook_type { get; set; }
        /// <summary>
        /// urls is a list of plain strings, while signers wraps each URL in its own object.
        /// </summary>
        [DataMember]
        public List<string> urls { get; set; }
        [DataMember]
        public List<QiTechResponsePropostaContractSignature> signers { get; set; }
    }

    [DataContract]
    public class QiTechResponsePropostaContractSignature
    {
        [DataMember]
        public string signature_url { get; set; }
    }
}
