using System;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de pessoa física das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataDadosPf
    {
        /// <summary>
        /// Propriedade que armazena o RG.
        /// </summary>
        [DataMember]
        public string registro_geral
        {
            // Only data_nascimento is typed, as DateTime; the other fields are strings.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o OE.
        /// </summary>
        [DataMember]
        public string orgao_emissor
        {
            // Free text.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o estado civil.
        /// </summary>
        [DataMember]
        public string estado_civil
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a profissao.
        /// </summary>
        [DataMember]
        public string profissao
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o genero.
        /// </summary>
        [DataMember]
        public string genero
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o nome da mae.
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
        public DateTime data_nascimento
        {
            // A non-nullable DateTime. If the key is missing it becomes DateTime.MinValue, and a
            // null value in the JSON fails deserialization.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a nacionalidade.
        /// </summary>
        [DataMember]
        public string nacionalidade
        {
            // Free text.
            get; set;
        }
    }
}
