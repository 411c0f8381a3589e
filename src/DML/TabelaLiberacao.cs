/*
 * Maps a promoter, employer and proposal type to a release history code, kind and description. The
 * history kind comes from TiposBack in the imported TELVOVIO.BPOBack.DML namespace.
 * TabelasLiberacoes is its serializable list.
 */
using TELVOVIO.BPOBack.DML;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class TabelaLiberacoes
    {
        public int CodigoPromotora { get; set; }
        public int CodigoEmpregador { get; set; }
        public TiposConsig.TipoProposta TipoProposta { get; set; }
        public string CodigoHistorico { get; set; }
        /// <summary>
        /// The enum type lives in TELVOVIO.BPOBack.DML, which the using at the top brings in. It
        /// must also be serializable for instances of this class to serialize.
        /// </summary>
        public TiposBack.TipoHistoricoLiberacao TipoHistorico { get; set; }
        public string DescricaoHistorico { get; set; }
    }

    [System.Serializable]
    public class TabelasLiberacoes : System.Collections.Generic.List<TabelaLiberacoes>
    {
        public TabelasLiberacoes() : base() { }
        public TabelasLiberacoes(System.Collections.Generic.List<TabelaLiberacoes> pList) : base(pList) { } 
    }
}
