/*
 * Builds a payload made of a key, a disbursement_date string and a list of destination accounts.
 * Each account carries branch, digit, number, type, document, institution code, ispb and holder
 * name as strings, plus a double percentage_receivable.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechReapresentarTED
    {
        [DataMember]
        public string key { get; set; }
        [DataMember]
        public string disbursement_date { get; set; }
        /// <summary>
        /// A null list is written as null, not as an empty array, and nothing here checks that the
        /// percentage_receivable values add up to any total.
        /// </summary>
        [DataMember]
        public List<QiTechReapresentarTEDAccount> disbursement_bank_accounts { get; set; }
    }

    [DataContract]
    public class QiTechReapresentarTEDAccount
    {
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string account_type { get; set; }
        [DataMember]
        public string document_number { get; set; }
        /// <summary>
        /// Spelled financial_institutions_code_number, unlike financial_institution_code_number in
        /// the other account classes. Since the property name is the wire key, the two spellings
        /// are different fields.
        /// </summary>
        [DataMember]
        public string financial_institutions_code_number { get; set; }
        [DataMember]
        public string ispb { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public double percentage_receivable { get; set; }
    }
}
