/*
 * Defines the serializable request body for creating a proposal: QiTechProposta nests the
 * borrower, financial terms, collateral list and disbursement account, and QiTechPropostaFinancial
 * holds the loan terms. Each DataMember has no Name, so it is serialized under its own snake_case
 * property name, and renaming a property changes the wire field. EmitDefaultValue stays true, so
 * unset members are still written as null, zero or false.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o Contrato da criação da Proposta.
    /// </summary>
    [DataContract]
    public class QiTechProposta
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }

        [DataMember]
        public QiTechPropostaFinancial financial { get; set; }

        [DataMember]
        public bool simplified { get; set; }

        /// <summary>
        /// A null list is serialized as null, not as an empty list.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaFinancialCollaterals> collaterals { get; set; }

        [DataMember]
        public string requester_identifier_key { get; set; }

        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }

        [DataMember]
        public string purchaser_document_number { get; set; }
    }

    /// <summary>
    /// Classe que representa o Contrato do objeto de Financial da Criação da Proposta.
    /// </summary>
    [DataContract]
    public class QiTechPropostaFinancial
    {
        /// <summary>
        /// Dates are plain strings, so whoever fills them sets the format; nothing here checks it.
        /// </summary>
        [DataMember]
        public string first_due_date { get; set; }

        [DataMember]
        public double installment_face_value { get; set; }

        [DataMember]
        public string disbursement_date { get; set; }

        [DataMember]
        public int limit_days_to_disburse { get; set; }

        [DataMember]
        public int number_of_installments { get; set; }

        [DataMember]
        public double monthly_interest_rate { get; set; }

        [DataMember]
        public string interest_type { get; set; }

        [DataMember]
        public QiTechPropostaFinancialFineConfiguration fine_configuration { get; set; }

        [DataMember]
        public string credit_operation_type { get; set; }

        [DataMember]
        public int interest_grace_period { get; set; }

        [DataMember]
        public int principal_grace_period { get; set; }

        /// <summary>
        /// Rebates sit inside the financial terms, while collaterals sit at the proposal's top
        /// level.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaFinancialRebate> rebates { get; set; }
    }
}
