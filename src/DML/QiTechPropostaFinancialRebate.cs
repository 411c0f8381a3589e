/*
 * Describes a rebate as a double amount, the strings fee_type and amount_type, and a nested bank
 * account. QiTechPropostaFinancialRebateBankAccount repeats six fields of
 * QiTechPropostaBankAccount but has no account_type or transfer_method. The two therefore produce
 * different payloads and cannot be swapped freely.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaFinancialRebate
    {
        [DataMember]
        public double amount { get; set; }
        [DataMember]
        public string fee_type { get; set; }
        [DataMember]
        public string amount_type { get; set; }
        [DataMember]
        public QiTechPropostaFinancialRebateBankAccount rebate_bank_account { get; set; }
    }

    [DataContract]
    public class QiTechPropostaFinancialRebateBankAccount
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string bank_code { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string branch_number { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string document_number { get; set; }
    }
}
