/*
 * Manages cession distributions through stored procedures called with positional object arrays. A
 * distribution is a header with a name and status, plus detail rows that each hold recurrence
 * days, a cession number and a rebate ID. Reads map DC- and DD-prefixed columns. The single lookup
 * folds its rows into one header with its details, while the list returns headers only. The insert
 * and the rebate/cession lookup read their results from the trailing slots of the array passed by
 * ref. Status values cross the boundary through ToDefaultValue and GetEnumValueFromDefaultValue.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos;
using TELVOVIO.Util.Tipos;
using System;
using System.Collections.Generic;
using System.Data;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherDistribuicaoCessao : DispatcherBaseJD
    {
        // :: CONSTANTES ::

        #region "CONSTANTES"
        private const string PROC_DISTRIB_CESSAO_CONSULTAR = "JD_SP_DISTRIB_CESSAO_CONSULTAR";
        private const string PROC_DISTRIB_CESSAO_EXISTETABFINVINCULADA = "JD_SP_DISTRIB_CESSAO_EXISTETABFINVINCULADA";
        private const string PROC_DISTRIB_CESSAO_LISTA = "JD_SP_DISTRIB_CESSAO_LISTA";
        private const string PROC_DISTRIB_CESSAO_ATUALIZAR_NOME = "JD_SP_DISTRIB_CESSAO_ATUALIZAR_NOME";
        private const string PROC_DISTRIB_CESSAO_ATUALIZAR_STATUS = "JD_SP_DISTRIB_CESSAO_ATUALIZAR_STATUS";
        private const string PROC_DISTRIB_CESSAO_INCLUIR = "JD_SP_DISTRIB_CESSAO_INCLUIR";
        private const string PROC_DISTRIB_CESSAO_DETALHES_EXCLUIR = "JD_SP_DISTRIB_CESSAO_DETALHES_EXCLUIR";
        private const string PROC_DISTRIB_CESSAO_DETALHES_INCLUIR = "JD_SP_DISTRIB_CESSAO_DETALHES_INCLUIR_V2";
        private const string PROC_DISTRIB_CESSAO_RETORNA_REB_CESS_POR_DIAS_RECORR = "JD_SP_DISTRIB_CESSAO_RETORNA_REB_CESS_POR_DIAS_RECORR_V2";

        #endregion




        // :: FUNÇŐES PŰBLICAS ::

        #region "FUNÇŐES PŰBLICAS"

        /// <summary>
        /// Consultar uma distribuicao de cessao
        /// </summary>
        /// <param name="pIDDistribuicaoCessao"></param>
        /// <returns></returns>
        public DistribuicaoCessao ConsultarDistribuicaoCessao(int pIDDistribuicaoCessao)
        {
            object[] oParam = new object[] {
                pIDDistribuicaoCessao
            };

            // The header fields are read from the first row only, and every row contributes one
            // detail.
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_DISTRIB_CESSAO_CONSULTAR, ref oParam);
            DistribuicaoCessao dc = null;

            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                // Row 0 creates the header and its empty detail list. With no rows, dc is never
                // created and null is returned.
                if (i == 0)
                {
                    dc = new DistribuicaoCessao();
                    dc.IDDistribuicaoCessao = Convert.ToInt32(ds.Tables[0].Rows[0]["DCIDDISTCESS"]);
                    dc.NomeDistribuicaoCessao = Convert.ToString(ds.Tables[0].Rows[0]["DCNOMEDIST"]);
                    dc.Status = Convert.ToString(ds.Tables[0].Rows[i]["DCSTATUS"]).GetEnumValueFromDefaultValue<DistribuicaoCessaoStatus>();

                    dc.DistribCessaoDetalhes = new List<DistribuicaoCessaoDetalhes>();
                }

                // Every row, including the first, adds one detail. For example, three rows give
                // one header holding three details, each keeping its own DDNRSEQ.
                dc.DistribCessaoDetalhes.Add(new DistribuicaoCessaoDetalhes
                {
                    IDDistribuicaoCessao = Convert.ToInt32(ds.Tables[0].Rows[i]["DCIDDISTCESS"]),
                    NumeroSequencial = Convert.ToInt32(ds.Tables[0].Rows[i]["DDNRSEQ"]),
                    DiasRecorrencia = Convert.ToInt32(ds.Tables[0].Rows[i]["DDQTDEDIAS"]),
                    NumeroCessao = Convert.ToString(ds.Tables[0].Rows[i]["DDNRCESS"]),
                    IDRebate = Convert.ToInt32(ds.Tables[0].Rows[i]["DDIDREB"])
                });
            }

            return dc;
        }

        public DistribuicaoCessaoLista ConsultarDistribuicaoCessao_Lista(int pIDDistribuicaoCessao, string pNomeDistribuicaoCessao,
            DistribuicaoCessaoStatus pStatus)
        {
            // Returns an empty list, not null, when nothing matches.
            DistribuicaoCessaoLista lDistribuicaoCessaoDetalhes = new DistribuicaoCessaoLista();

            // Filters are sent by position, with the status converted by ToDefaultValue rather
            // than sent as the enum.
            object[] oParam = new object[] {
                pIDDistribuicaoCessao,
                pNomeDistribuicaoCessao,
                pStatus.ToDefaultValue()
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_DISTRIB_CESSAO_LISTA, ref oParam);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // List entries carry only ID, name and status, and DistribCessaoDetalhes is left
                // unset, so ConsultarDistribuicaoCessao is the way to load details.
                lDistribuicaoCessaoDetalhes.Add(new DistribuicaoCessao
                {
                    IDDistribuicaoCessao = Convert.ToInt32(dr["DCIDDISTCESS"]),
                    NomeDistribuicaoCessao = Convert.ToString(dr["DCNOMEDIST"]),
                    Status = Convert.ToString(dr["DCSTATUS"]).GetEnumValueFromDefaultValue<DistribuicaoCessaoStatus>()
                });
            }

            return lDistribuicaoCessaoDetalhes;
        }




        /// <summary>
        /// Incluir uma distribuicao de cessao
        /// </summary>
        /// <param name="pNomeDistribuicaoCessao"></param>
        public int IncluirDistribuicaoCessao(string pNomeDistribuicaoCessao)
        {
            // The trailing 0 reserves the slot that is read back as the returned ID.
            object[] oParam = new object[] {
                pNomeDistribuicaoCessao,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DISTRIB_CESSAO_INCLUIR, ref oParam);

            // With a two-element array, Length - 1 is index 1. Whatever that slot holds after the
            // call is converted to int, and Convert.ToInt32 gives 0 for null.
            return Convert.ToInt32(oParam[oParam.Length - 1]);
        }




        /// <summary>
        /// Alterar o nome de uma distribuićăo de cessăo
        /// </summary>
        /// <param name="pIDDistribuicaoCessao"></param>
        /// <param name="pNomeDistribuicaoCessao"></param>
        public void AtualizarNomeDistribuicaoCessao(int pIDDistribuicaoCessao, string pNomeDistribuicaoCessao)
        {
            object[] oParam = new object[] {
                pIDDistribuicaoCessao,
                pNomeDistribuicaoCessao
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DISTRIB_CESSAO_ATUALIZAR_NOME, ref oParam);
        }




        /// <summary>
        /// Alterar o status de uma distribuićăo de cessăo
        /// </summary>
        /// <param name="pIDDistribuicaoCessao"></param>
        /// <param name="pStatus"></param>
        public void AtualizarStatusDistribuicaoCessao(int pIDDistribuicaoCessao, DistribuicaoCessaoStatus pStatus)
        {
            // The status is converted with ToDefaultValue, the same way as in the list filter.
            object[] oParam = new object[] {
                pIDDistribuicaoCessao,
                pStatus.ToDefaultValue()
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DISTRIB_CESSAO_ATUALIZAR_STATUS, ref oParam);
        }




        /// <summary>
        /// Excluir uma distribuicao de cessao detalhes
        /// </summary>
        /// <param name="pIDDistribuicaoCessao"></param>
        public void ExcluirDistribuicaoCessaoDetalhes(int pIDDistribuicaoCessao, string pUsuario)
        {
            // Besides the distribution ID, the user and the current local time are sent, so each
            // call carries a fresh timestamp.
            object[] oParam = new object[] {
                pIDDistribuicaoCessao,
                pUsuario,
                DateTime.Now
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DISTRIB_CESSAO_DETALHES_EXCLUIR, ref oParam);
        }




        /// <summary>
        /// Incluir uma distribuicao de cessao detalhes
        /// </summary>
        /// <param name="pIDDistribuicaoCessao"></param>
        /// <param name="pDistribuicaoCessaoDetalhes"></param>
        public void AtualizarDistribuicaoCessao(int pIDDistribuicaoCessao, DistribuicaoCessaoDetalhes pDistribuicaoCessaoDetalhes)
        {
            // Runs the detail insert procedure, adding one detail to the given distribution. The
            // distribution ID comes from the first argument, not from the detail object, and
            // NumeroSequencial is not sent.
            object[] oParam = new object[] {
                pIDDistribuicaoCessao,
                pDistribuicaoCessaoDetalhes.DiasRecorrencia,
                pDistribuicaoCessaoDetalhes.NumeroCessao,
                pDistribuicaoCessaoDetalhes.IDRebate
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DISTRIB_CESSAO_DETALHES_INCLUIR, ref oParam);
        }




        /// <summary>
        /// Extrair Rebate e Cessão de uma distribuiçăo de cessăo pela quantidade de dias de recorrencia
        /// </summary>
        /// <param name="pCPF">CPF da pessoa para obter os históricos</param>
        /// <param name="pCodEmpr">Código do empregador</param>
        /// <param name="pIDDistribCess">Código da Distribuiçăo de Cessăo</param>
        /// <param name="pNrCessao">Referęncia do número da cessăo no Backoffice Padrăo</param>
        /// <param name="pIDRebate">Referęncia do ID do rebate no Backoffice Padrăo</param>
        public void RetornarRebateECessaoPorDiasRecorrencia(string pCPF, int pCodEmpr, int pIDDistribCess, ref string pNrCessao, ref int pIDRebate)
        {
            // The two trailing zeros reserve the slots read back after the call: index 3 as the
            // cession number and index 4 as the rebate ID.
            object[] oParam = new object[] {
                pCPF,
                pCodEmpr,
                pIDDistribCess,
                0, 0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DISTRIB_CESSAO_RETORNA_REB_CESS_POR_DIAS_RECORR, ref oParam);

            // Length - 2 and Length - 1 are indices 3 and 4 of the five-element array.
            // Convert.ToString turns a null slot into an empty string, and Convert.ToInt32 turns
            // it into 0.
            pNrCessao = Convert.ToString(oParam[oParam.Length - 2]);
            pIDRebate = Convert.ToInt32(oParam[oParam.Length - 1]);
        }

        #endregion
    }
}
