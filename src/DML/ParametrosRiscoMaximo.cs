/*
 * Serializable plain data holder with one int and one double property.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class ParametrosRiscoMaximo
    {
        public int IdadeMaxima { get; set; }
        public double ValorMaximoOperacao { get; set; }
    }
}
