using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o documento para o Upload de Documentos do PEAK no formato do Webhook de Dados para Assinatura de Documentos para o Upload de Documentos do PEAK.
    /// </summary>
    [DataContract]
    public class PeakRequestUploadDocumentosDocumento
    {
        /// <summary>
        /// Propriedade que armazena o nome do documento.
        /// </summary>
        [DataMember]
        public string documento
        {
            // This is the document name; the content travels in content_base64.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o conteúdo do documento em Base64.
        /// </summary>
        [DataMember]
        public string content_base64
        {
            // Base64 text; it is not decoded or validated here.
            get; set;
        }
    }
}
