using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa informações de pagamento no Pix no Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataPix
    {
        /// <summary>
        /// Propriedade que armazena a chave do PIX.
        /// </summary>
        [DataMember]
        public string chave
        {
            // Here the PIX key is a string, while the Envio and Atualizar PIX types use object.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo do PIX.
        /// </summary>
        [DataMember]
        public int tipo
        {
            // An int key type; missing reads as 0.
            get; set;
        }
    }
}
