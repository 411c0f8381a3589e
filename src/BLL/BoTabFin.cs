/*
 * Business layer for financing tables (TabFin), where almost every method creates a fresh
 * DispatcherTabFin and forwards its arguments to the method of the same name.
 * IncluirTabelaFinanciamento and AtualizarListaPromotoras group several dispatcher calls into one
 * DispatcherTransacionalJD transaction. Each runs a delete followed by one insert per item, then
 * commits. On any failure they roll back and throw a new Exception that carries the original
 * message text but not the original exception. The class also satisfies IExtrairDadosCSV by
 * returning the dispatcher's DataSet.
 */
using System;
using System.Collections.Generic;

using TELVOVIO.Util;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.BPOConsig.DAL;

using TELVOVIO.BPOPadrao.Interfaces;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// The IExtrairDadosCSV contract is met through GetDataSetToCSV at the end of the class.
    /// </summary>
    public class BoTabFin : IExtrairDadosCSV
    {
        #region CONSULTAR

            /// <summary>
            /// Lookups by numeric ID or by table code, each going through its own dispatcher.
            /// </summary>
            public TabFin ConsultarTabelaFinanciamento_ID(int pIDTabela)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.ConsultarTabelaFinanciamento_ID(pIDTabela);
            }

            public TabFin ConsultarTabelaFinanciamento_Codigo(string pCodigoTabela)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.ConsultarTabelaFinanciamento_Codigo(pCodigoTabela);
            }

        #endregion CONSULTAR

        #region INCLUIR

            /// <summary>
            /// Inserts the table row first, because the id it returns is needed to replace the
            /// table's rates and products. All three steps share one transaction.
            /// </summary>
            public void IncluirTabelaFinanciamento(int pIDTabOriginal, string pCodigoTabela, string pNomeTabela, string pObservacao, int pCodigoEmpregador,
                                                   TipoCalculoOperacao pTipoCalculo, string pNumeroCessao, bool pExibirTelaSimulacao, int pIDRebates, int pIDDistribuicaoCessao,
                                                   List<TabFinTaxas> pTaxas, List<TabFinProduto> pProdutos,
                                                   string pLoginUsuario)
            {
                    // The dispatcher is registered with the transaction before BeginTrans, so
                    // every call made on dspDB below runs inside it.
                    DispatcherTransacionalJD dspTransacao = new DispatcherTransacionalJD();
                    DispatcherTabFin dspDB = new DispatcherTabFin();

                    dspTransacao.AddDispatcher(dspDB);
                    dspTransacao.BeginTrans();

                    try
                {
                    int idTabela = dspDB.IncluirTabelaFinanciamento(pIDTabOriginal, pCodigoTabela, pNomeTabela, pObservacao, pCodigoEmpregador,
                                                                      pTipoCalculo, pNumeroCessao, pExibirTelaSimulacao, pIDRebates, pIDDistribuicaoCessao, pLoginUsuario);


                    //Taxas
                    dspDB.ExcluirTabelaFinanciamentoTaxas(idTabela);

                    // One rate row per item, each with its term range, rate, commission percentage
                    // and cession percentage. An empty list leaves the table without rates, since
                    // the delete above already ran.
                    foreach (TabFinTaxas tab in pTaxas)
                    {
                        dspDB.IncluirTabelaFinanciamentoTaxas(idTabela, tab.PrazoINI, tab.PrazoFIM, tab.Taxa, tab.PorcentagemComissao, tab.PorcentagemCessao);
                    }


                    //Produto
                    dspDB.ExcluirTabelaFinanciamentoProduto(idTabela);

                    // Product rows are replaced the same way: one insert per item after the
                    // delete.
                    foreach (TabFinProduto tab in pProdutos)
                    {
                        dspDB.IncluirTabelaFinanciamentoProduto(idTabela, tab.TipoProposta, tab.CodigoProduto, tab.TipoFormalizacao);
                    }

                    dspTransacao.Commit();
                }
                catch (Exception e)
                {
                    // Rollback also undoes the table row inserted at the start, so a failed rate
                    // or product insert leaves nothing behind.
                    dspTransacao.Rollback();
                    throw new Exception("Erro na inclusão da Tabela de Financiamento: " + e.Message);
                }
            }

        #endregion INCLUIR

        #region ALTERAR
        
            /// <summary>
            /// Changes only the status, recording the user login and observation with it.
            /// </summary>
            public void AlterarStatusTabelaFinanciamento(int pIDTabela, TipoSituacao pStatus, string pLoginUsuario, string pObservacao)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                dspDB.AlterarStatusTabelaFinanciamento(pIDTabela, pStatus, pLoginUsuario, pObservacao);
            }

        #endregion ALTERAR

        #region LISTAR

            /// <summary>
            /// Paged listing filtered by code, name, employer and status, starting at pStartRow and
            /// returning up to pMaxRows. It pairs with the count method below, which takes the same
            /// filters.
            /// </summary>
            public TabsFin ConsultarTabFin_ListaPaginada(string pCodigoTabela, string pNomeTabela, int pCodigoEmpregador,
                                                         TipoSituacao pStatus, int pStartRow, int pMaxRows)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.ConsultarTabFin_ListaPaginada(pCodigoTabela, pNomeTabela, pCodigoEmpregador,
                                                           pStatus, pStartRow, pMaxRows);
            }

            /// <summary>
            /// Total row count for the same filters, used to size the pages of the listing above.
            /// </summary>
            public int ConsultarTabFin_QtdListaPaginada(string pCodigoTabela, string pNomeTabela, int pCodigoEmpregador,
                                                        TipoSituacao pStatus)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.ConsultarTabFin_QtdListaPaginada(pCodigoTabela, pNomeTabela, pCodigoEmpregador,
                                                              pStatus);
            }
        
            public List<TabFinPromotoras> ConsultarTabelaFinanciamentoPromotoras(string pTipoConsulta, int pCodigo)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.ConsultarTabelaFinanciamentoPromotoras(pTipoConsulta, pCodigo);
            }

            /// <summary>
            /// Replaces the table's promoter links in one transaction: it runs the dispatcher's
            /// promoter deletion for the table, then one insert per item.
            /// </summary>
            public void AtualizarListaPromotoras(int pIDTabela, List<TabFinPromotoras> pPromotoras)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();

                DispatcherTransacionalJD dspTransacao = new DispatcherTransacionalJD();
                dspTransacao.AddDispatcher(dspDB);
                dspTransacao.BeginTrans();

                try
                {
                    dspDB.ExcluirTabelaFinanciamentoPromotoras(pIDTabela, 0);                    

                    foreach (TabFinPromotoras item in pPromotoras)
                    {
                        dspDB.IncluirTabelaFinanciamentoPromotora(pIDTabela, item.CodigoPromotora);
                    }

                    dspTransacao.Commit();
                }
                catch (Exception e)
                {
                    dspTransacao.Rollback();
                    throw new Exception("Erro na atualização das Promotoras: " + e.Message);
                }
            }

            /// <summary>
            /// Synchronisation is done entirely by the dispatcher, recording the user login.
            /// </summary>
            public void SincronizarTabelaFinanciamento(int pIDTabela, string pLoginUsuario)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                dspDB.SincronizarTabelaFinanciamento(pIDTabela, pLoginUsuario);
            }

        #endregion LISTAR

        #region MT_TabelaFinanciamento

            public TabsFin ConsultarListaTabsFin()
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.ConsultarListaTabsFin();
            }

        #endregion MT_TabelaFinanciamento

        #region IExtrairDadosCSV 

            /// <summary>
            /// The CSV data is a DataSet built by the dispatcher for the given user login.
            /// </summary>
            public System.Data.DataSet GetDataSetToCSV(string pLoginUsuario)
            {
                DispatcherTabFin dspDB = new DispatcherTabFin();
                return dspDB.GetDataSetToCSV(pLoginUsuario);
            }

        #endregion IExtrairDadosCSV
    }
}
