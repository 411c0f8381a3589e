/*
 * Holds one retention request against an existing contract. It records the interested institution,
 * the correspondent, rates, installments and deadlines, with operation and client details nested.
 * PropostasRetencao is a serializable list of these requests.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaRetencao
    {
        /// <summary>
        /// This number and NumeroPropostaOriginal at the end are separate ints. The link between
        /// them is set by callers, not here.
        /// </summary>
        public int NumeroPropostaRetencao { get; set; }
        public string IdentificadorBPO { get; set; }
        public string NUCTC { get; set; }
        public string NumeroContrato { get; set; }
        public string CNPJIFInteressada { get; set; }
        public string CodigoIFInteressada { get; set; }
        public string NomeIFInteressada { get; set; }
        public int CodigoCorrespondente { get; set; }
        public int CodigoLoja { get; set; }
        public string CodigoCorrespondenteExterno { get; set; }
        public string CNPJCorrespondente { get; set; }
        /// <summary>
        /// The three rates are stored as given. Nothing converts one to another or validates their
        /// range.
        /// </summary>
        public double TaxaJurosNominal { get; set; }
        public double TaxaJurosEfetiva { get; set; }
        public double TaxaJurosCET { get; set; }
        public int QuantidadeDeParcelas { get; set; }
        public double ValorParcela { get; set; }
        public double ValorOperacao { get; set; }
        public DateTime DataDeCadastro { get; set; }
        public DateTime DataDeSolicitacao { get; set; }
        public DateTime DataLimite { get; set; }
        /// <summary>
        /// Both nested objects are null until assigned; nothing initializes them.
        /// PropostaRetencaoOperacao is serializable, and serializing an instance also needs
        /// ClienteRetencao to be serializable.
        /// </summary>
        public PropostaRetencaoOperacao DadosOperacao { get; set; }
        public ClienteRetencao DadosCliente { get; set; }
        public int NumeroPropostaOriginal { get; set; }
    }

    [System.Serializable]
    public class PropostasRetencao : System.Collections.Generic.List<PropostaRetencao>
    {
        public PropostasRetencao() : base() { }
        public PropostasRetencao(System.Collections.Generic.List<PropostaRetencao> pList) : base(pList) { } 
    }
}
