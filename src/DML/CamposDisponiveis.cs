/*
 * Serializable List of CampoCadCliente; the pList constructor copies element references, so both
 * lists share the same field objects.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class CamposDisponiveis : List<CampoCadCliente>
    {
        #region CONSTRUTOR
        public CamposDisponiveis()
        {
        }
        public CamposDisponiveis(List<CampoCadCliente> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
