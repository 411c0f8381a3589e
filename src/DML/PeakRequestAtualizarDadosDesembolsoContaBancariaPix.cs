using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados do PIX da conta bancária no body das requisições do PEAK de Atualizar DAdos de Desembolso.
    /// </summary>
    [DataContract]
    public class PeakRequestAtualizarDadosDesembolsoContaBancariaPix
    {
        /// <summary>
        /// Propriedade que armazena a chave PIX da conta bancária.
        /// </summary>
        [DataMember]
        public object chave
        {
            // An object, so null or a non-string value serializes as is.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o tipo de chave PIX da conta bancária.
        /// </summary>
        [DataMember]
        public int tipo
        {
            // An int; an unset value serializes as 0.
            get; set;
        }
    }
}
