/*
 * Holds one averbação request for a proposal: sequence, user, resulting situation, averaged value,
 * message, external IDs and request time. PropostasSAA lists them; neither type is serializable.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public class PropostaSAA
    {
        public int NumeroProposta { get; set; }
        public int Sequencial { get; set; }
        public string Login { get; set; }
        public TiposConsig.SAASituacaoAverbacao SituacaoAverbacao { get; set; }
        public double ValorAverbado { get; set; }
        public string Mensagem { get; set; }
        public string IDSAA { get; set; }
        public string NumeroADE { get; set; }
        /// <summary>
        /// Non-nullable, so a request with no time recorded reads as DateTime.MinValue.
        /// </summary>
        public DateTime DataHoraSolicitacao { get; set; }
    }

    public class PropostasSAA : System.Collections.Generic.List<PropostaSAA>
    {
        public PropostasSAA() : base() { }
        public PropostasSAA(System.Collections.Generic.List<PropostaSAA> pList) : base(pList) { } 
    }
}
