/*
 * A List of Profissao. Its copying constructor shares the elements with its source list.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Profissoes : List<Profissao>
    {
        public Profissoes() { }

        public Profissoes(List<Profissao> pList) : base(pList) { }
    }
}
