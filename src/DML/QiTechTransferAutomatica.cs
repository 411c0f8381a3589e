/*
 * Describes an automatic transfer setup made of a rule name, its rule_configuration, a transfer
 * key and a schedule string. The configuration holds a balance_for_payment figure and the
 * destination bank account.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechAutomaticTransfer
    {
        [DataMember()]
        public string rule { get; set; }
        [DataMember()]
        public QiTechAutomaticTransferRule rule_configuration { get; set; }
        [DataMember()]
        public string automatic_transfer_key { get; set; }
        /// <summary>
        /// transfer_cronstring is kept as raw text, and nothing here parses or validates the
        /// schedule.
        /// </summary>
        [DataMember()]
        public string transfer_cronstring { get; set; }
    }

    [DataContract()]
    public class QiTechAutomaticTransferRule
    {
        [DataMember()]
        public double balance_for_payment { get; set; }
        [DataMember()]
        public QiTechAutomaticTransferRuleDestination destination { get; set; }
    }

    [DataContract()]
    public class QiTechAutomaticTransferRuleDestination
    {
        /// <summary>
        /// Destination bank fields are strings, which preserves any leading zeros in the branch,
        /// account, digit and institution code.
        /// </summary>
        [DataMember()]
        public string account_branch { get; set; }
        [DataMember()]
        public string document_number { get; set; }
        [DataMember()]
        public string account_number { get; set; }
        [DataMember()]
        public string account_digit { get; set; }
        [DataMember()]
        public string name { get; set; }
        [DataMember()]
        public string financial_institution_code_number { get; set; }
    }
}
