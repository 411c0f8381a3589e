/*
 * Data contracts for a biometric and document-signing service: an access token response, a
 * signature payload with positioned signatures, a process-creation request and its response, and
 * the fuller result returned when a process is read back, with per-service documents,
 * authentication scores and file contents. Several responses share UnicoResponseError as an Error
 * member alongside their data. Casing varies between classes, lowercase in requests and PascalCase
 * in most responses. Because no DataMember sets a Name, each property name is the exact wire name,
 * so renaming or recasing one changes what is written and read.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class UnicoRequestPayloadUnico
    {
        [DataMember]
        public UnicoSubject subject { get; set; }
        [DataMember]
        public string template { get; set; }
        [DataMember]
        public string send { get; set; }
        /// <summary>
        /// enableQRCode is a non-nullable bool, so it is always written, as false when never set.
        /// </summary>
        [DataMember]
        public bool enableQRCode { get; set; }
    }

    /// <summary>
    /// One signature placement; X, Y and Page are ints, so fractional coordinates cannot be
    /// carried.
    /// </summary>
    [DataContract]
    public class UnicoSignaturePosition
    {
        [DataMember]
        public int X { get; set; }
        [DataMember]
        public int Y { get; set; }
        [DataMember]
        public int Page { get; set; }
    }

    [DataContract]
    public class UnicoSignature
    {
        [DataMember]
        public string proposalResume { get; set; }
        [DataMember]
        public List<UnicoSignaturePosition> signaturesPositions { get; set; }
    }

    [DataContract]
    public class UnicoRequestPayloadDocumentData
    {
        [DataMember]
        public string type { get; set; }
        [DataMember]
        public UnicoSignature signature { get; set; }
        [DataMember]
        public string imagebase64 { get; set; }
    }

    /// <summary>
    /// Groups a Url, a header dictionary and a document payload in one object; Headers has no
    /// initializer and stays null until assigned.
    /// </summary>
    [DataContract]
    public class UnicoRequestData
    {
        [DataMember]
        public string Url { get; set; }
        [DataMember]
        public Dictionary<string, string> Headers { get; set; }
        [DataMember]
        public UnicoRequestPayloadDocumentData Data { get; set; }
    }

    /// <summary>
    /// Field names follow the OAuth 2.0 token response, where expires_in is the token lifetime in
    /// seconds; as an int it holds up to 2,147,483,647.
    /// </summary>
    [DataContract]
    public class UnicoAccessTokenResponse
    {
        [DataMember]
        public string access_token { get; set; }
        [DataMember]
        public int expires_in { get; set; }
        [DataMember]
        public string token_type { get; set; }
    }

    /// <summary>
    /// Pairs an Id with the shared UnicoResponseError type used by several responses in this
    /// namespace.
    /// </summary>
    [DataContract]
    public class UnicoDocumentInsertMessageResponse
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public UnicoResponseError Error { get; set; }
    }

    [DataContract]
    public class UnicoDocument
    {
        /// <summary>
        /// Type is an int code whose meaning is not defined in this class; Uri is a string, not a
        /// System.Uri, so it is not validated when deserialized.
        /// </summary>
        [DataMember]
        public int Type { get; set; }
        [DataMember]
        public string Uri { get; set; }
    }

    /// <summary>
    /// Flat status of a processed message: step, document list, numeric match, liveness and score
    /// values, a biometry flag and the shared Error; the numeric members are doubles, so a whole
    /// value such as 2 reads as 2.0.
    /// </summary>
    [DataContract]
    public class UnicoMensagemResponse
    {
        [DataMember]
        public double CurrentStep { get; set; }
        [DataMember]
        public List<UnicoDocument> Documents { get; set; }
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
        public UnicoResponseError Error { get; set; }
    }

    /// <summary>
    /// Shared error shape embedded as Error in the insert, message, process-creation and
    /// process-read responses; Code is an int and Description free text.
    /// </summary>
    [DataContract]
    public class UnicoResponseError
    {
        [DataMember]
        public int Code { get; set; }
        [DataMember]
        public string Description { get; set; }
    }


    #region Process #21

    /// <summary>
    /// Request to open a process: the lowercase member names are the wire names, and payload is a
    /// list of Payload, each wrapping an EnvelopePayload whose documents carry a name and file
    /// contents.
    /// </summary>
    [DataContract]
    public class UnicoRequestProcess
    {
        [DataMember]
        public string callbackUri { get; set; }

        [DataMember]
        public string flow { get; set; }

        [DataMember]
        public string bio_token_id { get; set; }

        [DataMember]
        public string companyBranchId { get; set; }

        [DataMember]
        public Person person { get; set; }

        [DataMember]
        public string purpose { get; set; }

        [DataMember]
        public List<Payload> payload { get; set; }
    }

    [DataContract]
    public class Notification
    {
        [DataMember]
        public string notificationChannel { get; set; }
    }

    [DataContract]
    public class Payload
    {
        [DataMember]
        public EnvelopePayload envelopePayload { get; set; }
    }

    [DataContract]
    public class EnvelopePayload
    {
        [DataMember]
        public List<Document> documents { get; set; }
    }

    [DataContract]
    public class Document
    {
        [DataMember]
        public string documentName { get; set; }

        [DataMember]
        public string fileContents { get; set; }
    }

    /// <summary>
    /// Response to process creation; the member is lowercase process here but Process in
    /// UnicoResponseGetProcess, so the two classes do not read each other's bodies.
    /// </summary>
    [DataContract]
    public class UnicoResponseProcess
    {
        [DataMember]
        public ProcessDetails process { get; set; }

        [DataMember]
        public UnicoResponseError Error { get; set; }
    }

    /// <summary>
    /// Process as returned on creation, including ExpiresAt and Token; the read-back
    /// GetProcessDetails adds Result, Services, CreatedAt and FinishedAt but has no Token.
    /// </summary>
    [DataContract]
    public class ProcessDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string CompanyBranchId { get; set; }

        [DataMember]
        public string Flow { get; set; }

        [DataMember]
        public string CallbackUri { get; set; }

        [DataMember]
        public string UserRedirectUrl { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public PersonDetails Person { get; set; }

        [DataMember]
        public string Purpose { get; set; }

        [DataMember]
        public AuthenticationInfo AuthenticationInfo { get; set; }

        [DataMember]
        public List<string> Capacities { get; set; }

        /// <summary>
        /// ExpiresAt is a non-nullable DateTime, so when the field is absent it stays
        /// DateTime.MinValue rather than null.
        /// </summary>
        [DataMember]
        public DateTime ExpiresAt { get; set; }

        [DataMember]
        public string Token { get; set; }
    }

    [DataContract]
    public class PersonDetails
    {
        [DataMember]
        public string DuiType { get; set; }

        [DataMember]
        public string DuiValue { get; set; }

        [DataMember]
        public string FriendlyName { get; set; }

        [DataMember]
        public List<Notification> Notifications { get; set; }

        [DataMember]
        public string Phone { get; set; }

        [DataMember]
        public string Email { get; set; }
    }

    [DataContract]
    public class AuthenticationInfo
    {
    }

    #endregion

    #region Process #124

    [DataContract]
    public class UnicoResponseGetProcess
    {
        [DataMember]
        public GetProcessDetails Process { get; set; }

        [DataMember]
        public UnicoResponseError Error { get; set; }
    }

    [DataContract]
    public class GetProcessDetails
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Flow { get; set; }

        [DataMember]
        public string CompanyBranchId { get; set; }

        [DataMember]
        public string CallbackUri { get; set; }

        [DataMember]
        public string UserRedirectUrl { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string Result { get; set; }

        [DataMember]
        public GetProcessPersonDetails Person { get; set; }

        [DataMember]
        public string Purpose { get; set; }

        [DataMember]
        public GetProcessAuthenticationInfo AuthenticationInfo { get; set; }

        [DataMember]
        public List<string> Capacities { get; set; }

        [DataMember]
        public List<Service> Services { get; set; }

        /// <summary>
        /// CreatedAt, FinishedAt and ExpiresAt default to DateTime.MinValue when absent, so a
        /// missing date cannot be told apart from an explicit minimum date.
        /// </summary>
        [DataMember]
        public DateTime CreatedAt { get; set; }

        [DataMember]
        public DateTime FinishedAt { get; set; }

        [DataMember]
        public DateTime ExpiresAt { get; set; }
    }

    [DataContract]
    public class GetProcessPersonDetails
    {
        [DataMember]
        public string DuiType { get; set; }

        /// <summary>
        /// DuiValue is a long here but a string in PersonDetails, so leading zeros are not kept and
        /// a non-numeric value fails to deserialize into this class.
        /// </summary>
        [DataMember]
        public long DuiValue { get; set; }

        [DataMember]
        public string FriendlyName { get; set; }

        [DataMember]
        public List<Notification> Notifications { get; set; }
    }

    /// <summary>
    /// Authentication outcome of a read-back process: result and liveness as strings, a numeric
    /// score wrapped in ScoreEngineResult, and an AuthenticationId.
    /// </summary>
    [DataContract]
    public class GetProcessAuthenticationInfo
    {
        [DataMember]
        public string AuthenticationResult { get; set; }

        [DataMember]
        public ScoreEngineResult ScoreEngineResult { get; set; }

        [DataMember]
        public string AuthenticationId { get; set; }

        [DataMember]
        public string LivenessResult { get; set; }
    }

    [DataContract]
    public class ScoreEngineResult
    {
        /// <summary>
        /// ScoreEnabled is text, not a bool, so its value must be compared as a string.
        /// </summary>
        [DataMember]
        public string ScoreEnabled { get; set; }

        [DataMember]
        public int Score { get; set; }
    }

    /// <summary>
    /// One service attached to the process: full document entries, a consent flag, an envelope id
    /// and a separate list of document ids, with nothing in this class linking the two lists.
    /// </summary>
    [DataContract]
    public class Service
    {
        [DataMember]
        public List<GetProcessDocument> Documents { get; set; }

        [DataMember]
        public bool ConsentGranted { get; set; }

        [DataMember]
        public string EnvelopeId { get; set; }

        [DataMember]
        public List<string> DocumentIds { get; set; }
    }

    /// <summary>
    /// Member names mix styles: Doc is PascalCase while the rest are snake_case, and each is
    /// matched exactly as written.
    /// </summary>
    [DataContract]
    public class GetProcessDocument
    {
        [DataMember]
        public DocumentDetails Doc { get; set; }

        [DataMember]
        public bool typified { get; set; }

        [DataMember]
        public bool cpf_match { get; set; }

        [DataMember]
        public bool face_match { get; set; }

        [DataMember]
        public string doc_id { get; set; }

        [DataMember]
        public bool validate_doc { get; set; }

        [DataMember]
        public bool reused_doc { get; set; }

        [DataMember]
        public string signed_url { get; set; }
    }

    /// <summary>
    /// Document fields with dates as DateTime and identifiers split between int, long and string;
    /// RgNumero as an int is capped at 2,147,483,647, and numeric identifiers do not keep leading
    /// zeros.
    /// </summary>
    [DataContract]
    public class DocumentData
    {
        [DataMember]
        public DateTime DataExpiracao { get; set; }

        [DataMember]
        public DateTime DataHabilitacao { get; set; }

        [DataMember]
        public DateTime DataNascimento { get; set; }

        [DataMember]
        public string NomeCivil { get; set; }

        [DataMember]
        public int RgNumero { get; set; }

        [DataMember]
        public string Categoria { get; set; }

        [DataMember]
        public long CpfNumero { get; set; }

        [DataMember]
        public DateTime DataEmissao { get; set; }

        [DataMember]
        public string LocalEmissao { get; set; }

        [DataMember]
        public long Numero { get; set; }

        [DataMember]
        public string RenachNumero { get; set; }
    }

    /// <summary>
    /// Same fileContents and contentType pair as UnicoResponseGetEvidenceSet, kept as a separate
    /// type for its own call.
    /// </summary>
    [DataContract]
    public class UnicoResponseGetSelfie
    {
        [DataMember]
        public string fileContents { get; set; }

        [DataMember]
        public string contentType { get; set; }
    }

    [DataContract]
    public class UnicoResponseGetEvidenceSet
    {
        [DataMember]
        public string fileContents { get; set; }

        [DataMember]
        public string contentType { get; set; }
    }

    /// <summary>
    /// Carries only fileContents, with no contentType, unlike the selfie and evidence set
    /// responses.
    /// </summary>
    public class UnicoResponseGetDocumentSigned
    {
        [DataMember]
        public string fileContents { get; set; }
    }

    public class UnicoResponseGetEvidenceSign
    {
        [DataMember]
        public string fileContents { get; set; }
    }

    #endregion

    [DataContract]
    public class UnicoSubject
    {
    }

    [DataContract]
    public class Person
    {
    }

    [DataContract]
    public class DocumentDetails
    {
    }
}
