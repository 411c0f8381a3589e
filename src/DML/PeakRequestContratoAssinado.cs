using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o corpo da requisição do PEAK de Atualização de Documentos no formato do Webhook de Dados de Contrato Assinado.
    /// </summary>
    [DataContract]
    public class PeakRequestContratoAssinado
    {
        /// <summary>
        /// Propriedade que armazena o ID do documento cujo conteúdo foi atualizado.
        /// </summary>
        [DataMember]
        public string documento_id
        {
            // Identifies the document whose content is being replaced.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o conteúdo do contrato em base 64.
        /// </summary>
        [DataMember]
        public string content_base64
        {
            // The signed contract is sent as base64 text, not as raw bytes.
            get; set;
        }
    }
}
