/*
 * Describes the payloads for creating a signature request and for reading back its result and
 * current state. A create request carries documents, signature positions and HTML summaries. The
 * replies carry the created Id, QR code fields, document links and numeric state fields. No
 * DataMember sets a Name, so each wire key follows the exact casing of its property, lowercase in
 * some classes and PascalCase in others.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Creation request: subject, indexes, documents and resumes are references that are null on a
    /// new instance, while send and enableQRCode default to false.
    /// </summary>
    [DataContract]
    public class HivePlaceCreateSignature
    {
        [DataMember] public HivePlaceSubject subject { get; set; }
        [DataMember] public string template { get; set; }
        [DataMember] public List<HivePlaceIndexes> indexes { get; set; }
        [DataMember] public bool send { get; set; }
        [DataMember] public bool enableQRCode { get; set; }
        [DataMember] public List<HivePlaceDocuments> documents { get; set; }
        [DataMember] public List<HivePlaceResumes> resumes { get; set; }
    }

    /// <summary>
    /// One signature spot on a page; X, Y and Page are plain ints with no bounds check, and all
    /// three are 0 when unset.
    /// </summary>
    [DataContract]
    public class HivePlaceSignaturePosition
    {
        [DataMember] public int X { get; set; }
        [DataMember] public int Y { get; set; }
        [DataMember] public int Page { get; set; }
    }

    [DataContract]
    public class HivePlaceSignature
    {
        [DataMember] public string proposalName { get; set; }
        [DataMember] public string proposalResume { get; set; }
        [DataMember] public List<HivePlaceSignaturePosition> signaturesPositions { get; set; }
    }

    [DataContract]
    public class HivePlaceDocuments
    {
        [DataMember] public string type { get; set; }
        [DataMember] public HivePlaceSignature signature { get; set; }
        /// <summary>
        /// imagebase64 carries the document content as a Base64 string; nothing here encodes or
        /// verifies it.
        /// </summary>
        [DataMember] public string imagebase64 { get; set; }
    }

    [DataContract]
    public class HivePlaceResumes
    {
        [DataMember] public string description { get; set; }
        [DataMember] public string html { get; set; }
    }

    /// <summary>
    /// Success fields (Id, QR code) and error fields (code, error, message) share one type, so a
    /// reader must decide from the content which of them apply.
    /// </summary>
    [DataContract]
    public class HivePlaceSignatureResponse
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public string QRCodeUrl { get; set; }
        [DataMember] public string QRCodeLink { get; set; }
        [DataMember] public int code { get; set; }
        [DataMember] public bool error { get; set; }
        [DataMember] public string message { get; set; }
    }

    [DataContract]
    public class HivePlaceGetSignature
    {
        [DataMember] public string Id { get; set; }
        [DataMember] public List<HivePlaceGetDocument> Documents { get; set; }
        [DataMember] public bool HasBiometry { get; set; }
        [DataMember] public double Liveness { get; set; }
        /// <summary>
        /// Status, OCRCode, CurrentStep and the other numeric state fields are double, so integral
        /// codes arrive as floating values and equality tests compare doubles.
        /// </summary>
        [DataMember] public double Status { get; set; }
        [DataMember] public double OCRCode { get; set; }
        [DataMember] public double FaceMatch { get; set; }
        [DataMember] public double CurrentStep { get; set; }
        [DataMember] public double Score { get; set; }
        [DataMember] public bool error { get; set; }
        [DataMember] public string message { get; set; }
    }

    [DataContract]
    public class HivePlaceGetDocument
    {
        [DataMember] public int Type { get; set; }
        [DataMember] public string Uri { get; set; }
    }

    /// <summary>
    /// Has no data members, so an instance serializes as an empty object and can carry no subject
    /// data.
    /// </summary>
    [DataContract]
    public class HivePlaceSubject
    {
    }

    /// <summary>
    /// Also has no data members, so each entry in the indexes list serializes empty.
    /// </summary>
    [DataContract]
    public class HivePlaceIndexes
    {
    }
}
