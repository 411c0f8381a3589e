using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o corpo da requisição do PEAK de Upload de Documentos no formato do Webhook de Dados para Assinatura de Documentos para o Upload de Documentos do PEAK.
    /// </summary>
    [DataContract]
    public class PeakRequestUploadDocumentos
    {
        /// <summary>
        /// Propriedade que armazena o ID do contrato cujos documentos serão enviados.
        /// </summary>
        [DataMember]
        public string contrato_id
        {
            // Identifies the contract that receives the documents.
            get; set;
        }

        /// <summary>
        /// Propriedade que representa a lista de documentos do contrato do Webhook.
        /// </summary>
        [DataMember]
        public List<PeakRequestUploadDocumentosDocumento> documentos
        {
            // Null when not set. An empty list serializes as [], not as a missing key.
            get; set;
        }
    }
}
