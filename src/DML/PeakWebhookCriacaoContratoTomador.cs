using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o tomador do Webhook de criação do contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoTomador
    {
        /// <summary>
        /// Propriedade que armazena o nome do tomador do contrato.
        /// </summary>
        [DataMember]
        public string nome
        {
            // The snake_case names must match the platform's keys exactly, because DataMember uses
            // the property name as the key.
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
        public PeakWebhookCriacaoContratoTelefone telefone
        {
            // The telefone object may be null if the key is absent. Check it before reading
            // numero.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena indicação de se o tomador é PEP (Pessoa Exposta Politicamente).
        /// </summary>
        [DataMember]
        public bool pep
        {
            // A bool defaults to false when the key is absent, so an omitted flag reads as not
            // PEP.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados de endereço do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookCriacaoContratoEndereco endereco
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o documento do tomador.
        /// </summary>
        [DataMember]
        public string documento
        {
            // documento is kept as a string so that leading zeros in the number survive.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados de conta bancária do tomador.
        /// </summary>
        [DataMember]
        public PeakWebhookCriacaoContratoContaBancaria conta_bancaria
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da pessoa física do tomador.
        /// </summary>
        [DataMember]
        public PeakWebhookCriacaoContratoDadosPf dados_pf
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da assinatura do tomador.
        /// </summary>
        [DataMember]
        public PeakWebhookCriacaoContratoAssinatura assinatura
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código ISPB da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public object codigo_ispb
        {
            // This is typed object, so any JSON shape is accepted. With Newtonsoft it arrives as a
            // token or primitive, not a typed value.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de pessoa do tomador (Física ou Jurídica).
        /// </summary>
        [DataMember]
        public string tipo_de_pessoa
        {
            // A free-text string; this type does not check its values.
            get; set;
        }
    }
}
