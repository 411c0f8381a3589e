using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de PIX do contrato do PEAK no formato do Webhook de envio para a plataforma de assinatura.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinaturaPix
    {
        /// <summary>
        /// Propriedade que armazena a chave PIX.
        /// </summary>
        [DataMember]
        public object chave
        {
            // chave is an object, so a null key or a non-string JSON value is accepted.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de chave PIX.
        /// </summary>
        [DataMember]
        public int tipo
        {
            // The int key type defaults to 0 if absent. What each number means is not defined in
            // this type.
            get; set;
        }
    }
}
