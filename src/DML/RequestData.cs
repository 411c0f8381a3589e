/*
 * Defines data-contract types that a DataContract serializer turns into request bodies and reads
 * back from responses. Requests cover a subject with a template, and a document payload holding
 * signature positions and a base64 image that a wrapper sends with a target URL and headers.
 * Responses cover an access token, message creation, document insertion and message status. No
 * DataMember sets a Name, so each property name, with its mixed casing, is the serialized key
 * exactly as written.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class Subject
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Gender { get; set; }

        /// <summary>
        /// Kept as a string, so the serializer passes the date text through unchanged and does no
        /// date parsing or formatting.
        /// </summary>
        [DataMember]
        public string BirthDate { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Phone { get; set; }
    }

    [DataContract]
    public class RequestPayloadUnico
    {
        [DataMember]
        public Subject subject { get; set; }

        [DataMember]
        public string template { get; set; }

        /// <summary>
        /// A string rather than a bool, so the serialized value is whatever text the caller
        /// assigns.
        /// </summary>
        [DataMember]
        public string send { get; set; }

        [DataMember]
        public bool enableQRCode { get; set; }  
    }

    [DataContract]
    public class SignaturePosition
    {
        [DataMember]
        public int X { get; set; }

        [DataMember]
        public int Y { get; set; }

        [DataMember]
        public int Page { get; set; }
    }

    [DataContract]
    public class Signature
    {
        [DataMember]
        public string proposalResume { get; set; }

        /// <summary>
        /// Left null rather than empty when the member is absent from the input.
        /// </summary>
        [DataMember]
        public List<SignaturePosition> signaturesPositions { get; set; }
    }

    [DataContract]
    public class RequestPayloadDocumentDataUnico
    {
        [DataMember]
        public string type { get; set; }

        [DataMember]
        public Signature signature { get; set; }

        [DataMember]
        public string imagebase64 { get; set; }
    }

    [DataContract]
    public class RequestDataUnico
    {
        [DataMember]
        public string Url { get; set; }

        [DataMember]
        public Dictionary<string, string> Headers { get; set; }

        [DataMember]
        public RequestPayloadDocumentDataUnico Data { get; set; }
    }

    [DataContract]
    public class AccessTokenResponse
    {
        [DataMember]
        public string access_token { get; set; }

        /// <summary>
        /// An int that stays 0 when the member is absent, which reads the same as an
        /// already-expired token.
        /// </summary>
        [DataMember]
        public int expires_in { get; set; }

        [DataMember]
        public string token_type { get; set; }
    }

    [DataContract]
    public class CriarMensagemResponse
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string QRCodeUrl { get; set; }

        /// <summary>
        /// Stays null when the response carries no error member.
        /// </summary>
        [DataMember]
        public ResponseError Error { get; set; }
    }

    [DataContract]
    public class DocumentInsertMessageResponse
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public ResponseError Error { get; set; }
    }

    [DataContract]
    public class MensagemResponse
    {
        /// <summary>
        /// These doubles default to 0 when absent, so a missing value cannot be told apart from a
        /// real 0.
        /// </summary>
        [DataMember]
        public double CurrentStep { get; set; }

        [DataMember]
        public List<Document> Documents { get; set; }

        [DataMember]
        public double FaceMatch { get; set; }

        [DataMember]
        public bool HasBiometry { get; set; }

        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public double Liveness { get; set; }

        [DataMember]
        public double OCRCode { get; set; }

        [DataMember]
        public double Score { get; set; }

        [DataMember]
        public double Status { get; set; }

        [DataMember]
        public ResponseError Error { get; set; }
    }

}
