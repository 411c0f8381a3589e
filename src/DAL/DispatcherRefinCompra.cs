/*
 * Stores and reads two per-employer settings through stored procedures, using the same
 * positional-array calls to AcessoTabelasJD as the other dispatchers. The first is a list of
 * financed-value ranges with minimum change amounts and percentages. The second is a list of other
 * employers linked for refinancing queries. Each setting has an include, a delete-by-employer and
 * a query procedure. Unlike the employer dispatcher, the queries here return an empty list rather
 * than null when no rows come back.
 */
using TELVOVIO.Util;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherRefinCompra : DispatcherBaseJD
    {
        private const string PROC_EMPR_REFIN_COMPRA_INCLUIR = "JD_SP_EMPREGADOR_REFINCOMPRA_INCLUIR";
        private const string PROC_EMPR_REFIN_COMPRA_EXCLUIR = "JD_SP_EMPREGADOR_REFINCOMPRA_EXCLUIR";
        private const string PROC_EMPR_REFIN_COMPRA_CONSULTAR = "JD_SP_EMPREGADOR_REFINCOMPRA_CONSULTAR";

        private const string PROC_EMPR_REFIN_CONSULTA_INCLUIR = "JD_SP_EMPREGADOR_REFIN_CONSULTA_INCLUIR";
        private const string PROC_EMPR_REFIN_CONSULTA_EXCLUIR = "JD_SP_EMPREGADOR_REFIN_CONSULTA_EXCLUIR";
        private const string PROC_EMPR_REFIN_CONSULTA_CONSULTAR = "JD_SP_EMPREGADOR_REFIN_CONSULTA_CONSULTAR";

        #region EmprRefinCompra

        public void IncluirEmprRefinCompra(int pCodigoEmpregador, double pVlrFinanciadoIni, double pVlrFinanciadoFim, double pVlrTrocoMin, double pPercTrocoMin)
        {
            // One call stores one range. The start and end financed values and the minimum change
            // value and percentage are passed in that order.
            object[] lParams = { pCodigoEmpregador, pVlrFinanciadoIni, pVlrFinanciadoFim, pVlrTrocoMin, pPercTrocoMin };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPR_REFIN_COMPRA_INCLUIR, ref lParams);
        }

        public void ExcluirEmprRefinCompra(int pCodigoEmpregador)
        {
            // Only the employer code is passed, so no single range can be targeted here.
            object[] lParams = { pCodigoEmpregador };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPR_REFIN_COMPRA_EXCLUIR, ref lParams);
        }

        public DML.EmpregadorRefinCompraLista ConsultarEmprRefinCompra(int pCodigoEmpregador)
        {
            object[] lParams = { pCodigoEmpregador };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPR_REFIN_COMPRA_CONSULTAR, ref lParams);
            // The list is created before the loop, so an employer with no ranges yields an empty
            // list. Tables[0] is still assumed to exist.
            DML.EmpregadorRefinCompraLista lLista = new DML.EmpregadorRefinCompraLista();
            foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
            {
                lLista.Add(PreencherDataSetEmprRefinCompra(dr));
            }
            return lLista;
        }

        /// <summary>
        /// Public, with no DBNull checks, so every one of the five RC columns must hold a
        /// convertible value.
        /// </summary>
        public DML.EmpregadorRefinCompra PreencherDataSetEmprRefinCompra(DataRow dr)
        {
            DML.EmpregadorRefinCompra lEmpregadorRefinCompra = new DML.EmpregadorRefinCompra() {
                CodigoEmpregador = System.Convert.ToInt32(dr["RCCODEMPR"]),
                ValorFinanciadoInicial = Convert.ToDouble(dr["RCVLRFININI"]),
                ValorFinanciadoFinal = Convert.ToDouble(dr["RCVLRFINFIM"]),
                ValorTrocoMinimo = Convert.ToDouble(dr["RCVLRTROCOMIN"]),
                PercentualTrocoMinimo = Convert.ToDouble(dr["RCPERCTROCOMIN"])
            };

            return lEmpregadorRefinCompra;
        }

        #endregion EmprRefinCompra

        #region EmprRefinConsulta

        public void IncluirEmpregadoresRefinConsulta(int pCodigoEmpregador, int pCodigoEmpregadorRefinConsulta)
        {
            // Each call links one further employer code to pCodigoEmpregador; several links need
            // several calls.
            object[] lParams = { pCodigoEmpregador, pCodigoEmpregadorRefinConsulta };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPR_REFIN_CONSULTA_INCLUIR, ref lParams);
        }

        public void ExcluirEmpregadoresRefinConsulta(int pCodigoEmpregador)
        {
            object[] lParams = { pCodigoEmpregador };
            AcessoTabelasJD.ExecutarRequisicao(PROC_EMPR_REFIN_CONSULTA_EXCLUIR, ref lParams);
        }

        public DML.Empregadores ConsultarEmpregadoresRefinConsulta(int pCodigoEmpregador)
        {
            object[] lParams = { pCodigoEmpregador };
            DataSet lDsRetorno = AcessoTabelasJD.ObterRegistros(PROC_EMPR_REFIN_CONSULTA_CONSULTAR, ref lParams);

            // As with ConsultarEmprRefinCompra, an employer with no links yields an empty list,
            // not null.
            DML.Empregadores lListaEmpregadores = new DML.Empregadores();
            foreach (DataRow dr in lDsRetorno.Tables[0].Rows)
            {
                // Only Codigo, NomeEmpregador and LayoutConsig are filled. Codigo is the raw
                // RRCODEMPRCONSULTA string, without the Caracter.StrZ step that
                // DispatcherEmpregador.PreencherDataSetEmpregador applies.
                lListaEmpregadores.Add(new DML.Empregador() {
                    Codigo = Convert.ToString(dr["RRCODEMPRCONSULTA"]),
                    NomeEmpregador = Convert.ToString(dr["EMNOMEEMP"]),
                    LayoutConsig = DML.TiposConsig.ConverterLayoutConsignacao(Convert.ToString(dr["EMLAYOUT"]))
                });
            }
            return lListaEmpregadores;
        }

        #endregion EmprRefinConsulta
    }
}
