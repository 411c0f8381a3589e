using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o endereço do tomador do contrato do PEAK no formato do Webhook de envio para a plataforma de assinatura.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinaturaEndereco
    {
        /// <summary>
        /// Propriedade que armazena a cidade do tomador do contrato.
        /// </summary>
        [DataMember]
        public string cidade
        {
            // Every address field is a string, so CEP and numero keep leading zeros and any
            // hyphen.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o estado do tomador do contrato.
        /// </summary>
        [DataMember]
        public string estado
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CEP do tomador do contrato.
        /// </summary>
        [DataMember]
        public string cep
        {
            // The CEP is stored as sent, with no normalization here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o logradouro do tomador do contrato.
        /// </summary>
        [DataMember]
        public string logradouro
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o complemento do endereço do tomador do contrato.
        /// </summary>
        [DataMember]
        public string complemento
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o número do endereço do tomador do contrato.
        /// </summary>
        [DataMember]
        public string numero
        {
            // numero is a string because building numbers may contain letters or "S/N".
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o bairro do tomador do contrato.
        /// </summary>
        [DataMember]
        public string bairro
        {
            // A missing key leaves the value null, not empty.
            get; set;
        }
    }
}
