/*
 * Serializable container of nested types for a balance result. SaldosFGTS wraps one Saldo, which
 * holds a CPF, dates, a count and a list of Periodo entries. Dates and amounts are plain strings,
 * so callers must parse them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class BPOFGTS
    {

        [Serializable()]
        public class SaldosFGTS
        {
            public BPOFGTS.Saldo Saldo { get; set; }
        }

        [Serializable()]
        public class Saldo
        {
            public String CPF { get; set; }
            public String DataSaldo { get; set; }
            public bool ExisteSaldoDesconsiderado { get; set; }
            public int QtdPedidos { get; set; }
            /// <summary>
            /// Typed as List&lt;Periodo&gt; rather than Periodos, and null until assigned.
            /// </summary>
            public List<BPOFGTS.Periodo> Periodos { get; set; }
        }

        [Serializable()]
        public class Periodo
        {
            public String DataRepasse { get; set; }
            public String Valor { get; set; }
            public String ValorReal { get; set; }
        }

        [Serializable()]
        public class Periodos : List<BPOFGTS.Periodo>
        {
            public Periodos() : base() { }

            /// <summary>
            /// Builds a new list from the elements of pList; a null pList throws
            /// ArgumentNullException.
            /// </summary>
            public Periodos(List<BPOFGTS.Periodo> pList)
                : base(pList)
            { }
        }
    }
}
