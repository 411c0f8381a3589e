/*
 * A flat, serializable row describing a retention proposal in a queue. It holds client,
 * installment and balance values, dates, status as enum and text, promoter, agency, employer and
 * the interested bank, plus the original proposal number. Its list type is
 * PropostasRetencaoEsteira.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class RetencaoEsteira
    {
        public int NumeroProposta { get; set; }
        public string CPFCliente { get; set; }
        public string NomeCliente { get; set; }
        public string MatriculaCliente { get; set; }
        public int QuantidadeDeParcelas { get; set; }
        public double ValorParcela { get; set; }
        public double ValorOperacao { get; set; }
        /// <summary>
        /// The debt balance is stored on its own. Nothing here computes it from the installment
        /// count or value.
        /// </summary>
        public double SaldoDevedor { get; set; }
        public DateTime DataDeCadastro { get; set; }
        public DateTime DataDeSolicitacao { get; set; }
        public DateTime DataLimite { get; set; }
        public DateTime DataSituacao { get; set; }
        /// <summary>
        /// The enum and the text form below are set separately and not synchronized here.
        /// </summary>
        public TiposConsig.TipoSituacaoPropostaRetencao SituacaoRetencao { get; set; }
        public string SituacaoPropostaString { get; set; }
        public string DescricaoAtividade { get; set; }
        public int CodigoPromotora { get; set; }
        public string NomePromotora { get; set; }
        public int CodigoLoja { get; set; }
        public string NomeLoja { get; set; }
        public int CodigoEmpregador { get; set; }
        public string NomeEmpregador { get; set; }
        public string CodigoBancoInteressado { get; set; }
        public string NomeBancoInteressado { get; set; }
        /// <summary>
        /// Plain int, so 0 rather than null means no original proposal was set.
        /// </summary>
        public int NumeroPropostaOriginal { get; set; }
    }

    /// <summary>
    /// The list's name differs from its element type, RetencaoEsteira. Look for it under this name.
    /// </summary>
    [System.Serializable]
    public class PropostasRetencaoEsteira : System.Collections.Generic.List<RetencaoEsteira>
    {
        public PropostasRetencaoEsteira() : base() { }
        public PropostasRetencaoEsteira(System.Collections.Generic.List<RetencaoEsteira> pList) : base(pList) { } 
    }
}
