/*
 * Holds one installment of a refinanced contract, keyed by contract number and installment number.
 * PropostaRefinParcelas is a serializable list used by PropostaRefin and PropostaTransfer.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaRefinParcela
    {
        public string NumeroContrato { get; set; }
        public int NumeroParcela { get; set; }
        public double ValorParcela { get; set; }
        public double SaldoParcela { get; set; }
        public DateTime DataDeVencimento { get; set; }
        /// <summary>
        /// The confirmed value is kept apart from ValorParcela and SaldoParcela. Nothing in this
        /// class derives or checks one from the other.
        /// </summary>
        public double ValorConfirmado { get; set; }
        public string NumeroTitulo { get; set; }
    }

    [System.Serializable]
    public class PropostaRefinParcelas : System.Collections.Generic.List<PropostaRefinParcela>
    {
        public PropostaRefinParcelas() : base() { }
        public PropostaRefinParcelas(System.Collections.Generic.List<PropostaRefinParcela> pList) : base(pList) { } 
    }
}
