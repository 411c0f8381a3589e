using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de pessoa física do contrato do PEAK no formato do Webhook de envio para a plataforma de assinatura.
    /// </summary>
    [DataContract]
    public class PeakWebhookEnvioAssinaturaDadosPf
    {
        /// <summary>
        /// Propriedade que armazena o registro geral de identificação.
        /// </summary>
        [DataMember]
        public string registro_geral
        {
            // Every field here is a string and is passed through without parsing.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o órgão emissor do documento de identificação.
        /// </summary>
        [DataMember]
        public string orgao_emissor
        {
            // An empty string and an absent key are different states: "" versus null.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o estado civil.
        /// </summary>
        [DataMember]
        public string estado_civil
        {
            // Free text; no set of allowed values is enforced in this type.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a profissão.
        /// </summary>
        [DataMember]
        public string profissao
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o gênero.
        /// </summary>
        [DataMember]
        public string genero
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome da mãe.
        /// </summary>
        [DataMember]
        public string nome_da_mae
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a data de nascimento.
        /// </summary>
        [DataMember]
        public string data_nascimento
        {
            // In this webhook the birth date is a string, not a DateTime. The Reserva FGTS DadosPf
            // type parses it as DateTime, so a value cannot be moved between the two types without
            // conversion.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a nacionalidade.
        /// </summary>
        [DataMember]
        public string nacionalidade
        {
            // Free text, kept as sent.
            get; set;
        }
    }
}
