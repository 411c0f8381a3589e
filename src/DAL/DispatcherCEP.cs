/*
 * Looks up a postal code (CEP) through a stored procedure and maps the first row it returns into a
 * CEP object, or returns null when no row comes back.
 */
using System;
using System.Data;

using TELVOVIO.Dados;
using TELVOVIO.BPOConsig.DML;

#region DAL
namespace TELVOVIO.BPOConsig.DAL
{
	internal class DispatcherCEP : DispatcherBaseJD
	{
        #region public CEP ConsultarCEP(string pNumeroCEP)
        public CEP ConsultarCEP(string pNumeroCEP)
        {
            object[] pArray = { pNumeroCEP };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CEP_CONSULTAR, ref pArray);

            CEP cep = null;
            // Both counts are checked so that an empty result yields null instead of an index
            // error; if several rows match, only the first is used.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cep = PreencherDataSetCEP(ds.Tables[0].Rows[0]);
            }
            return cep;
        }
        #endregion

        #region private CEP PreencherDataSetCEP(DataRow dr)
        private CEP PreencherDataSetCEP(DataRow dr)
        {
            CEP cep = new CEP();
            // Convert.ToString turns a DBNull value into an empty string, so null database fields
            // become "" rather than null.
            cep.NumeroCEP = Convert.ToString(dr["CENRCEP"]);
            cep.Logradouro = Convert.ToString(dr["CELOGRADOURO"]);
            cep.Cidade = Convert.ToString(dr["CECIDADE"]);
            cep.Bairro = Convert.ToString(dr["CEBAIRRO"]);
            cep.UF = Convert.ToString(dr["CEUF"]);
            cep.TipoLogradouro = Convert.ToString(dr["CETIPOLOG"]);
            cep.Preposicao = Convert.ToString(dr["CEPREPOSICAO"]);
            return cep;
        }
        #endregion

        #region Atributos

        private string PROC_CEP_CONSULTAR = "JD_SP_CEP_CONSULTAR";
        #endregion
	}
}
#endregion
