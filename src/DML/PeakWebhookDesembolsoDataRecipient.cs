using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa as informações do destinatários (tomado) do contrato no Webhook de Desembolso (Queue Webhook Event) do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookDesembolsoDataRecipient
    {
        /// <summary>
        /// Propriedade que armazena o CPF/CNPJ do destinatário.
        /// </summary>
        [DataMember]
        public string document
        {
            // A CPF or CNPJ kept as a string to preserve leading zeros.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome do destinatário.
        /// </summary>
        [DataMember]
        public string name
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código do banco do destinatário.
        /// </summary>
        [DataMember]
        public string bankCode
        {
            // Here the bank code is a string, unlike the int codigo_banco in the Reserva FGTS
            // account.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a agência do destinatário.
        /// </summary>
        [DataMember]
        public string branch
        {
            // A string, so leading zeros are kept.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a conta do destinatário.
        /// </summary>
        [DataMember]
        public string account
        {
            // A string, which keeps any check digit.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo da conta do destinatário.
        /// </summary>
        [DataMember]
        public string accountType
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de pessoa do destinatário.
        /// </summary>
        [DataMember]
        public string personType
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a chave PIX do destinatário.
        /// </summary>
        [DataMember]
        public string pixKey
        {
            // A string; null when there is no PIX key.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o ISPB do banco do destinatário.
        /// </summary>
        [DataMember]
        public string ispbCode
        {
            // A string, so leading zeros are kept.
            get; set;
        }
    }
}
