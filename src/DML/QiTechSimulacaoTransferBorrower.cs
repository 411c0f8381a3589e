/*
 * Transfer simulation borrower that holds only a person type string.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoTransferBorrower
    {
        [DataMember()]
        public string person_type { get; set; }
    }
}
