using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o Webhook de Desembolso (Queue Webhook Event) do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookDesembolsoData
    {
        /// <summary>
        /// Propriedade que armazena o id da transação.
        /// </summary>
        [DataMember]
        public string transactionId
        {
            // These keys are camelCase, unlike the snake_case Peak types, and the casing is the
            // wire key.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de transferência utilizado no desembolso.
        /// </summary>
        [DataMember]
        public int transferType
        {
            // An int; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o as informações da operação.
        /// </summary>
        [DataMember]
        public PeakWebhookDesembolsoDataOperation operation
        {
            // May be null.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o as informações do destinatário.
        /// </summary>
        [DataMember]
        public PeakWebhookDesembolsoDataRecipient recipient
        {
            // May be null.
            get; set;
        }
    }
}
