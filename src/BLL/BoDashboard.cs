using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Business object for the proposal dashboard. It holds no state, so each call builds a new
    /// dispatcher.
    /// </summary>
    public class BoDashboard
    {
        /// <summary>
        /// Método responsável por obter as informações para o gráfico de dashdoard das propostas.
        /// </summary>
        /// <param name="pLoginUsuario">login do usuário logado</param>
        /// <param name="pDataReferencia">Data de referência</param>
        /// <returns>Retorna o dashboard correspondente</returns>
        public DashBoard ObterDashBoard(string pLoginUsuario, DateTime pDataReferencia)
        {
            // The dashboard is scoped to the logged-in user's login and the reference date. Both
            // are passed through unchanged.
            DispatcherDashboard dsp = new DispatcherDashboard();
            return dsp.ObterDashBoard(pLoginUsuario, pDataReferencia);
        }

    }
}
