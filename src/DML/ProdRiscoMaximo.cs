/*
 * Holds one product's age ceiling and maximum operation value, keyed by CodigoProduto.
 */
using System;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class ProdRiscoMaximo
    {
        public int CodigoProduto { get; set; }
        public int IdadeMaxima { get; set; }
        public double ValorMaximoOperacao { get; set; }
    }
}
