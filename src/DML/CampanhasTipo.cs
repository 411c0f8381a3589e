/*
 * Serializable List of CampanhaTipo with two constructors: one builds an empty list, the other a
 * new list holding references copied from pList.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class CampanhasTipo : List<CampanhaTipo>
    {
        #region CONSTRUTOR
        /// <summary>
        /// Construtor
        /// </summary>
        public CampanhasTipo()
        {
        }
        public CampanhasTipo(List<CampanhaTipo> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
