/*
 * Pairs a CPF string with a double rate value; no logic.
 */
using System;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    public class MaximaCPFRefin
    {
        public String CPF { get; set; }
        public Double TaxaRefin { get; set; }
    }
}
