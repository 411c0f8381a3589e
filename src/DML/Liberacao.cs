/*
 * Release record for a proposal, holding the beneficiary type and document, the contract number,
 * bank details and the amount. It also defines a serializable list of them.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Liberacoes : List<Liberacao>
    {
        public Liberacoes() { }
        public Liberacoes(List<Liberacao> pList) : base(pList) { }
    }
    
    [Serializable()]
    public class Liberacao
    {
        public int NumeroLiberacao { get; set; }
        public TiposConsig.TipoBeneficiarioProposta TipoBeneficiario { get; set; }
        public string CPFCNPJ { get; set; }
        /// <summary>
        /// NomeBenecifiario is spelled this way, so any code that binds by property name must use
        /// this spelling.
        /// </summary>
        public string NomeBenecifiario { get; set; }
        public string NumeroContrato { get; set; }
        public string Banco { get; set; }
        public string Agencia { get; set; }
        public string Conta { get; set; }
        /// <summary>
        /// A double, so sums of amounts can carry binary rounding.
        /// </summary>
        public double Valor { get; set; }
    }
}
