using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Anexar documento a um contrato
    /// </summary>
    [DataContract()]
    public class QiTechAttachDocument
    {
        // TAG interna do programa
        [DataMember()]
        public string DebtKey { get; set; }

        /// <summary>
        /// DebtKey above belongs to this program and is not a remote field, yet it carries
        /// DataMember, so it is serialized along with the rest.
        /// </summary>
        [DataMember()]
        public string RelatedKey { get; set; }

        /// <summary>
        /// These two fields carry document identifiers, front and back, as strings; either can be
        /// null if only one side is attached.
        /// </summary>
        [DataMember()]
        public string document_identification { get; set; }

        [DataMember()]
        public string document_identification_back { get; set; }
    }

    /// <summary>
    /// Subir o documento de fato para a URL generica vinda na solicitação de criar conta
    /// </summary>
    [DataContract()]
    public class QiTechUploadDocument
    {
        // TAG interna do programa
        [DataMember()]
        public string NomeArquivoCompleto { get; set; }
    }
    
    /// <summary>
    /// document_key is the value to place in QiTechAttachDocument.document_identification;
    /// document_md5 is returned as text.
    /// </summary>
    [DataContract()]
    public class QiTechResponseUploadDocument
    {
        [DataMember()]
        public string document_key { get; set; }
        [DataMember()]
        public string document_md5 { get; set; }
        [DataMember()]
        public string url { get; set; }
    }
}
