using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados do Webhook de envio para a plataforma de assinatura do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinaturaData : IPeakWebhookData
    {
        /// <summary>
        /// Propriedade que armazena o arquivo PDF da CCB codificado em base 64.
        /// </summary>
        [DataMember]
        public string file_base64
        {
            // The PDF is carried inline as base64, so the payload grows by about a third over the
            // file size. For example, a 300 KB file becomes about 400 KB of text.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o identificador do contrato (CCB).
        /// </summary>
        [DataMember]
        public string id
        {
            // This is the contract (CCB) identifier, matched as a string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome do tomador.
        /// </summary>
        [DataMember]
        public string nome
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o path do arquivo PDF.
        /// </summary>
        [DataMember]
        public string path
        {
            // path travels alongside file_base64; this type does not tie one to the other.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o template do documento.
        /// </summary>
        [DataMember]
        public string template
        {
            // template is opaque text to this type.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados de assinatura do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookEnvioAssinaturaAssinatura assinatura
        {
            // May be null when the key is absent.
            get; set;
        }
    }
}
