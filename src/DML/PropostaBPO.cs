using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
	/// <summary>
	/// Armazena informações da proposta BPO
	/// </summary>
	public class PropostaBPO
	{

        /// <summary>
        /// Numero da proposta BPO
        /// </summary>
        public int NumeroProposta { get; set; }

        /// <summary>
        /// Sequencial da proposta
        /// </summary>
        public int Sequencial { get; set; }

        /// <summary>
        /// Login do usuario que realizou a solicitação de averbação
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Situação da averbação da operação
        /// </summary>
        public TiposConsig.BPOSituacaoAverbacao SituacaoAverbacao { get; set; }

        /// <summary>
        /// Valor averbação da operação
        /// </summary>
        public double ValorAverbado { get; set; }

        /// <summary>
        /// Mensagem de retorno da averbação
        /// </summary>
        public string Mensagem { get; set; }

        /// <summary>
        /// Contrato gerado na averbação da operação
        /// </summary>
        public string ADE { get; set; }

        /// <summary>
        /// Código identificador do empréstimo
        /// </summary>
        public string CodigoEmprestimo { get; set; }

        /// <summary>
        /// Data e hora da solicitação de averbação da operação
        /// </summary>
        public DateTime DataHoraSolicitacao { get; set; }
    }

    /// <summary>
    /// Lista de propostas BPO
    /// </summary>
    public class PropostasBPO : List<PropostaBPO>
    {
        /// <summary>
        /// Empty list of proposals; the second constructor copies the item references of an
        /// existing list.
        /// </summary>
        public PropostasBPO()
        { }

        public PropostasBPO(List<PropostaBPO> pList)
            : base(pList)
        { }
    }
}
