/*
 * Business layer for financing tables, mostly forwarding each call to a new
 * DispatcherTabelaFinanciamento. IncluirListaTabelaFinanciamento opens a transaction and stores
 * its dispatcher in the dspTransacao field. ExcluirTabelaFinanciamento and
 * IncluirTabelaFinanciamento use that field when it is set, so their work joins the transaction;
 * when it is null they create their own dispatcher. Any call to those two methods on the same
 * instance while the list method is running therefore also goes into its transaction. Methods that
 * never read the field always run on their own dispatcher.
 */
using System;

using TELVOVIO.Util;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DAL;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Holds per-instance state only through dspTransacao; the other methods keep nothing between
    /// calls.
    /// </summary>
    public class BoTabelaFinanciamento
	{
        // Set only while IncluirListaTabelaFinanciamento runs, so its deletion and inserts share
        // one transaction.
        private DispatcherTabelaFinanciamento dspTransacao;

        #region CONSULTAR

        /// <summary>
        /// Lists the tables for a category, promoter and employer.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamento(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarTabelasFinanciamento(pCategoria, pCodigoPromotora, pCodigoEmpregador);
        }

        public string ConsultarDescricaoTabela(int pIDTabela)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarDescricaoTabela(pIDTabela);
        }

        /// <summary>
        /// Overload that filters by state code, year and term instead of category.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamento(string pCodigoPromotora, int pCodigoEmpregador, string pUF, int pAno, int pPrazo)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarTabelasFinanciamento(pCodigoPromotora, pCodigoEmpregador, pUF, pAno, pPrazo);
        }

        /// <summary>
        /// Lists tables by proposal type rather than by category.
        /// </summary>
        public TabelasFinanciamento ConsultarListaTabelasFinanciamento(int pTipoProposta, string pCodigoPromotora, int pCodigoEmpregador)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarListaTabelasFinanciamento(pTipoProposta, pCodigoPromotora, pCodigoEmpregador);
        }

        /// <summary>
        /// Term lookup for consigned tables matching a rate; the overload below matches a table
        /// code instead.
        /// </summary>
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, double pTaxa)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarPrazoTabelasConsignado(pCategoria, pCodigoPromotora, pCodigoEmpregador, pTaxa);
        }

        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, string pCodigoTabela)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarPrazoTabelasConsignado(pCategoria, pCodigoPromotora, pCodigoEmpregador, pCodigoTabela);
        }

        /// <summary>
        /// pCodigoClubeBeneficios is 0 when the caller omits it, and is passed to the dispatcher
        /// unchanged.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamentoConsignado(string pCodigoPromotora, int pCodigoEmpregador, int pTipoDeProposta, int pPrazo, double pTaxa, int pCodigoClubeBeneficios = 0)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarTabelasFinanciamentoConsignado(pCodigoPromotora, pCodigoEmpregador, pTipoDeProposta, pPrazo, pTaxa, pCodigoClubeBeneficios);
        }

        /// <summary>
        /// Looks up a consigned table by its code, together with promoter, employer, proposal type
        /// and term.
        /// </summary>
        public TabelasFinanciamento ConsultarCodigoTabelaFinanciamentoConsignado(string pCodigoTabela, string pCodigoPromotora, int pCodigoEmpregador, int pTipoDeProposta, int pPrazo)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarCodigoTabelaFinanciamentoConsignado(pCodigoTabela, pCodigoPromotora, pCodigoEmpregador, pTipoDeProposta, pPrazo);
        }

        #endregion CONSULTAR

        #region CONSULTAR - INDIVIDUAL

        public TabelaFinanciamento ConsultarTabelaFinanciamento(int pID)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            return dspDB.ConsultarTabelaFinanciamento(pID);
        }

        #endregion CONSULTAR - INDIVIDUAL        

        #region INCLUIR

        /// <summary>
        /// The promoter code arrives as a string and is converted with Convert.ToInt32. For
        /// example, "0123" becomes 123, a null gives 0, and non-numeric text throws
        /// FormatException.
        /// </summary>
        public void ExcluirTabelaFinanciamento(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, string pLoginUsuario)
        {
            DispatcherTabelaFinanciamento dspDB = dspTransacao ?? new DispatcherTabelaFinanciamento();
            dspDB.ExcluirTabelaFinanciamento(pCategoria, Convert.ToInt32(pCodigoPromotora), pCodigoEmpregador, pLoginUsuario);
        }

        /// <summary>
        /// Always uses its own dispatcher, so it never joins the list transaction.
        /// </summary>
        public void ExcluirTabelaFinanciamentoPorID(int pID, string pLoginUsuario)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            dspDB.ExcluirTabelaFinanciamentoPorID(pID, pLoginUsuario);
        }

        /// <summary>
        /// Deletes all tables for the category, promoter and employer, then adds each item. This
        /// runs in one transaction, so a failure partway undoes the deletion and the tables
        /// already added.
        /// </summary>
        public void IncluirListaTabelaFinanciamento(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, string pLoginUsuario, TabelasFinanciamento pListaTabelaFinanciamento)
        {
            // Each call opens a new transaction. The dispatcher is stored in the field before
            // BeginTrans so the nested calls below pick it up through their ?? fallback.
            DispatcherTransacionalJD dspTrans = new DispatcherTransacionalJD();
            dspTransacao = new DispatcherTabelaFinanciamento();
            dspTrans.AddDispatcher(dspTransacao);
            dspTrans.BeginTrans();
            try
            {
                // The delete must run before the inserts; in the other order it could remove the
                // rows just added.
                this.ExcluirTabelaFinanciamento(pCategoria, pCodigoPromotora, pCodigoEmpregador, pLoginUsuario);

                foreach (TabelaFinanciamento tf in pListaTabelaFinanciamento)
                {
                    this.IncluirTabelaFinanciamento(pCategoria, pCodigoPromotora, pCodigoEmpregador, pLoginUsuario, tf);                
                }
                dspTrans.Commit();
            }
            catch
            {
                dspTrans.Rollback();
                // A bare throw rethrows the original exception unchanged after the rollback.
                throw;
            }
            finally
            {
                // Clearing the field in finally, on success or failure, makes later standalone
                // calls create their own dispatcher again.
                dspTransacao = null;
            }
        }

        /// <summary>
        /// Copies the table's fields alongside the category, promoter and employer. The promoter
        /// code is converted the same way as in ExcluirTabelaFinanciamento.
        /// </summary>
        public void IncluirTabelaFinanciamento(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, string pLoginUsuario, TabelaFinanciamento pTabelaFinanciamento)
        {
            DispatcherTabelaFinanciamento dspDB = dspTransacao ?? new DispatcherTabelaFinanciamento();
            dspDB.IncluirTabelaFinanciamento(pTabelaFinanciamento.CodigoProduto, pTabelaFinanciamento.CodigoProdutoExterno, pCategoria, Convert.ToInt32(pCodigoPromotora),
                                             pCodigoEmpregador, pTabelaFinanciamento.CodigoTabela,
                                             pTabelaFinanciamento.NomeTabela, pTabelaFinanciamento.Prazo, pTabelaFinanciamento.Coeficiente,
                                             pTabelaFinanciamento.Taxa, pTabelaFinanciamento.ValorTC, pTabelaFinanciamento.ValorDespesa, pTabelaFinanciamento.Carencia,
                                             pTabelaFinanciamento.PorcentagemComissao, pTabelaFinanciamento.IntegracaoOnline, pTabelaFinanciamento.TipoDeCalculo, pTabelaFinanciamento.TipoFormalizacao,
                                             pTabelaFinanciamento.NumeroCessao, pTabelaFinanciamento.CodigoClubeBeneficios, pTabelaFinanciamento.ExibirTabelaSimulacao, pLoginUsuario);
        }

        /// <summary>
        /// Updates by table id using its own dispatcher, outside any transaction. Category,
        /// promoter and employer are not passed here.
        /// </summary>
        public void AlterarTabelaFinanciamento(int pIdTabela, string pLoginUsuario, TabelaFinanciamento pTabelaFinanciamento)
        {
            DispatcherTabelaFinanciamento dspDB = new DispatcherTabelaFinanciamento();
            dspDB.AlterarTabelaFinanciamento(pIdTabela, pTabelaFinanciamento.CodigoTabela, pTabelaFinanciamento.NomeTabela, 
                                             pTabelaFinanciamento.CodigoProduto, pTabelaFinanciamento.CodigoProdutoExterno, pTabelaFinanciamento.Prazo,
                                             pTabelaFinanciamento.Coeficiente, pTabelaFinanciamento.Taxa, pTabelaFinanciamento.ValorTC, pTabelaFinanciamento.ValorDespesa, pTabelaFinanciamento.Carencia,
                                             pTabelaFinanciamento.PorcentagemComissao, pTabelaFinanciamento.IntegracaoOnline, pTabelaFinanciamento.TipoDeCalculo, pTabelaFinanciamento.TipoFormalizacao,
                                             pTabelaFinanciamento.NumeroCessao, pTabelaFinanciamento.CodigoClubeBeneficios, pTabelaFinanciamento.ExibirTabelaSimulacao, pLoginUsuario);
        }

        #endregion INCLUIR
    }
}
