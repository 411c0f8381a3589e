using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de assinatura do contrato do PEAK no formato do Webhook de envio para a plataforma de assinatura.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinaturaAssinatura
    {
        /// <summary>
        /// Propriedade que armazena a chave da assinatura do contrato.
        /// </summary>
        [DataMember]
        public object key
        {
            // key is an object and may hold null or any JSON value. Casting it needs a type check.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome da assinatura do contrato.
        /// </summary>
        [DataMember]
        public object nome
        {
            // nome is also an object rather than a string, so convert it explicitly before using
            // it as text.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o status da assinatura do contrato.
        /// </summary>
        [DataMember]
        public int status
        {
            // An int status defaults to 0 when absent, which is the same as an explicit 0.
            get; set;
        }
    }
}
