/*
 * Groups four string fields for an account: digit, branch, number and institution code. As
 * strings, they keep the exact text given, including any leading zeros.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaAdditionalDataIssuerAccount
    {
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }
}
