/*
 * One detail row, linked to its header by IDDistribuicaoCessao and ordered by NumeroSequencial;
 * NumeroCessao is text while IDRebate is numeric.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DistribuicaoCessaoDetalhes
    {
        public Int32 IDDistribuicaoCessao { get; set; }
        public Int32 NumeroSequencial { get; set; }
        public Int32 DiasRecorrencia { get; set; }
        public String NumeroCessao { get; set; }
        public Int32 IDRebate { get; set; }
    }
}
