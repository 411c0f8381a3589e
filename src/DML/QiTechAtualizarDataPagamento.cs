/*
 * Holds DebtKey, disbursement_date and status as plain strings, and nothing here parses or checks
 * the date format.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    public class QiTechAtualizarDataPagamento
    { 
        [DataMember]
        public string DebtKey { get; set; }
        
        [DataMember]
        public string disbursement_date { get; set; }
        
        [DataMember]
        public string status { get; set; }
    }
}
