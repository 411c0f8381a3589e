/*
 * Holds one contract being refinanced by a proposal: balance, installment counts, rates and the
 * bank of origin. Its installments nest as PropostaRefinParcelas. PropostasRefin lists these
 * contracts, and both types are serializable.
 */
namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaRefin
    {
        public int NumeroProposta { get; set; }
        /// <summary>
        /// Held as a string here, while other classes in this namespace keep client codes as int.
        /// </summary>
        public string CodigoCliente { get; set; }
        public string CPF { get; set; }
        public string Matricula { get; set; }
        public string NumeroContrato { get; set; }
        public double Saldo { get; set; }
        public double ValorParcela { get; set; }
        /// <summary>
        /// The four counts are independent fields. Nothing here checks that open equals overdue
        /// plus still-to-fall-due.
        /// </summary>
        public int QuantidadeDeParcelas { get; set; }
        public int QuantidadeParcAbertas { get; set; }
        public int QuantidadeParcVencidas { get; set; }
        public int QuantidadeParcAVencer { get; set; }
        public string IDExterno { get; set; }
        public string CodigoBancoOriginal { get; set; }
        public double TaxaOpMes { get; set; }
        public double TaxaOpAno { get; set; }
        /// <summary>
        /// Null until assigned, since no initializer creates it. Its type is serializable, so it
        /// travels with the parent when set.
        /// </summary>
        public PropostaRefinParcelas ParcelasRefin { get; set; }
    }

    [System.Serializable]
    public class PropostasRefin : System.Collections.Generic.List<PropostaRefin>
    {
        public PropostasRefin() : base() { }
        public PropostasRefin(System.Collections.Generic.List<PropostaRefin> pList) : base(pList) { } 
    }
}
