/*
 * Forwards profession-list and generic record queries to a new DispatcherUtil on each call.
 */
using System.Data;

using TELVOVIO.Util;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.BPOConsig.DAL;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoUtil
	{
        #region CONSULTAR

        public Profissoes ObterListaDeProfissao(NaturezaOcupacao pNaturezaOcupacao)
        {
            DispatcherUtil dspDB = new DispatcherUtil();
            return dspDB.ObterListaDeProfissao(pNaturezaOcupacao);
        }

        /// <summary>
        /// Passes the key and SQL text to the dispatcher unchanged; the DataSet is whatever it
        /// returns.
        /// </summary>
        public DataSet ObterRegistros(string pChave, string pSQL)
        {
            DispatcherUtil dspDB = new DispatcherUtil();
            return dspDB.ObterRegistros(pChave, pSQL);
        }

        #endregion CONSULTAR
    }
}
