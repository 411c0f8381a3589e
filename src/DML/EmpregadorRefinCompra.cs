/*
 * Holds, for one employer code, a range from ValorFinanciadoInicial to ValorFinanciadoFinal with
 * ValorTrocoMinimo and PercentualTrocoMinimo. It also defines a serializable list of these
 * records.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class EmpregadorRefinCompra
    {
        public int CodigoEmpregador { get; set; }
        public double ValorFinanciadoInicial { get; set; }
        /// <summary>
        /// Nothing here checks that the initial value is not above the final one.
        /// </summary>
        public double ValorFinanciadoFinal { get; set; }
        public double ValorTrocoMinimo { get; set; }
        public double PercentualTrocoMinimo { get; set; }
    }

    [Serializable()]
    public class EmpregadorRefinCompraLista : List<EmpregadorRefinCompra>
    {
        public EmpregadorRefinCompraLista() { }
        public EmpregadorRefinCompraLista(List<EmpregadorRefinCompra> pList) : base(pList) { }
    }
}
