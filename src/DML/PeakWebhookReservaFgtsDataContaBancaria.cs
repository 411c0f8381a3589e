using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados da conta bancária das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataContaBancaria
    {
        /// <summary>
        /// Propriedade que armazena o nome do titular da conta.
        /// </summary>
        [DataMember]
        public string titular
        {
            // The account holder's name, kept as text.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o documento do titular da conta.
        /// </summary>
        [DataMember]
        public string documento
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código do banco.
        /// </summary>
        [DataMember]
        public int codigo_banco
        {
            // Here the bank code is an int, so leading zeros are dropped. The Atualizar request
            // type carries codigo_banco as a string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o número da conta.
        /// </summary>
        [DataMember]
        public string conta
        {
            // conta is a string to keep leading zeros and check digits.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o número da agência.
        /// </summary>
        [DataMember]
        public string agencia
        {
            // agencia is a string to keep leading zeros.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de conta.
        /// </summary>
        [DataMember]
        public string tipo_de_conta
        {
            // Free text; there is no enum here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados do PIX da conta.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataPix pix 
        {
            // May be null when no PIX data is sent.
            get; set;
        }
    }
}
