/*
 * Data shapes for a token-based exchange: an authentication request with its token reply, a
 * transaction request that returns an id and link, a document upload tied to that id, a document
 * listing and an error reply. Each reply derives from BaseResponse and adds its own ObjectReturn.
 * Reply types opt in with [DataContract], so only their [DataMember] properties are serialized.
 * The request types carry no attributes, so all their public properties are serialized.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.DML
{
    #region Base

    /// <summary>
    /// Abstract, so a reply is always read into a concrete subclass. Success, TimeProcess and
    /// RequestId are shared by every reply, while the payload lives in each subclass's
    /// ObjectReturn.
    /// </summary>
    [DataContract]
    public abstract class BaseResponse
    {
        [DataMember]
        public bool Success { get; set; }

        [DataMember]
        public int TimeProcess { get; set; }

        [DataMember]
        public string RequestId { get; set; }
    }

    #endregion

    #region Auth

    public class PartnerOneAuthenticationRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Grant_Type { get; set; }
    }

    [DataContract]
    public class PartnerOneAccessTokenResponse : BaseResponse
    {
        [DataMember]
        public AccessTokenObjectReturn ObjectReturn { get; set; }
    }

    [DataContract]
    public class AccessTokenObjectReturn
    {
        /// <summary>
        /// An int, so the lifetime arrives as a whole number; this type does not fix its unit.
        /// </summary>
        [DataMember]
        public int Expires_In { get; set; }

        [DataMember]
        public string Access_Token { get; set; }

        [DataMember]
        public string Token_Type { get; set; }
    }

    #endregion

    #region Error

    /// <summary>
    /// Has the same envelope as the success replies, so an error body differs only in ObjectReturn,
    /// which holds a numeric Code and a Description.
    /// </summary>
    [DataContract]
    public class ResponseError : BaseResponse
    {
        [DataMember]
        public ResponseErrorObjectReturn ObjectReturn { get; set; }
    }

    [DataContract]
    public class ResponseErrorObjectReturn
    {
        [DataMember]
        public int Code { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

    #endregion

    #region Transacao

    public class TransactionRequest
    {
        public string Cpf { get; set; }
        public string Name { get; set; }
        public string Product { get; set; }
        public TransactionAdditionalData AdditionalData { get; set; }
    }

    public class TransactionAdditionalData
    {
        public string Email { get; set; }
        public string Phone { get; set; }
        public string MessageID { get; set; }
    }

    public class DocumentRequest
    {
        public string TransactionId { get; set; }
        public List<DocumentDetail> Documents { get; set; }
    }

    /// <summary>
    /// Carries both a free-text Type and a TipoDocumento value, which resolves through the static
    /// import of TiposConsig. Byte is a string, not a byte array, so file content must be turned
    /// into text before it is set.
    /// </summary>
    public class DocumentDetail
    {
        public string Type { get; set; }
        public TipoDocumento TypeId { get; set; }
        public string Byte { get; set; }
    }

    [DataContract]
    public class TransactionResponse : BaseResponse
    {
        [DataMember]
        public TransactionObjectReturn ObjectReturn { get; set; }
    }

    [DataContract]
    public class TransactionObjectReturn
    {
        [DataMember]
        public string TransactionId { get; set; }

        [DataMember]
        public string Link { get; set; }
    }

    [DataContract]
    public class DocumentResponse : BaseResponse
    {
        [DataMember]
        public DocumentObjectReturn ObjectReturn { get; set; }
    }

    [DataContract]
    public class DocumentObjectReturn
    {
        [DataMember]
        public string TransactionId { get; set; }
    }


    [DataContract]
    public class ObterDocumentosResponse : BaseResponse
    {
        [DataMember]
        public ObterDocumentosObjectReturn ObjectReturn { get; set; }
    }

    [DataContract]
    public class ObterDocumentosObjectReturn
    {
        [DataMember]
        public List<Documento> Documents { get; set; }
    }

    /// <summary>
    /// Type here is a plain int rather than TipoDocumento as in DocumentDetail, so comparing the
    /// two needs a cast.
    /// </summary>
    [DataContract]
    public class Documento
    {
        [DataMember]
        public string Id { get; set; }
        [DataMember]
        public string Uri { get; set; }
        [DataMember]
        public int Type { get; set; }
    }

    #endregion
}
