/*
 * Defines request and response contracts for J17 operation calls, keyed mostly in snake_case.
 * Responses report operation status and transactions, wrap account and bank lists under "data", or
 * return an uploaded document id. Requests carry document lists, raw file bytes, a contract string
 * and payout bank details. No member is marked required, so a key missing from a response leaves
 * its property null. Several referenced element types declare no members and therefore read and
 * write as empty objects.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class J17ResponseOperationFgtsData
    {
        [DataMember(Name = "client_id")]
        public string ClientId { get; set; }

        [DataMember(Name = "operation_id")]
        public string OperationId { get; set; }

        [DataMember(Name = "operation_code")]
        public string OperationCode { get; set; }

        [DataMember(Name = "link_assinatura")]
        public string LinkAssinatura { get; set; }

        [DataMember(Name = "contract")]
        public string Contract { get; set; }

        /// <summary>
        /// These property names keep the underscores of their keys, but only the Name string binds
        /// to the JSON, so renaming the property does not affect parsing.
        /// </summary>
        [DataMember(Name = "situation_type")]
        public string Situation_Type { get; set; }

        [DataMember(Name = "status")]
        public string Status { get; set; }

        [DataMember(Name = "payment_error_message")]
        public string Payment_Error_Message { get; set; }

        /// <summary>
        /// The elements are J17ResponseOperationFgtsDataTransactions, which has no members. Each
        /// transaction is therefore parsed into an empty object and its fields are discarded.
        /// </summary>
        [DataMember(Name = "transactions")]
        public List<J17ResponseOperationFgtsDataTransactions> Transactions { get; set; }
    }

    [DataContract]
    public class J17ResponseComprovantePagamento
    {
        [DataMember(Name = "data")]
        public string Data { get; set; }
    }

    [DataContract]
    public class J17ResponseAccountList
    {
        [DataMember(Name = "data")]
        public List<J17ResponseAccount> Data { get; set; }
    }

    [DataContract]
    public class J17ResponseBankList
    {
        [DataMember(Name = "data")]
        public List<J17ResponseBank> Data { get; set; }
    }

    [DataContract]
    public class J17RequestAnexarDocumentos
    {
        [DataMember(Name = "documents")]
        public List<J17RequestAnexarDocumentosDocInfo> Documents { get; set; }
    }

    [DataContract]
    public class J17ResponseUploadDocumentData
    {
        [DataMember(Name = "id")]
        public string Id { get; set; }
    }

    [DataContract]
    public class J17RequestUploadDocument
    {
        /// <summary>
        /// Held as raw bytes, so their form on the wire depends on the serializer in use.
        /// ContractBase64 below is different because it is already a string.
        /// </summary>
        [DataMember(Name = "file")]
        public byte[] File { get; set; }

        [DataMember(Name = "company_id")]
        public string CompanyId { get; set; }

        [DataMember(Name = "side")]
        public string Side { get; set; }
    }

    [DataContract]
    public class J17RequestAnexarContratoOperacao
    {
        /// <summary>
        /// The contract travels as a plain string under contract_base64, so the caller must encode
        /// the document before setting it.
        /// </summary>
        [DataMember(Name = "contract_base64")]
        public string ContractBase64 { get; set; }
    }

    [DataContract]
    public class J17RequestPagamentoOperacao
    {
        [DataMember(Name = "bank")]
        public string Bank { get; set; }

        [DataMember(Name = "agency")]
        public string Agency { get; set; }

        [DataMember(Name = "account")]
        public string Account { get; set; }

        [DataMember(Name = "account_digit")]
        public string AccountDigit { get; set; }

        [DataMember(Name = "account_type")]
        public string AccountType { get; set; }
    }

    [DataContract]
    public class J17ResponseOperationFgtsDataTransactions
    {
    }

    [DataContract]
    public class J17ResponseAccount
    {
    }

    [DataContract]
    public class J17ResponseBank
    {
    }

    [DataContract]
    public class J17RequestAnexarDocumentosDocInfo
    {
    }
}
