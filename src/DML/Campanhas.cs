/*
 * Serializable List of Campanha; the second constructor copies the given list's element references
 * into a new list and throws ArgumentNullException on null.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class Campanhas : List<Campanha>
    {
        #region CONSTRUTOR
        /// <summary>
        /// Construtor
        /// </summary>
        public Campanhas()
        {
        }
        public Campanhas(List<Campanha> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
