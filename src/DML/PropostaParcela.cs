/*
 * Holds the installment schedule rows of a proposal: number, amount, due date, principal and
 * interest split, and title number. PropostaParcelas collects them and is serializable.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaParcela
    {
        public int NumeroParcela { get; set; }
        public double ValorParcela { get; set; }
        public DateTime DataVencimento { get; set; }
        /// <summary>
        /// Principal and interest are stored alongside ValorParcela. Nothing here checks that they
        /// add up to it.
        /// </summary>
        public double ValorPrincipal { get; set; }
        public double ValorJuros { get; set; }
        public string NumeroTitulo { get; set; }
    }

    [System.Serializable]
    public class PropostaParcelas : System.Collections.Generic.List<PropostaParcela>
    {
        public PropostaParcelas() : base() { }
        public PropostaParcelas(System.Collections.Generic.List<PropostaParcela> pList) : base(pList) { } 
    }
}
