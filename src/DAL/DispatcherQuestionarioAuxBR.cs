/*
 * Saves and reads a proposal's seven yes/no questionnaire answers through three stored procedures.
 * Each bool is written as "S" or "N" and read back by comparing the stored value with "S".
 * Including and altering send the same positional array, so its order must match both procedures'
 * parameter lists. A lookup returns null when no row comes back.
 */
using TELVOVIO.BPOBack;
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Dados;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    class DispatcherQuestionarioAuxBR : DispatcherBaseJD
    {
        #region Nomes de Procedures

        const string PROC_QUESTIONARIO_INCLUIR = "JD_SP_PROPOSTA_QUESTIONARIO_INCLUIR";
        const string PROC_QUESTIONARIO_CONSULTAR = "JD_SP_PROPOSTA_QUESTIONARIO_CONSULTAR";
        const string PROC_QUESTIONARIO_ALTERAR = "JD_SP_PROPOSTA_QUESTIONARIO_ALTERAR";

        #endregion

        #region Métodos Publicos

        /// <summary>
        /// Inclui a instancia
        /// </summary>
        public void IncluirQuestionario(QuestionarioAuxBR pQuestionario, string pLoginUsuario)
        {
            // Values are positional: proposal number, answers 1 to 7, login, then the current
            // time. Reordering them would shift values into the wrong procedure parameters. For
            // example, Resposta3 = true is sent as "S" in the fourth slot.
            object[] pCampos = new object[] { pQuestionario.NumeroProposta
                , pQuestionario.Resposta1 ? "S" : "N"
                , pQuestionario.Resposta2 ? "S" : "N"
                , pQuestionario.Resposta3 ? "S" : "N"
                , pQuestionario.Resposta4 ? "S" : "N"
                , pQuestionario.Resposta5 ? "S" : "N"
                , pQuestionario.Resposta6 ? "S" : "N"
                , pQuestionario.Resposta7 ? "S" : "N"
                , pLoginUsuario
                , DateTime.Now
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_QUESTIONARIO_INCLUIR, ref pCampos);
        }

        /// <summary>
        /// Altera a instancia
        /// </summary>
        public void AlterarQuestionario(QuestionarioAuxBR pQuestionario, string pLoginUsuario)
        {
            // The layout is the same as in IncluirQuestionario, so a new question has to be added
            // to both arrays at the same position.
            object[] pCampos = new object[] { pQuestionario.NumeroProposta
                , pQuestionario.Resposta1 ? "S" : "N"
                , pQuestionario.Resposta2 ? "S" : "N"
                , pQuestionario.Resposta3 ? "S" : "N"
                , pQuestionario.Resposta4 ? "S" : "N"
                , pQuestionario.Resposta5 ? "S" : "N"
                , pQuestionario.Resposta6 ? "S" : "N"
                , pQuestionario.Resposta7 ? "S" : "N"
                , pLoginUsuario
                , DateTime.Now
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_QUESTIONARIO_ALTERAR, ref pCampos);
        }

        /// <summary>
        /// Consulta o questionario referente a proposta informada
        /// </summary>
        public QuestionarioAuxBR ConsultarQuestionario(int pNumeroProposta)
        {
            // This stays null when the procedure returns no rows, so callers must handle a
            // proposal that has no questionnaire.
            QuestionarioAuxBR retorno = null;

            object[] pValores = { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_QUESTIONARIO_CONSULTAR, ref pValores);
            // This expects the DataSet to hold at least one table. If several rows come back, only
            // the first is used.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                retorno = new QuestionarioAuxBR();
                retorno.NumeroProposta = Convert.ToInt32(dr["PQNRPROP"]);
                // Any value other than exactly "S" reads as false. That includes "s", an empty
                // string and a database null, since Convert.ToString turns DBNull into an empty
                // string.
                retorno.Resposta1 = Convert.ToString(dr["PQRESP1"]) == "S";
                retorno.Resposta2 = Convert.ToString(dr["PQRESP2"]) == "S";
                retorno.Resposta3 = Convert.ToString(dr["PQRESP3"]) == "S";
                retorno.Resposta4 = Convert.ToString(dr["PQRESP4"]) == "S";
                retorno.Resposta5 = Convert.ToString(dr["PQRESP5"]) == "S";
                retorno.Resposta6 = Convert.ToString(dr["PQRESP6"]) == "S";
                retorno.Resposta7 = Convert.ToString(dr["PQRESP7"]) == "S";
            }

            return retorno;
        }

        #endregion
    }
}
