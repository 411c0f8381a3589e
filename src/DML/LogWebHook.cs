/*
 * Record of one webhook request: request ID, proposal number, endpoint, request time and raw body.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class LogWebHook
    {
        public int IDRequisicao { get; set; }
        public int NumeroProposta { get; set; }
        public string EndPoint { get; set; }
        public DateTime DataRequisicao { get; set; }
        public string Body { get; set; }
    }
}
