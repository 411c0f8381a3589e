/*
 * Carries one employee row of an employer's import as settable properties with no checks of their
 * own: employer codes, identity, address, mobile phone, bank account and income figures.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Employee of an employer, as loaded from the employer's import file. Element type of
    /// EmpregadorFuncionarios.
    /// </summary>
    [Serializable()]
    public class EmpregadorFuncionario
    {
        public int CodigoEmpregador { get; set; }

        public int CodigoOrgao { get; set; }

        /// <summary>
        /// CPF is kept as text, so any leading zeros stay as given.
        /// </summary>
        public string CPF { get; set; }

        public string Matricula { get; set; }

        public string Nome { get; set; }

        public DateTime DataNascimento { get; set; }

        public string CEP { get; set; }

        public string Logradouro { get; set; }

        public string LogradouroNR { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string UF { get; set; }

        public string DDDCEL { get; set; }

        public string FoneCEL { get; set; }

        public string Banco { get; set; }

        public string Agencia { get; set; }

        public string Conta { get; set; }

        public string ContaDV { get; set; }

        /// <summary>
        /// Renda and MargemDisponivel are double, so sums of them carry binary rounding.
        /// </summary>
        public double Renda { get; set; }

        public double MargemDisponivel { get; set; }
    }
}
