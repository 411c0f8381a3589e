/*
 * Holds dashboard figures: DashBoard groups two lists of per-status proposal totals with a set of
 * store counts. DashBoard_TopLojas is a standalone row type that DashBoard does not reference.
 * None of these classes is marked Serializable, and both lists stay null until assigned.
 */
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    public class DashBoard
    {
        public List<DashBoard_PropostasCadastradas> PropostasCadastradas { get; set; }
        public List<DashBoard_PropostasCadastradas> PropostasCadastradas2 { get; set; }
        public DashBoard_Lojas Lojas { get; set; }
    }

    public class DashBoard_PropostasCadastradas
    {
        public string SituacaoProposta { get; set; }
        public int Quantidade { get; set; }
        public double Valor { get; set; }
        public double Percentual { get; set; }
    }

    public class DashBoard_Lojas
    {
        /// <summary>
        /// The store counts here are doubles, while DashBoard_TopLojas.QuantidadePropostas is an
        /// int.
        /// </summary>
        public double QuantidadeTotal { get; set; }
        public double QuantidadeAtivas { get; set; }
        public double QuantidadeProspeccao { get; set; }
        public double Quantidade30Dias { get; set; }
        public double Quantidade60Dias { get; set; }
        public double Quantidade90Dias { get; set; }
    }

    public class DashBoard_TopLojas
    {
        public int CodigoLoja { get; set; }
        public string NomeLoja { get; set; }
        public int QuantidadePropostas { get; set; }
        public double ValorPropostas { get; set; }
    }
}
