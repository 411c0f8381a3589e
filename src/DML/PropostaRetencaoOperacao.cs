/*
 * Holds the operation data of a retention request, reached through PropostaRetencao.DadosOperacao
 * and sharing its NumeroPropostaRetencao key. It covers the balance and its dates, rates per month
 * and year, installment counts, and the promoter, employer and agency codes.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaRetencaoOperacao
    {
        /// <summary>
        /// Carries the same key name as PropostaRetencao. Keeping the two equal is left to the code
        /// that fills them.
        /// </summary>
        public int NumeroPropostaRetencao { get; set; }
        public string NumeroContrato { get; set; }
        public double SaldoOperacao { get; set; }
        public DateTime DataSaldo { get; set; }
        public DateTime DataBase { get; set; }
        public DateTime Data1VctoAberto { get; set; }
        public DateTime DataUltimoVencimento { get; set; }
        public double ValorParcela { get; set; }
        public double ValorIOF { get; set; }
        /// <summary>
        /// Monthly and yearly rates are stored side by side. Neither is computed from the other
        /// here.
        /// </summary>
        public double TaxaEfetivaAM { get; set; }
        public double TaxaEfetivaAA { get; set; }
        public double TaxaCETAM { get; set; }
        public double TaxaCETAA { get; set; }
        public int QuantidadeParcelas { get; set; }
        public int QuantidadeParcelasAberto { get; set; }
        public int QuantidadeParcelasVencidas { get; set; }
        public int QuantidadeParcelasAVencer { get; set; }
        /// <summary>
        /// Each internal int code is paired with a string external code. The two are filled
        /// independently and not mapped here.
        /// </summary>
        public int CodigoPromotora { get; set; }
        public string CodigoPromotoraExterno { get; set; }
        public int CodigoEmpregador { get; set; }
        public string CodigoEmpregadorExterno { get; set; }
        public int CodigoOrgao { get; set; }
        public string CodigoOrgaoExterno { get; set; }
        public string Observacao { get; set; }
    }
}
