/*
 * Holds an insurer's registration, policy and product, the parties involved, and the bank account
 * details. Seguradoras is a serializable list of these.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class Seguradora
    {
        public int CodigoSeguradora { get; set; }
        public string NomeSeguradora { get; set; }
        public string CNPJ { get; set; }        
        public string NumeroApolice { get; set; }
        public string NomeProduto { get; set; }
        public string Estipulante { get; set; }
        public string Securitizador { get; set; }
        /// <summary>
        /// The bank, branch and account numbers, along with the check digit, are strings, so
        /// leading zeros survive unchanged.
        /// </summary>
        public string NumeroBanco { get; set; }
        public string NumeroAgencia { get; set; }
        public string NumeroConta { get; set; }
        public string NumeroContaDV { get; set; }
        /// <summary>
        /// The account holder's CNPJ and name are kept separately from the insurer's own CNPJ.
        /// </summary>
        public string CNPJContaBancaria { get; set; }
        public string NomeContaBancaria { get; set; }
    }

    [System.Serializable]
    public class Seguradoras : System.Collections.Generic.List<Seguradora>
    {
        public Seguradoras() : base() { }
        public Seguradoras(System.Collections.Generic.List<Seguradora> pList) : base(pList) { } 
    }
}
