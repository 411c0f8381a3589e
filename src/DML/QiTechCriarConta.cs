/*
 * Defines the data contracts for an account-creation payload in two shapes, QiTechCriarConta and
 * QiTechCriarContaClubeBeneficios. Both carry is_operation_account and an account_owner object.
 * The second also nests an automatic transfer configuration, which nests a rule configuration,
 * which in turn nests a destination account. No DataMember sets Name, so each wire field name is
 * the snake_case property name exactly, and renaming a property changes the payload.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechCriarConta
    {
        [DataMember]
        public bool is_operation_account { get; set; }
        [DataMember]
        public QiTechCriarContaOwner account_owner { get; set; }
    }


    [DataContract]
    public class QiTechCriarContaClubeBeneficios
    {
        [DataMember]
        public bool is_operation_account { get; set; }
        [DataMember]
        public QiTechCriarContaOwnerClubeBeneficios account_owner { get; set; }
        [DataMember]
        public QiTechConfigTransferAutomatica automatic_transfer_config { get; set; }
    }
    [DataContract]
    public class QiTechConfigTransferAutomatica
    {
        [DataMember]
        public string transfer_cronstring { get; set; }
        [DataMember]
        public string rule { get; set; }
        [DataMember]
        public QiTechTransferAutomaticaRuleConfig rule_configuration { get; set; }
    }
    [DataContract]
    public class QiTechTransferAutomaticaRuleConfig
    {
        [DataMember]
        public QiTechRuleConfigDestination destination { get; set; }
        /// <summary>
        /// Plain int, so a value never set is sent as 0 instead of being left out, and nothing here
        /// restricts its range.
        /// </summary>
        [DataMember]
        public int balance_for_payment { get; set; }
    }
    [DataContract]
    public class QiTechRuleConfigDestination
    {
        [DataMember]
        public string account_type { get; set; }
        [DataMember]
        public string account_branch { get; set; }
        [DataMember]
        public string account_number { get; set; }
        [DataMember]
        public string account_digit { get; set; }
        [DataMember]
        public string document_number { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string financial_institution_code_number { get; set; }
    }
}
