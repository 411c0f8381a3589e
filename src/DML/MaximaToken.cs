/*
 * Serializable token identifier with its validity DateTime; no checks.
 */
using System;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class MaximaToken
    {
        public string IDToken { get; set; }

        public DateTime DataDeValidade { get; set; }

    }
}
