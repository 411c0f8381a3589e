using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o telefone do tomador do contrato do Webhook de criação do contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoTelefone
    {
        /// <summary>
        /// Propriedade que armazena o número do telefone do tomador.
        /// </summary>
        [DataMember]
        public string numero
        {
            // numero is a string, so leading zeros and formatting characters are kept as sent.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código de área do telefone do tomador.
        /// </summary>
        [DataMember]
        public int codigo_area
        {
            // The area code is an int. Leading zeros are lost, and a missing key reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código do país do telefone.
        /// </summary>
        [DataMember]
        public int codigo_pais
        {
            // The country code is an int and defaults to 0 when absent.
            get; set;
        }
    }
}
