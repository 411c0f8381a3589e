/*
 * Serializable List of ClubeBeneficios, built empty or from an existing list whose element
 * references are copied.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class ClubesBeneficios : List<ClubeBeneficios>
    {
        #region Construtor
        public ClubesBeneficios()
        {
        }
        public ClubesBeneficios(List<ClubeBeneficios> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
