/*
 * A serializable header record with an ID, a name, a status and a list of
 * DistribuicaoCessaoDetalhes rows. The list is null until assigned, and nothing here keeps each
 * row's IDDistribuicaoCessao equal to the header's.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DistribuicaoCessao
    {
        #region PROPRIEDADES
       
        public Int32 IDDistribuicaoCessao { get; set; }
        public String NomeDistribuicaoCessao { get; set; }
        public TiposConsig.DistribuicaoCessaoStatus Status { get; set; }
        
        public List<DistribuicaoCessaoDetalhes> DistribCessaoDetalhes { get; set; }

        #endregion
    }
}
