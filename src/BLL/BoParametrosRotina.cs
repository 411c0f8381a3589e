using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Business entry point; each call creates a new dispatcher, so no state is kept between calls.
    /// </summary>
    public class BoParametrosRotina
    {
        #region Responsabilidades
        #region Listar
        /// <summary>
        /// Listar todos os parametros para rotina.
        /// </summary>
        /// <param name="pNomeRotina">Rotina a ter os parametros listados.</param>
        public List<IParametroRotina> ListarParametrosRotina(string pNomeRotina)
        {
            // Returns the interface-typed list; use ConsultarParametrosRotina when the concrete
            // ParametrosRotina collection is needed.
            return new DispatcherParametrosRotina().ListarParametrosRotina(pNomeRotina);
        }

        /// <summary>
        /// Listar todos os parametros para rotina.
        /// </summary>
        /// <param name="pNomeRotina">Rotina a ter os parametros listados.</param>
        public ParametrosRotina ConsultarParametrosRotina(string pNomeRotina)
        {
            var lDispParametrosRotina = new DispatcherParametrosRotina();
            return lDispParametrosRotina.ConsultarParametrosRotina(pNomeRotina);
        }
        #endregion Listar
        #region Atualizar
        /// <summary>
        /// Atualizar um parametro.
        /// </summary>
        /// <param name="pNomeRotina">Rotina.</param>
        /// <param name="pNomeParametro">Parametro.</param>
        /// <param name="pConteudo">Valor.</param>
        public void AtualizarParametroRotina(string pNomeRotina, string pNomeParametro, string pConteudo)
        {
            // No validation happens here: null or empty names and values reach the update
            // procedure unchanged, and one parameter is changed per call.
            var lDispParametrosRotina = new DispatcherParametrosRotina();
            lDispParametrosRotina.AtualizarParametroRotina(pNomeRotina, pNomeParametro, pConteudo);
        }
        #endregion Atualizar
        #endregion Responsabilidades
    }
}
