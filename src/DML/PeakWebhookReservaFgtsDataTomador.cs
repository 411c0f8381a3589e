using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados do tomador das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataTomador
    {
        /// <summary>
        /// Propriedade que armazena o nome do tomador do contrato.
        /// </summary>
        [DataMember]
        public string nome
        {
            // The field names must match the wire keys exactly.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o email do tomador do contrato.
        /// </summary>
        [DataMember]
        public string email
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o telefone do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataTelefone telefone
        {
            // May be null.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o bool que indica se tomador é Pessoa Exposta Politicamente..
        /// </summary>
        [DataMember]
        public bool pep
        {
            // A bool; missing reads as false.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o endereco do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataEndereco endereco
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o documento do tomador do contrato.
        /// </summary>
        [DataMember]
        public string documento
        {
            // A string, so leading zeros are kept.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da conta bancária do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataContaBancaria conta_bancaria
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da pessoa física do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataDadosPf dados_pf
        {
            // May be null. Its data_nascimento is a strict DateTime.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da assinatura do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataAssinatura assinatura
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que indica o código ISPB do tomador do contrato.
        /// </summary>
        [DataMember]
        public object codigo_ispb
        {
            // An object; any JSON value is accepted.
            get; set;
        }

        /// <summary>
        /// Propriedade que indica o tipo de pessoa do tomador do contrato.
        /// </summary>
        [DataMember]
        public string tipo_de_pessoa
        {
            // Free text.
            get; set;
        }
    }
}
