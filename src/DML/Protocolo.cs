/*
 * Serializable holder of a protocol number, an integer status and message text.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Protocolo
    {
        public int NumeroProtocolo { get; set; }
        public int StatusProtocolo { get; set; }
        public String Mensagem { get; set; }
    }
}
