/*
 * Holiday record with a date and a description, and a serializable list of them; no lookup or
 * comparison logic is defined here.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Feriados : List<Feriado>
    {
        public Feriados() { }
        public Feriados(List<Feriado> pList) : base(pList) { }
    }

    [Serializable()]
    public class Feriado
    {
        public DateTime DataFeriado { get; set; }
        public string DescricaoFeriado { get; set; }
    }
}
