/*
 * Reads and writes benefit-club records through stored procedures. Each public method packs its
 * arguments into a positional object array and hands it to AcessoTabelasJD. The two read methods
 * map the same fourteen CB-prefixed columns of the first result table into ClubeBeneficios
 * objects, so a column rename must be applied in both. The insert and update send fields in a
 * fixed order that has to match each procedure's parameter list. The back-office integration
 * returns the procedure's DataSet to the caller as it comes.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos;
using TELVOVIO.Util.Tipos;
using System;
using System.Data;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherClubeBeneficios : DispatcherBaseJD
    {
        // :: CONSTANTES ::

        #region "CONSTANTES"

        private const string PROC_CLUBE_BENEFICIOS_CONSULTAR = "JD_SP_CLUBE_BENEFICIOS_CONSULTAR_V9";
        /// <summary>
        /// Each constant is the exact procedure name sent to the database, and the arrays below are
        /// built in the parameter order that procedure takes, so changing a name means checking
        /// both its parameters and its result columns.
        /// </summary>
        private const string PROC_CLUBE_BENEFICIOS_CONSULTAR_LISTA = "JD_SP_CLUBE_BENEFICIOS_CONSULTAR_LISTA_V9";
        private const string PROC_CLUBE_BENEFICIOS_ALTERAR = "JD_SP_CLUBE_BENEFICIOS_ALTERAR_V8";
        private const string PROC_CLUBE_BENEFICIOS_INCLUIR = "JD_SP_CLUBE_BENEFICIOS_INCLUIR_V8";
        private const string PROC_CLUBE_BENEFICIOS_INTEGRACAO_BACKOFFICE = "JD_SP_CLUBE_BENEFICIOS_INTEGRACAO_BACKOFFICE_V2";

        #endregion
        // :: FUNÇŐES PŰBLICAS ::

        #region "FUNÇŐES PŰBLICAS"

        public ClubeBeneficios ConsultarClubeBeneficios(int pCodigo)
        {
            // Single positional argument: the club code to look up.
            object[] oParam = new object[] { pCodigo };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CLUBE_BENEFICIOS_CONSULTAR, ref oParam);

            ClubeBeneficios cb = null;

            // With no rows the method returns null, so callers must check for it. When several
            // rows come back, each pass replaces cb and the last row's values are returned.
            if (ds.Tables[0].Rows.Count > 0)
            {
                cb = new ClubeBeneficios();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    cb = new ClubeBeneficios
                    {
                        Codigo = Convert.ToInt32(dr["CBCOD"]),
                        Nome = Convert.ToString(dr["CBNOME"]),
                        CodigoProduto = Convert.ToInt32(dr["CBCODPRODUTO"]),
                        Vigencia = Convert.ToString(dr["CBVIGENCIA"]),
                        Renovacao = Convert.ToString(dr["CBRENOVACAO"]),
                        TempoCarenciaCancelamento = Convert.ToInt32(dr["CBTEMPOCARENCIACANCELAMENTO"]),
                        CodigoUsuario = Convert.ToInt32(dr["CBUSUCAD"]),
                        DataCadastro = Convert.ToDateTime(dr["CBDTCAD"]),
                        Valor = Convert.ToDouble(dr["CBVALOR"]),
                        TempoCarenciaAlteracao = Convert.ToInt32(dr["CBTEMPOCARENCIAALTERACAO"]),
                        CodigoHistoricoFinanceiro = Convert.ToInt32(dr["CBCODHISTORICOFINANCEIRO"]),
                        CodigoTabelaFinanciamento = Convert.ToString(dr["CBCODTABELAFINANCIAMENTO"]),
                        Apolice = Convert.ToString(dr["CBAPOLICE"]),
                        TipoClubeBeneficios = ConverterTipoClubeBeneficios(Convert.ToInt32(dr["CBTPCLUBE"]))
                    };
                }
            }

            return cb;
        }





        public ClubesBeneficios ConsultarListaClubesBeneficios(
            int pCodigo,
            string pNome,
            int pCodigoProduto,
            TipoClubeBeneficios ptipoClubeBeneficios
        )
        {
            // Filters are sent by position, and the club type goes through ToDefaultValue instead
            // of being sent as the enum itself.
            object[] oParam = new object[] {
                pCodigo,
                pNome,
                pCodigoProduto,
                ptipoClubeBeneficios.ToDefaultValue()
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CLUBE_BENEFICIOS_CONSULTAR_LISTA, ref oParam);

            // An empty result yields an empty collection rather than null, unlike
            // ConsultarClubeBeneficios.
            ClubesBeneficios c = new ClubesBeneficios();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Same column mapping as the single lookup, so both blocks have to be kept in
                    // step when a column changes.
                    c.Add(new ClubeBeneficios
                    {
                        Codigo = Convert.ToInt32(dr["CBCOD"]),
                        Nome = Convert.ToString(dr["CBNOME"]),
                        CodigoProduto = Convert.ToInt32(dr["CBCODPRODUTO"]),
                        Vigencia = Convert.ToString(dr["CBVIGENCIA"]),
                        Renovacao = Convert.ToString(dr["CBRENOVACAO"]),
                        TempoCarenciaCancelamento = Convert.ToInt32(dr["CBTEMPOCARENCIACANCELAMENTO"]),
                        CodigoUsuario = Convert.ToInt32(dr["CBUSUCAD"]),
                        DataCadastro = Convert.ToDateTime(dr["CBDTCAD"]),
                        Valor = Convert.ToDouble(dr["CBVALOR"]),
                        TempoCarenciaAlteracao = Convert.ToInt32(dr["CBTEMPOCARENCIAALTERACAO"]),
                        CodigoHistoricoFinanceiro = Convert.ToInt32(dr["CBCODHISTORICOFINANCEIRO"]),
                        CodigoTabelaFinanciamento = Convert.ToString(dr["CBCODTABELAFINANCIAMENTO"]),
                        Apolice = Convert.ToString(dr["CBAPOLICE"]),
                        TipoClubeBeneficios = ConverterTipoClubeBeneficios(Convert.ToInt32(dr["CBTPCLUBE"]))
                    });
                }
            }

            return c;
        }





        public void AlterarClubeBeneficio(ClubeBeneficios pClubeBeneficios)
        {
            // Codigo goes first to identify the row. CodigoUsuario and DataCadastro are not part
            // of this array, so the update never sends them. The element order must follow the
            // update procedure's parameters.
            object[] oParam = new object[] {
                pClubeBeneficios.Codigo,
                pClubeBeneficios.Nome,
                pClubeBeneficios.CodigoProduto,
                pClubeBeneficios.Vigencia,
                pClubeBeneficios.Renovacao,
                pClubeBeneficios.TempoCarenciaCancelamento,
                pClubeBeneficios.Valor,
                pClubeBeneficios.TempoCarenciaAlteracao,
                pClubeBeneficios.CodigoHistoricoFinanceiro,
                pClubeBeneficios.CodigoTabelaFinanciamento,
                pClubeBeneficios.Apolice,
                pClubeBeneficios.TipoClubeBeneficios
            };

            // Nothing is read back from oParam after this call.
            AcessoTabelasJD.ExecutarRequisicao(PROC_CLUBE_BENEFICIOS_ALTERAR, ref oParam);
        }




        public void IncluirClubeBeneficios(ClubeBeneficios pClubeBeneficios)
        {
            // The insert sends no Codigo, unlike the update, but it does send the registering user
            // and DataCadastro taken from the object, so the caller has to fill both before
            // calling.
            object[] oParam = new object[] {
                pClubeBeneficios.Nome,
                pClubeBeneficios.CodigoProduto,
                pClubeBeneficios.Vigencia,
                pClubeBeneficios.Renovacao,
                pClubeBeneficios.TempoCarenciaCancelamento,
                pClubeBeneficios.CodigoUsuario,
                pClubeBeneficios.DataCadastro,
                pClubeBeneficios.Valor,
                pClubeBeneficios.TempoCarenciaAlteracao,
                pClubeBeneficios.CodigoHistoricoFinanceiro,
                pClubeBeneficios.CodigoTabelaFinanciamento,
                pClubeBeneficios.Apolice,
                pClubeBeneficios.TipoClubeBeneficios
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CLUBE_BENEFICIOS_INCLUIR, ref oParam);
        }






        public DataSet IntegrarBeneficiariosClubeNoBackOffice(int pNumeroProposta, int pCodigoUsuario)
        {
            // DateTime.Now is this process's local clock at the moment the array is built, sent
            // third after the proposal number and the user code.
            object[] oParam = new object[] { pNumeroProposta, pCodigoUsuario, DateTime.Now };

            // The DataSet goes straight to the caller, which must know which tables and columns
            // the integration procedure returns.
            return AcessoTabelasJD.ObterRegistros(PROC_CLUBE_BENEFICIOS_INTEGRACAO_BACKOFFICE, ref oParam);
        }

        #endregion
    }
}
