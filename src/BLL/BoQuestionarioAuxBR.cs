/*
 * Pass-through business layer for the questionnaire tied to a proposal: insert, change, and fetch
 * by proposal number. Each call builds a new parameterless DispatcherQuestionarioAuxBR, so no
 * environment name is used and no state is kept between calls.
 */
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DAL;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoQuestionarioAuxBR
    {
        /// <summary>
        /// The login is forwarded with the questionnaire on both insert and change.
        /// </summary>
        public void IncluirQuestionario(QuestionarioAuxBR pQuestionario, string pLoginUsuario)
        {
            DispatcherQuestionarioAuxBR ds = new DispatcherQuestionarioAuxBR();
            ds.IncluirQuestionario(pQuestionario, pLoginUsuario);
        }

        public void AlterarQuestionario(QuestionarioAuxBR pQuestionario, string pLoginUsuario)
        {
            DispatcherQuestionarioAuxBR ds = new DispatcherQuestionarioAuxBR();
            ds.AlterarQuestionario(pQuestionario, pLoginUsuario);
        }

        public QuestionarioAuxBR ConsultarQuestionario(int pNumeroProposta)
        {
            DispatcherQuestionarioAuxBR ds = new DispatcherQuestionarioAuxBR();
            return ds.ConsultarQuestionario(pNumeroProposta);
        }
    }
}
