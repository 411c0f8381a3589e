using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados do cliente das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataCliente
    {
        /// <summary>
        /// Propriedade que armazena o documento do cliente.
        /// </summary>
        [DataMember]
        public string documento
        {
            // Kept as a string to preserve leading zeros.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome do cliente.
        /// </summary>
        [DataMember]
        public string nome
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o email do cliente.
        /// </summary>
        [DataMember]
        public string email
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o taxa de administracao do cliente.
        /// </summary>
        [DataMember]
        public double tac
        {
            // A double, so a missing fee reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o webhook do cliente.
        /// </summary>
        [DataMember]
        public string webhook
        {
            // webhook is a string, passed through as text.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o endereco do cliente.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataEndereco endereco
        {
            // May be null.
            get; set;
        }
    }
}
