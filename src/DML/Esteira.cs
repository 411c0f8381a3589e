/*
 * Serializable list type and a record pairing an integer code with a name.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Esteiras : List<Esteira>
    {
        public Esteiras() { }
        public Esteiras(List<Esteira> pList) : base(pList) { }
    }

    [Serializable()]
    public class Esteira
    {
        public int CodigoEsteira { get; set; }
        public string NomeEsteira { get; set; }
        public string CodigoENomeEsteira
        {
            // A null NomeEsteira leaves the text after the dash empty, since string.Format prints
            // null as empty.
            get { return string.Format("{0} - {1}", Convert.ToString(CodigoEsteira), NomeEsteira); }
        }
    }
}
