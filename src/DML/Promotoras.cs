/*
 * A List of Promotora. PlanoConsulta starts each plan with an empty instance of it.
 */
using System;
using System.Collections.Generic;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Promotoras : List<Promotora>
    {
        public Promotoras() { }

        public Promotoras(List<Promotora> pList) : base(pList) { }
    }
}
