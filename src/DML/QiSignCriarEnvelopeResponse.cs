/*
 * Defines the JSON shapes exchanged with the QiSign signature service. They cover envelope
 * creation, document upload as base64, and signature request and cancellation by envelope id.
 * Download replies carry either a base64 file or image URLs. Property names are snake_case with no
 * Name overrides, so each must equal its wire key exactly.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiSignCriarEnvelope
    {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public string subject { get; set; }
        /// <summary>
        /// Kept as text, so whatever date format the sender uses passes through unparsed.
        /// </summary>
        [DataMember]
        public string expiration_date { get; set; }
        [DataMember]
        public List<QiSignCriarEnvelopeSigner> signers { get; set; }
    }

    [DataContract]
    public class QiSignCriarEnvelopeSignerPhone
    {
        [DataMember]
        public string international_dial_code { get; set; }
        [DataMember]
        public string area_code { get; set; }
        [DataMember]
        public string number { get; set; }
    }

    [DataContract]
    public class QiSignDocumentoEnvelope
    {
        [DataMember]
        public string document_b64 { get; set; }
        [DataMember]
        public string template { get; set; }
        [DataMember]
        public string file_type { get; set; }
    }

    [DataContract]
    public class QiSignSolicitarAssinatura
    {
        [DataMember]
        public string envelope_id { get; set; }
    }

    [DataContract]
    public class QiSignCancelarEnvelope
    {
        [DataMember]
        public string envelope_id { get; set; }
    }

    [DataContract]
    public class QiSignDownloadArquivo
    {
        [DataMember]
        public string image_base64 { get; set; }
    }

    [DataContract]
    public class QiSignDownloadFace
    {
        [DataMember]
        public string face_image_url { get; set; }
    }

    [DataContract]
    public class QiSignDownloadDocumentoIdentificacao
    {
        [DataMember]
        public string document_front_url { get; set; }
        [DataMember]
        public string document_back_url { get; set; }
    }

    /// <summary>
    /// Declares no data members, so each entry in signers is read and written as an empty object
    /// under data-contract rules.
    /// </summary>
    [DataContract]
    public class QiSignCriarEnvelopeSigner
    {
    }
}
