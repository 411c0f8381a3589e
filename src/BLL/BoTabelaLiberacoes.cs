/*
 * Business layer for release-history tables keyed by proposal type, promoter and employer. The
 * lookups forward to a new DispatcherTabelaLiberacoes. IncluirHistoricosLiberacao replaces the
 * whole set in one transaction: it deletes first, inserts each item, then commits, or rolls back
 * and throws a new Exception carrying only the original message.
 */
using System;

using TELVOVIO.Util;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.BPOConsig.DAL;

using TipoHistoricoLiberacao = TELVOVIO.BPOBack.DML.TiposBack.TipoHistoricoLiberacao;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoTabelaLiberacoes
	{
        #region CONSULTAR

        public TabelaLiberacoes ConsultarHistoricoLiberacao(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, string pCodigoHistorico)
        {
            DispatcherTabelaLiberacoes dspDB = new DispatcherTabelaLiberacoes();
            return dspDB.ConsultarHistoricoLiberacao(pTipoProposta, pCodigoPromotora, pCodigoEmpregador, pCodigoHistorico);
        }

        /// <summary>
        /// Same lookup as above, but by history type instead of history code.
        /// </summary>
        public TabelaLiberacoes ConsultarHistoricoLiberacaoPorTipoHistFin(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, TipoHistoricoLiberacao pTipoHistorico)
        {
            DispatcherTabelaLiberacoes dspDB = new DispatcherTabelaLiberacoes();
            return dspDB.ConsultarHistoricoLiberacaoPorTipoHistFin(pTipoProposta, pCodigoPromotora, pCodigoEmpregador, pTipoHistorico);
        }

        public TabelasLiberacoes ConsultarTabelasLiberacoes(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            DispatcherTabelaLiberacoes dspDB = new DispatcherTabelaLiberacoes();
            return dspDB.ConsultarTabelasLiberacoes(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);
        }

        public TabelasLiberacoes ConsultarTabelasLiberacoesEsteira(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador)
        {
            DispatcherTabelaLiberacoes dspDB = new DispatcherTabelaLiberacoes();
            return dspDB.ConsultarTabelasLiberacoesEsteira(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);
        }

        #endregion CONSULTAR

        #region INCLUIR

        /// <summary>
        /// Replaces all histories for the proposal type, promoter and employer. An empty list
        /// leaves none, because the delete still runs.
        /// </summary>
        public void IncluirHistoricosLiberacao(TipoProposta pTipoProposta, int pCodigoPromotora, int pCodigoEmpregador, TabelasLiberacoes pHistoricosLiberacao)
        {
            DispatcherTabelaLiberacoes dspDB = new DispatcherTabelaLiberacoes();

            DispatcherTransacionalJD dspTransacao = new DispatcherTransacionalJD();
            // Registering the dispatcher before BeginTrans puts the delete and inserts in the same
            // transaction.
            dspTransacao.AddDispatcher(dspDB);
            dspTransacao.BeginTrans();

            try
            {
                dspDB.ExcluirTabelaLiberacoes(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);

                foreach (TabelaLiberacoes item in pHistoricosLiberacao)
                {
                    dspDB.IncluirTabelaLiberacoes(pTipoProposta, pCodigoPromotora, pCodigoEmpregador, item.CodigoHistorico, item.TipoHistorico, item.DescricaoHistorico);
                }

                dspTransacao.Commit();
            }
            catch (Exception e)
            {
                // Rollback restores the deleted rows if any insert fails.
                dspTransacao.Rollback();
                throw new Exception("Erro na inclusão dos históricos de liberação: " + e.Message);
            }
        }

        #endregion INCLUIR
    }
}
