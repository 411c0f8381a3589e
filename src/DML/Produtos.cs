/*
 * A List of Produto whose second constructor copies the element references of the given list.
 */
using System;
using System.Collections.Generic;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Produtos : List<Produto>
    {
        public Produtos() { }

        public Produtos(List<Produto> pList) : base(pList) { }
    }
}
