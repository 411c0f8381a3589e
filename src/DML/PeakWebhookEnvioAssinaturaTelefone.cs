using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o telefone do tomador do contrato do PEAK no formato do Webhook de envio para a plataforma de assinatura.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinaturaTelefone
    {
        /// <summary>
        /// Propriedade que armazena o número de telefone do tomador do contrato.
        /// </summary>
        [DataMember]
        public string numero
        {
            // The number is a string so that formatting and leading zeros survive.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código de área (DDD) do tomador do contrato.
        /// </summary>
        [DataMember]
        public int codigo_area
        {
            // The area code is an int and reads as 0 when missing.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código do país do tomador do contrato.
        /// </summary>
        [DataMember]
        public int codigo_pais
        {
            // The country code is an int and reads as 0 when missing.
            get; set;
        }
    }
}
