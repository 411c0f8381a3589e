/*
 * Reads and updates a routine's parameters through stored procedures called via AcessoTabelasJD.
 * ListarParametrosRotina runs the consult procedure with the routine name and maps each row of the
 * first result table to a ParametroRotina. ConsultarParametrosRotina wraps that same list in a
 * ParametrosRotina collection. AtualizarParametroRotina sends routine, parameter and value to the
 * update procedure.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using System;
using System.Collections.Generic;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    class DispatcherParametrosRotina : DispatcherBaseJD
    {
        #region Constantes

        private const string PROC_PARAMETROS_ROTINA_CONSULTAR = "JD_SP_EMPR_PARAMETROS_ROTINA_CONSULTAR";
        private const string PROC_PARAMETROS_ROTINA_ATUALIZAR = "JD_SP_EMPR_PARAMETROS_ROTINA_ATUALIZAR_V2";
        #endregion

        #region Resposabilidades
        #region Listar
        /// <summary>
        /// Listar todos os parametros para rotina.
        /// </summary>
        /// <param name="pNomeRotina">Rotina a ter os parametros listados.</param>
        public List<IParametroRotina> ListarParametrosRotina(string pNomeRotina)
        {
            // Parameters are passed by position, so the array order is the order the procedure
            // receives them.
            object[] lParams = { pNomeRotina };
            var lDataSet = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_ROTINA_CONSULTAR, ref lParams);

            var lLista = new List<IParametroRotina>();

            // Only the first result table is read; no rows give an empty list. Convert.ToString
            // turns a DBNull column into an empty string, while a DBNull PRNRSEQ makes
            // Convert.ToInt32 throw.
            foreach (DataRow lLinha in lDataSet.Tables[0].Rows)
            {
                lLista.Add(new ParametroRotina()
                {
                    NomeRotina = Convert.ToString(lLinha["PRNOMEROT"]),
                    NumeroSequencial = Convert.ToInt32(lLinha["PRNRSEQ"]),
                    NomeParametro = Convert.ToString(lLinha["PRPARAMETRO"]),
                    DescricaoParametro = Convert.ToString(lLinha["PRDSCCAMPO"]),
                    Conteudo = Convert.ToString(lLinha["PRVALOR"]),
                });
            }

            return lLista;
        }

        public ParametrosRotina ConsultarParametrosRotina(string pNomeRotina)
        {
            // Every element built above is a ParametroRotina, so the casting constructor of
            // ParametrosRotina accepts the list.
            return new ParametrosRotina(ListarParametrosRotina(pNomeRotina));
        }
        #endregion Listar
        #region Atualizar
        /// <summary>
        /// Atualizar um parametro da rotina.
        /// </summary>
        /// <param name="pNomeRotina">Rotina a ter o parametro atualizado.</param>
        /// <param name="pNomeParametro">Parametro a ser atualizado.</param>
        /// <param name="pConteudo">Valor.</param>
        public void AtualizarParametroRotina(string pNomeRotina, string pNomeParametro, string pConteudo)
        {
            // Order is routine, then parameter name, then new value.
            object[] lParams = { pNomeRotina, pNomeParametro, pConteudo };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_ROTINA_ATUALIZAR, ref lParams);
        }
        #endregion Atualizar
        #endregion Resposabilidades
    }
}
