/*
 * Passes parameter reads and writes from the business layer to DAL.DispatcherParametros. Each
 * method builds a new dispatcher and returns or forwards its result unchanged, with no caching or
 * checks.
 */
using System.Collections.Generic;
using TELVOVIO.BPOBack.DML;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoParametros
    {
        public DML.Parametros ConsultarParametros()
        {
            DAL.DispatcherParametros wDispatcher = new DAL.DispatcherParametros();

            return wDispatcher.ConsultarParametros();
        }

        public DML.Parametros ConsultarParametrosGerais()
        {
            DAL.DispatcherParametros wDispatcher = new DAL.DispatcherParametros();

            return wDispatcher.ConsultarParametrosGerais();
        }

        /// <summary>
        /// General risk parameters are written as a list of ParametroRiscoMaximo, while
        /// ConsultarParametrosGerais reads them back inside a single Parametros object.
        /// </summary>
        public void AtualizarParametrosGerais(List<DML.ParametroRiscoMaximo> pParametros)
        {
            DAL.DispatcherParametros wDispatcher = new DAL.DispatcherParametros();

            wDispatcher.AtualizarParametrosGerais(pParametros);
        }

        public void AtualizarParametrosTI(DML.Parametros pParametros)
        {
            DAL.DispatcherParametros wDispatcher = new DAL.DispatcherParametros();

            wDispatcher.AtualizarParametrosTI(pParametros);
        }

        /// <summary>
        /// Log settings travel as (string, int) pairs in both directions, so the list returned by
        /// ConsultarParametrosLog has the same shape this method accepts.
        /// </summary>
        public void AtualizarParametrosLog(List<Tuple<string, int>> pParametrosLog)
        {
            var wDispatcher = new DAL.DispatcherParametros();

            wDispatcher.AtualizarParametrosLog(pParametrosLog);
        }

        public List<Tuple<string, int>> ConsultarParametrosLog()
        {
            var wDispatcher = new DAL.DispatcherParametros();

            return wDispatcher.ConsultarParametrosLog();
        }
    }
}
