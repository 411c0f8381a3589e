/*
 * Serializable List of Cliente; the pList constructor copies references, so the Cliente objects
 * are shared with the source list, not cloned.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class Clientes : List<Cliente>
    {
        #region CONSTRUTOR
        /// <summary>
        /// Construtor
        /// </summary>
        public Clientes()
        {
        }
        public Clientes(List<Cliente> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
