/*
 * Serializable List of DistribuicaoCessao; the pList constructor copies the references into a new,
 * independent list object.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DistribuicaoCessaoLista : List<DistribuicaoCessao>
    {
        #region CONSTRUTOR
        public DistribuicaoCessaoLista()
        {
        }
        public DistribuicaoCessaoLista(List<DistribuicaoCessao> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
