using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o body da requisição do PEAK de Atualizar Dados de Desembolso.
    /// </summary>
    [DataContract]
    public class PeakRequestAtualizarDadosDesembolso
    {
        /// <summary>
        /// Propriedade que armazena o ID do contrato cujos dados de desembolso serão atualizados.
        /// </summary>
        [DataMember]
        public string contrato_id
        {
            // Identifies the contract whose payout data is being replaced.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da conta bancária no body da requisição de Atualizar Dados de Desembolso.
        /// </summary>
        [DataMember]
        public PeakRequestAtualizarDadosDesembolsoContaBancaria conta_bancaria
        {
            // A null value serializes as null rather than being left out.
            get; set;
        }
    }
}
