using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o telefone do tomador do contrato do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataTelefone
    {
        /// <summary>
        /// Propriedade que armazena o número de telefone do tomador do contrato.
        /// </summary>
        [DataMember]
        public string numero
        {
            // A string, so formatting is kept.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o codigo da area do telefone do tomador do contrato.
        /// </summary>
        [DataMember]
        public int codigo_area
        {
            // An int, so leading zeros are lost and missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o codigo do país do telefone do tomador do contrato.
        /// </summary>
        [DataMember]
        public int codigo_pais
        {
            // An int; missing reads as 0.
            get; set;
        }
    }
}
