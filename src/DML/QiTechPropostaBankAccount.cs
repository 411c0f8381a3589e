/*
 * Describes a bank account as eight string fields, from holder name and bank_code to
 * document_number and transfer_method. Any member left unset stays null and is still written,
 * since EmitDefaultValue stays true.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaBankAccount
    {
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string bank_code { get; set; }
        [DataMember]
        public string account_type { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string branch_number { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string document_number { get; set; }
        [DataMember]
        public string transfer_method { get; set; }
    }
}
