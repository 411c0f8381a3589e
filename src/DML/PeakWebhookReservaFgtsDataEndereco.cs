using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de endereco das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataEndereco
    {
        /// <summary>
        /// Propriedade que armazena a cidade.
        /// </summary>
        [DataMember]
        public string cidade
        {
            // All address fields are strings passed through unchanged.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o estado.
        /// </summary>
        [DataMember]
        public string estado
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o CEP.
        /// </summary>
        [DataMember]
        public string cep
        {
            // The CEP is kept as sent, whether formatted or not.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o logradouro.
        /// </summary>
        [DataMember]
        public string logradouro
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o complemento do endereco.
        /// </summary>
        [DataMember]
        public string complemento
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o numero.
        /// </summary>
        [DataMember]
        public string numero
        {
            // numero is a string so that it can hold non-digit values.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o bairro.
        /// </summary>
        [DataMember]
        public string bairro
        {
            // Null when absent.
            get; set;
        }
    }
}
