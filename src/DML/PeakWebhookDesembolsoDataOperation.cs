using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa as informações da operação (contrato) do Webhook de Desembolso (Queue Webhook Event) do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookDesembolsoDataOperation
    {
        /// <summary>
        /// Propriedade que armazena o valor a ser desembolsado.
        /// </summary>
        [DataMember]
        public double amount
        {
            // A double amount, subject to binary rounding.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a CCB do contrato.
        /// </summary>
        [DataMember]
        public string ccb
        {
            // The contract's CCB, kept as a string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a descrição do desembolso feito no contrato.
        /// </summary>
        [DataMember]
        public string description
        {
            // Free text.
            get; set;
        }
    }
}
