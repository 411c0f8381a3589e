/*
 * Builds the dashboard summary for a user login and reference date from one stored procedure,
 * which has to return at least two result tables. The first table fills PropostasCadastradas with
 * a count and a financed amount per proposal status. The second fills PropostasCadastradas2 with a
 * count and a percentage per status. Each list sets only its own figure, so Percentual stays unset
 * in the first and Valor in the second.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherDashboard : DispatcherBaseJD
    {
        // :: CONSTANTES ::

        #region "CONSTANTES"

        private const string PROC_DASHBOARD = "JD_SP_DASHBOARD_V1";

        #endregion

        // :: FUNÇŐES PŰBLICAS ::

        #region "FUNÇŐES PŰBLICAS"
        /// <summary>
        /// Retornar o objeto e lista de dados do dashboard
        /// </summary>
        /// <param name="pLoginUsuario"></param>
        /// <param name="pDataReferencia"></param>
        /// <returns></returns>
        public DashBoard ObterDashBoard(string pLoginUsuario, DateTime pDataReferencia)
        {
            object[] oParam = new object[] {
                pLoginUsuario,
                pDataReferencia
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_DASHBOARD, ref oParam);

            DashBoard objDashboard = new DashBoard();
            // Both lists are created before filling, so a table with no rows gives an empty list
            // instead of null.
            objDashboard.PropostasCadastradas = new List<DashBoard_PropostasCadastradas>();
            objDashboard.PropostasCadastradas2 = new List<DashBoard_PropostasCadastradas>();
            

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // SITPROP is a status code string: ConverterTipoSituacaoProposta turns it into the
                // enum, and ConverterDescricaoTipoSituacaoProposta turns that into the text stored
                // in SituacaoProposta.
                objDashboard.PropostasCadastradas.Add(new DashBoard_PropostasCadastradas
                {
                    SituacaoProposta = ConverterDescricaoTipoSituacaoProposta( ConverterTipoSituacaoProposta(Convert.ToString(dr["SITPROP"]))),
                    Quantidade = Convert.ToInt32(dr["QTDPROP"]),
                    Valor = Convert.ToDouble(dr["VLRFIN"])
                });
            }

            // Indexing Tables[1] throws when the procedure returns only one table.
            foreach (DataRow dr in ds.Tables[1].Rows)
            {
                objDashboard.PropostasCadastradas2.Add(new DashBoard_PropostasCadastradas
                {
                    SituacaoProposta = ConverterDescricaoTipoSituacaoProposta(ConverterTipoSituacaoProposta(Convert.ToString(dr["SITPROP"]))),
                    Quantidade = Convert.ToInt32(dr["QTDPROP"]),
                    Percentual = Convert.ToDouble(dr["PERCENTUAL"])
                });
            }

            return objDashboard;
        }
        #endregion
    }
}
