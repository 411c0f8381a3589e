/*
 * Reads and writes insurer records through stored procedures. Each public method packs its
 * arguments into an object array and passes it to AcessoTabelasJD. Query results are read from the
 * first result table and mapped into Seguradora objects by one of two row mappers. The full
 * mapper, used by the single and full-list lookups, copies policy and bank-account columns; the
 * grid mapper, used by the paged list, copies only five identifying columns. The two single-record
 * lookups run the same procedure but answer a miss differently: one returns a blank Seguradora,
 * the other null.
 */
using TELVOVIO.BPOConsig.DML;
using System;
using System.Web;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherSeguradora : DispatcherBaseJD
    {
        #region Declarações de constantes referente nome Procedures

        private const string PROC_SEGURADORA_CONSULTA = @"JD_SP_SEGURADORA_CONSULTAR_V1";
        private const string PROC_SEGURADORA_LISTA = @"JD_SP_SEGURADORA_LISTA_V1";
        private const string PROC_SEGURADORA_LISTA_PAGINADA = @"JD_SP_SEGURADORA_LISTA_PAGINADA_V1";
        private const string PROC_SEGURADORA_EXCLUIR = @"JD_SP_SEGURADORA_EXCLUIR_V1";
        private const string PROC_SEGURADORA_ALTERAR = @"JD_SP_SEGURADORA_ALTERAR_V2";
        private const string PROC_SEGURADORA_INCLUIR = @"JD_SP_SEGURADORA_INCLUIR_V2";
        #endregion
          
        #region Métodos de consulta da tabela de Seguradora

        /// <summary>
        /// With no matching row this returns a new, empty Seguradora rather than null, so a null
        /// check cannot detect a miss. It also reads Tables[0] without first checking that a table
        /// came back, unlike ConsultarSeguradoraCod.
        /// </summary>
        public Seguradora ConsultarSeguradora(int pCodigoSeguradora)
        {
            object[] objvalues = new object[] { pCodigoSeguradora };
            DataSet dsSegu = AcessoTabelasJD.ObterRegistros(PROC_SEGURADORA_CONSULTA, ref objvalues);

            Seguradora oSeguradora = new Seguradora();
            if (dsSegu.Tables[0].Rows.Count > 0)
            {
                oSeguradora = PreencherDataSetSeguradora(dsSegu.Tables[0].Rows[0]);
            }

            return oSeguradora;
        }

        /// <summary>
        /// Builds one Seguradora per row with the full mapper; zero rows give an empty collection,
        /// not null.
        /// </summary>
        public Seguradoras ConsultarListaSeguradora()
        {
            object[] objvalues = new object[] { };
            DataSet dsSegu = AcessoTabelasJD.ObterRegistros(PROC_SEGURADORA_LISTA, ref objvalues);

            Seguradoras oSeguradoras = new Seguradoras();
            foreach (DataRow dr in dsSegu.Tables[0].Rows)
            {
                oSeguradoras.Add(PreencherDataSetSeguradora(dr));
            }

            return oSeguradoras;
        }

        /// <summary>
        /// Text columns go through Convert.ToString, which turns DBNull into an empty string.
        /// SGCODSEG goes through Convert.ToInt32, which throws on DBNull, so the code column must
        /// be present and non-null.
        /// </summary>
        private Seguradora PreencherDataSetSeguradora(DataRow dr)
        {
            return new Seguradora
            {
                CodigoSeguradora = Convert.ToInt32(dr["SGCODSEG"]),
                NomeSeguradora = Convert.ToString(dr["SGNOMESEG"]),
                CNPJ = Convert.ToString(dr["SGCNPJ"]),
                NumeroApolice = Convert.ToString(dr["SGNRAPOLICE"]),
                NomeProduto = Convert.ToString(dr["SGPRODUTO"]),
                Estipulante = Convert.ToString(dr["SGESTIPULANTE"]),
                Securitizador = Convert.ToString(dr["SGSECURITIZADOR"]),

                NumeroBanco = Convert.ToString(dr["SGNRBCO"]),
                NumeroAgencia = Convert.ToString(dr["SGNRAGE"]),
                NumeroConta = Convert.ToString(dr["SGNRCC"]),
                NumeroContaDV = Convert.ToString(dr["SGNRCCDV"]),
                CNPJContaBancaria = Convert.ToString(dr["SGNRCNPJCC"]),
                NomeContaBancaria = Convert.ToString(dr["SGNOMECC"])

            };
        }
        #endregion
        #region Métodos de consulta da tabela de Seguradora para gridView paginado
        /// <param name="pStartRow">de onde inicio a consulta passar sempre 1.</param>
        /// <param name="pMaxRows">qtd de linhas a serem retornadas.</param>
        public Seguradoras ConsultarSeguradora_ListaPaginada(int pStartRow, int pMaxRows)
        {
            // Stays null unless the first table has at least one row, so an empty page returns
            // null instead of an empty collection and callers must check for it.
            Seguradoras oSeguradoras = null;
            // Only the start row and page size vary; the first and last values are fixed. The
            // array carries no names, so its order must stay in step with the procedure's
            // parameter list.
            object[] objvalues = new object[] { "N", pStartRow, pMaxRows, 0 };
            DataSet dsSegu = AcessoTabelasJD.ObterRegistros(PROC_SEGURADORA_LISTA_PAGINADA, ref objvalues);

            if (dsSegu.Tables.Count > 0)
                if (dsSegu.Tables[0].Rows.Count > 0)
                {
                    oSeguradoras = new Seguradoras();

                    foreach (DataRow dr in dsSegu.Tables[0].Rows)
                    {
                        oSeguradoras.Add(PreencherDataSetSeguradoraGrd(dr));
                    }
                }

            return oSeguradoras;
        }
        /// <summary>
        /// Fills only code, name, CNPJ, policy number and product. Estipulante, Securitizador and
        /// the bank fields keep whatever Seguradora's constructor gives them, so reload an item
        /// from the paged list through ConsultarSeguradoraCod before passing it to
        /// AlterarSeguradora.
        /// </summary>
        private Seguradora PreencherDataSetSeguradoraGrd(DataRow dr)
        {
            return new Seguradora
            {
                CodigoSeguradora = Convert.ToInt32(dr["SGCODSEG"]),
                NomeSeguradora = Convert.ToString(dr["SGNOMESEG"]),
                CNPJ = Convert.ToString(dr["SGCNPJ"]),
                NumeroApolice = Convert.ToString(dr["SGNRAPOLICE"]),
                NomeProduto = Convert.ToString(dr["SGPRODUTO"])

            };
        }
        #endregion
        #region Excluir, Incluir, Alterar Seguradora
        /// <summary>
        /// Sends only the insurer code and returns nothing to the caller.
        /// </summary>
        public void ExcluirSeguradora(int indexCodSeg)
        {
            object[] objvalues = new object[] { indexCodSeg };

            AcessoTabelasJD.ExecutarRequisicao(PROC_SEGURADORA_EXCLUIR, ref objvalues);
        }
        public void AlterarSeguradora(Seguradora seguradora)
        {
            // Thirteen values led by CodigoSeguradora, followed by the same twelve fields, in the
            // same order, that IncluirSeguradora sends.
            object[] objvalues = new object[] { seguradora.CodigoSeguradora, seguradora.NomeSeguradora, seguradora.CNPJ, seguradora.NumeroApolice
                                               ,seguradora.NomeProduto, seguradora.Estipulante, seguradora.Securitizador
                                               ,seguradora.NumeroBanco, seguradora.NumeroAgencia, seguradora.NumeroConta
                                               ,seguradora.NumeroContaDV,seguradora.CNPJContaBancaria,seguradora.NomeContaBancaria};

            AcessoTabelasJD.ExecutarRequisicao(PROC_SEGURADORA_ALTERAR, ref objvalues);
        }
        public void IncluirSeguradora(Seguradora seguradora)
        {
            // Same twelve fields as AlterarSeguradora without the leading code, so
            // CodigoSeguradora on the passed object is not sent.
            object[] objvalues = new object[] {  seguradora.NomeSeguradora,seguradora.CNPJ, seguradora.NumeroApolice 
                                               ,seguradora.NomeProduto, seguradora.Estipulante, seguradora.Securitizador
                                               ,seguradora.NumeroBanco, seguradora.NumeroAgencia, seguradora.NumeroConta
                                               ,seguradora.NumeroContaDV,seguradora.CNPJContaBancaria,seguradora.NomeContaBancaria};

            AcessoTabelasJD.ExecutarRequisicao(PROC_SEGURADORA_INCLUIR, ref objvalues);
        }
        #endregion

        #region Consulta Seguradora por Cod seguradora
        /// <summary>
        /// Same procedure and full mapper as ConsultarSeguradora, but it checks that a table exists
        /// and returns null when there is no table or no row.
        /// </summary>
        public Seguradora ConsultarSeguradoraCod(int pCodigoSeguradora)
        {
            Seguradora oSeguradora = null;

            object[] objvalues = new object[] { pCodigoSeguradora };
            DataSet dsSegu = AcessoTabelasJD.ObterRegistros(PROC_SEGURADORA_CONSULTA, ref objvalues);

            if (dsSegu.Tables.Count > 0)
                if (dsSegu.Tables[0].Rows.Count > 0)
                    oSeguradora = PreencherDataSetSeguradora(dsSegu.Tables[0].Rows[0]);

            return oSeguradora;
        }

        #endregion
    }
}
