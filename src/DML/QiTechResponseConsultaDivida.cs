/*
 * Models a response whose top-level data member is a list of records. Each record holds
 * contract_number, credit_operation_key, disbursement_end_date, a list of attached documents and a
 * list of related parties. The two list item classes each wrap a single string.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechResponseConsultaDivida
    {
        [DataMember]
        public List<QiTechResponseConsultaDividaData> data { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaData
    {
        [DataMember]
        public string contract_number { get; set; }
        [DataMember]
        public string credit_operation_key { get; set; }
        /// <summary>
        /// Non-nullable DateTime: when the value is absent it stays default(DateTime) rather than
        /// null, so it can't be told apart from that date.
        /// </summary>
        [DataMember]
        public DateTime disbursement_end_date { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaDataDocumentList> attached_document_list { get; set; }
        [DataMember]
        public List<QiTechResponseConsultaDividaDataRelatedParty> related_party_list { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaDataDocumentList
    {
        [DataMember]
        public string document_url { get; set; }
    }

    [DataContract]
    public class QiTechResponseConsultaDividaDataRelatedParty
    {
        [DataMember]
        public string related_party_key { get; set; }
    }
}
