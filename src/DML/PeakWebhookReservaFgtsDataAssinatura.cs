using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados da assinatura das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataAssinatura
    {
        /// <summary>
        /// Propriedade que armazena o tipo de autenticação.
        /// </summary>
        [DataMember]
        public int autenticacao
        {
            // An int; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados de autenticação adicional.
        /// </summary>
        [DataMember]
        public object autenticacao_adicional
        {
            // This is an object, so any JSON structure, or null, passes through untyped.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a mensagem de autenticação.
        /// </summary>
        [DataMember]
        public string mensagem
        {
            // A string message; null if absent.
            get; set;
        }
    }
}
