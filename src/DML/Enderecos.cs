/*
 * Serializable list of Endereco items; the second constructor copies the given list's elements.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Enderecos : List<Endereco>
    {
        public Enderecos() { }
        public Enderecos(List<Endereco> pList) : base(pList) { }
    }
}
