/*
 * Stores and reads API tokens per system through two stored procedures: IncluirToken writes one
 * token record, and ConsultarToken turns the first returned row into a DML.APIToken or returns
 * null.
 */
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    public class DispatcherApiToken : DispatcherBaseJD, IDspApiToken
    {
        #region Constantes

        private const string PROC_API_TOKEN_INCLUIR = "JD_SP_API_TOKEN_INCLUIR";
        private const string PROC_API_TOKEN_CONSULTAR = "JD_SP_API_TOKEN_CONSULTAR";
        #endregion

        #region Métodos Publicos

        public void IncluirToken(string pSistema, string pTokenType, int pExpiresIn, string pAccessToken, string pRefreshToken, string pLoginUsuario)
        {
            object[] args;

            // The array is positional, so its order must match the insert procedure's parameters.
            // The registration timestamp is taken here from the local clock with DateTime.Now
            // rather than passed in by the caller.
            args = new object[] { pSistema, pTokenType, pExpiresIn, pAccessToken, pRefreshToken, DateTime.Now, pLoginUsuario };
            AcessoTabelasJD.ExecutarRequisicao(PROC_API_TOKEN_INCLUIR, ref args);
        }
        public DML.APIToken ConsultarToken(string pSistema)
        {
            object[] args;
            DataSet ds;
            DML.APIToken objModelo = null;

            args = new object[] { pSistema };
            ds = AcessoTabelasJD.ObterRegistros(PROC_API_TOKEN_CONSULTAR, ref args);

            // Returns null when no DataSet comes back or its first table is empty, and reads only
            // row 0, so any extra rows are ignored. A DBNull in ATID, ATVALIDADE or ATDTCAD makes
            // its Convert call throw, while DBNull in a text column becomes an empty string.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                objModelo = new DML.APIToken
                {
                    IDToken = Convert.ToInt32(ds.Tables[0].Rows[0]["ATID"]),
                    Sistema = Convert.ToString(ds.Tables[0].Rows[0]["ATSISTEMA"]), 
                    token_type = Convert.ToString(ds.Tables[0].Rows[0]["ATTKTYPE"]), 
                    expires_in = Convert.ToInt32(ds.Tables[0].Rows[0]["ATVALIDADE"]),
                    access_token = Convert.ToString(ds.Tables[0].Rows[0]["ATACCESSTK"]),
                    refresh_token = Convert.ToString(ds.Tables[0].Rows[0]["ATREFRESHTK"]),
                    DataHoraCadastro = Convert.ToDateTime(ds.Tables[0].Rows[0]["ATDTCAD"])
                };
            }
            return objModelo;
        }
        #endregion
    }
}
