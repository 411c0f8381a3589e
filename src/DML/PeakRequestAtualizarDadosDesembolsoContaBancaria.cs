using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa a conta bancária no body das requisições do PEAK de Atualizar Dados de Desembolso.
    /// </summary>
    [DataContract]
    public class PeakRequestAtualizarDadosDesembolsoContaBancaria
    {
        /// <summary>
        /// Propriedade que armazena o nome do titular da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public string titular
        {
            // Sent to the platform with snake_case keys taken from the property names.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o documento do titular da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public string documento
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o código do banco da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public string codigo_banco
        {
            // A string, so leading zeros in the bank code are preserved.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o número da conta da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public string conta
        {
            // A string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o número da agência da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public string agencia
        {
            // A string.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo da conta bancária do tomador (Corrente ou Poupança).
        /// </summary>
        [DataMember]
        public string tipo_de_conta
        {
            // Free text; no enum is enforced here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados do PIX da conta bancária do tomador.
        /// </summary>
        [DataMember]
        public PeakRequestAtualizarDadosDesembolsoContaBancariaPix pix
        {
            // May be null when only the bank account is updated.
            get; set;
        }
    }
}
