/*
 * Carries the data for one payment or transfer tied to a proposal. That covers bank and contract
 * IDs, boleto line, QR code and amounts, a history code, the destination account, the raw query
 * JSON and any refinanced installments. PropostasTransfer is its serializable list.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaTransfer
    {
        public int NumeroProposta { get; set; }
        public int NumeroLiberacao { get; set; }
        public string CodigoBanco { get; set; }
        public string CodigoDesconto { get; set; }
        public string NumeroContrato { get; set; }
        public string IDContrato { get; set; }
        /// <summary>
        /// The amounts are independent doubles. Nothing here derives SaldoBoleto from ValorBoleto
        /// or checks either against ValorPMT.
        /// </summary>
        public double ValorPMT { get; set; }
        public string LinhaDigitavel { get; set; }
        public string QRCode { get; set; }
        public DateTime DataVencimentoBoleto { get; set; }
        public double ValorBoleto { get; set; }
        public double SaldoBoleto { get; set; }
        public string TipoHistoricoLiberacao { get; set; }
        public string CodigoHistoricoLiberacao { get; set; }
        public string DescricaoHistoricoLiberacao { get; set; }
        public DateTime DataCTC { get; set; }
        public string NUCTC { get; set; }
        public int Prazo { get; set; }
        public string TransfBanco { get; set; }
        /// <summary>
        /// The destination bank, branch, account and check digit are strings, so leading zeros are
        /// kept as given.
        /// </summary>
        public string TransfAgencia { get; set; }
        public string TransfConta { get; set; }
        public string TransfDVConta { get; set; }
        /// <summary>
        /// Holds raw JSON text. This class neither parses nor validates it.
        /// </summary>
        public string JSONConsulta { get; set; }
        public TiposConsig.TipoProposta TipoProposta { get; set; }
        public bool IntencionarCompra { get; set; }
        /// <summary>
        /// Null until assigned. Its serializable type means the installments are serialized with
        /// the transfer when present.
        /// </summary>
        public PropostaRefinParcelas ParcelasRefinCompra { get; set; }
        public string IDExterno { get; set; }
    }

    [System.Serializable]
    public class PropostasTransfer : System.Collections.Generic.List<PropostaTransfer>
    {
        public PropostasTransfer() : base() { }
        public PropostasTransfer(System.Collections.Generic.List<PropostaTransfer> pList) : base(pList) { } 
    }
}
