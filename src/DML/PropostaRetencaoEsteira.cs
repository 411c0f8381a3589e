/*
 * Records one status step of a retention proposal: sequence, activity, situation, timestamp, user,
 * reason code and the original proposal number. It is serializable but has no companion list type
 * here.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class PropostaRetencaoEsteira
    {
        public int NumeroProposta { get; set; }
        public int Sequencial { get; set; }
        public int NumeroAtividade { get; set; }
        public TiposConsig.TipoSituacaoPropostaRetencao SituacaoRetencao { get; set; }
        public DateTime DataLancamento { get; set; }
        public int CodigoUsuario { get; set; }
        public int CodigoMotivo { get; set; }
        public int NumeroPropostaOriginal { get; set; }
    }
}
