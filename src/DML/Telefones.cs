using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Typed list of Telefone, serializable as a whole.
    /// </summary>
    [Serializable()]
    public class Telefones : List<Telefone>
    {
        public Telefones() { }
    }
}
