/*
 * Reads and maintains release-history entries keyed by proposal type, promotora and employer,
 * through stored procedures called via AcessoTabelasJD. Proposal type and history type are enums:
 * TiposConsig and TiposBack convert them to stored values when writing and convert them back in
 * PreencherDataSetTabelaLiberacoes when reading. The two single-entry lookups keep only the last
 * row of their result. The two list lookups return one item per row, and the one for the esteira
 * procedure fills only code and description.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherTabelaLiberacoes : DispatcherBaseJD
    {
        #region Declarações de constantes referente nome Procedures

        private const string PROC_TABLIB_CONSULTA = @"JD_SP_TABLIB_CONSULTA_V3";
        private const string PROC_TABLIB_CONSULTA_ESTEIRA = @"JD_SP_TABLIB_CONSULTA_ESTEIRA_V2";
        private const string PROC_TABLIB_CONSULTA_HISTORICO = @"JD_SP_TABLIB_CONSULTA_HISTORICO_V2";
        private const string PROC_TABLIB_CONSULTA_HISTORICO_TIPOHISTFIN = @"JD_SP_TABLIB_CONSULTA_HISTORICO_TIPOHISTFIN_V1";
        private const string PROC_TABLIB_INCLUIR = @"JD_SP_TABLIB_INCLUIR";
        private const string PROC_TABLIB_EXCLUIR = @"JD_SP_TABLIB_EXCLUIR";
        #endregion

        #region Métodos de consulta do tablela de Liberacoes
        /// <summary>
        /// Walks every row but assigns instead of adding, so only the last row survives. For
        /// example, three rows return the third, and zero rows return a freshly constructed
        /// TabelaLiberacoes rather than null.
        /// </summary>
        public TabelaLiberacoes ConsultarHistoricoLiberacao(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, String pCodigoHistorico)
        {
            object[] objvalues = new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador, pCodigoHistorico };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA_HISTORICO, ref objvalues);

            TabelaLiberacoes oTabelaLiberacoes = new TabelaLiberacoes();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelaLiberacoes = PreencherDataSetTabelaLiberacoes(dr);
            }

            return oTabelaLiberacoes;
        }
        /// <summary>
        /// Same last-row-wins loop as ConsultarHistoricoLiberacao, but filtered by the history-type
        /// enum instead of a history code; the enum is converted through TiposBack before sending.
        /// </summary>
        public TabelaLiberacoes ConsultarHistoricoLiberacaoPorTipoHistFin(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, TiposBack.TipoHistoricoLiberacao pTipoHistorico)
        {
            object[] objvalues = new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador, TiposBack.ConverterTipoHistoricoLiberacao(pTipoHistorico) };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA_HISTORICO_TIPOHISTFIN, ref objvalues);

            TabelaLiberacoes oTabelaLiberacoes = new TabelaLiberacoes();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelaLiberacoes = PreencherDataSetTabelaLiberacoes(dr);
            }

            return oTabelaLiberacoes;
        }

        /// <summary>
        /// One fully mapped item per row; an empty result gives an empty collection, not null.
        /// </summary>
        public TabelasLiberacoes ConsultarTabelasLiberacoes(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] objvalues = new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA, ref objvalues);

            TabelasLiberacoes oTabelasLiberacoes = new TabelasLiberacoes();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasLiberacoes.Add(PreencherDataSetTabelaLiberacoes(dr));
            }

            return oTabelasLiberacoes;
        }

        public TabelasLiberacoes ConsultarTabelasLiberacoesEsteira(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] objvalues = new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABLIB_CONSULTA_ESTEIRA, ref objvalues);

            TabelasLiberacoes oTabelasLiberacoes = new TabelasLiberacoes();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                // Only CodigoHistorico and DescricaoHistorico are filled. Proposal type,
                // promotora, employer and history type keep their defaults.
                oTabelasLiberacoes.Add(new TabelaLiberacoes() { CodigoHistorico = Convert.ToString(dr["TLCODHIST"]), 
                                                                DescricaoHistorico = Convert.ToString(dr["TLDESCR"]) });
            }

            return oTabelasLiberacoes;
        }

        #endregion

        #region Métodos de manutenção da tabela de liberações

        /// <summary>
        /// Takes no history code: the procedure receives only the proposal type, promotora and
        /// employer, the same three key values the queries use.
        /// </summary>
        public void ExcluirTabelaLiberacoes(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, 
                                            int pCodigoEmpregador)
        {
            object[] objvalues = new object[] { TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador};

            AcessoTabelasJD.ExecutarRequisicao(PROC_TABLIB_EXCLUIR, ref objvalues);
        }
        public void IncluirTabelaLiberacoes(TiposConsig.TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, String pCodigoHistorico, TiposBack.TipoHistoricoLiberacao pTipoHistoricoLiberacao, String pDescricao)
        {
            // Six values: the three key fields, the history code, the converted history type and
            // the description. Their order must match the procedure's parameters.
            object[] objvalues = new object[] {TiposConsig.ConverterTipoProposta(pTipoProposta), pCodigoPromotora, pCodigoEmpregador, pCodigoHistorico, TiposBack.ConverterTipoHistoricoLiberacao(pTipoHistoricoLiberacao), pDescricao };

            AcessoTabelasJD.ExecutarRequisicao(PROC_TABLIB_INCLUIR, ref objvalues);
        }

        #endregion

        #region Métodos internos

        /// <summary>
        /// Proposal type is read as an integer and history type as a string before conversion. The
        /// integer columns must be non-null, or Convert.ToInt32 throws. A null TLTPHIST becomes an
        /// empty string before it reaches ConverterTipoHistoricoLiberacao.
        /// </summary>
        private TabelaLiberacoes PreencherDataSetTabelaLiberacoes(DataRow dr)
        {
            return new TabelaLiberacoes()
            {
                TipoProposta = TiposConsig.ConverterTipoProposta(Convert.ToInt32(dr["TLTPPROP"])),
                CodigoPromotora = Convert.ToInt32(dr["TLCODPROM"]),
                CodigoEmpregador = Convert.ToInt32(dr["TLCODEMPR"]),
                CodigoHistorico = Convert.ToString(dr["TLCODHIST"]),
                TipoHistorico = TiposBack.ConverterTipoHistoricoLiberacao(Convert.ToString(dr["TLTPHIST"])),
                DescricaoHistorico = Convert.ToString(dr["TLDESCR"]),
            };
        }
        #endregion
    }
}
