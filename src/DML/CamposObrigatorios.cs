/*
 * Serializable List of CampoObrigatorio, built empty or from pList; the element references are
 * copied, and a null pList throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class CamposObrigatorios : List<CampoObrigatorio>
    {
        #region CONSTRUTOR
        public CamposObrigatorios()
        {
        }
        public CamposObrigatorios(List<CampoObrigatorio> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
