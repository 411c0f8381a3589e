/*
 * A List of Proposta with a default constructor and a constructor that copies element references
 * from a given list.
 */
using System.Collections.Generic;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    public class Propostas : List<Proposta>
    {
        public Propostas() { }

        public Propostas(List<Proposta> pList) : base(pList) { }
    }
}
