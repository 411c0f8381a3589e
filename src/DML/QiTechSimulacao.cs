using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o Contrato da criação da Simulação.
    /// </summary>
    [DataContract]
    public class QiTechSimulacao
    {
        /// <summary>
        /// Member names are serialized exactly as the property names, so renaming a property
        /// changes the wire field. Keep the snake_case spelling.
        /// </summary>
        [DataMember]
        public QiTechSimulacaoBorrower borrower { get; set; }

        [DataMember]
        public QiTechSimulacaoFinancial financial { get; set; }

        [DataMember]
        public List<QiTechSimulacaoFinancialCollaterals> collaterals { get; set; }
    }

    /// <summary>
    /// Classe que representa o Contrato do objeto de Borrower
    /// da criação da Simulação.
    /// </summary>

    [DataContract]
    public class QiTechSimulacaoBorrower
    {
        [DataMember]
        public string person_type { get; set; }
    }

    /// <summary>
    /// Classe que representa o Contrato do objeto de Financial da Criação da Simulação.
    /// </summary>
    [DataContract]
    public class QiTechSimulacaoFinancial
    {
        /// <summary>
        /// Dates travel as plain strings. The caller must supply the format the provider expects,
        /// because nothing here parses or checks it.
        /// </summary>
        [DataMember]
        public string first_due_date { get; set; }

        /// <summary>
        /// Amounts are double, so values like 0.1 are binary approximations. Round before assigning
        /// if exact cents matter.
        /// </summary>
        [DataMember]
        public double installment_face_value { get; set; }

        [DataMember]
        public double disbursed_amount { get; set; }

        [DataMember]
        public string disbursement_date { get; set; }

        /// <summary>
        /// Unset int members serialize as 0, not as absent. A zero here is indistinguishable from a
        /// deliberate zero.
        /// </summary>
        [DataMember]
        public int limit_days_to_disburse { get; set; }

        [DataMember]
        public int number_of_installments { get; set; }

        [DataMember]
        public double monthly_interest_rate { get; set; }

        [DataMember]
        public string interest_type { get; set; }

        /// <summary>
        /// An unset reference is sent as null rather than omitted.
        /// </summary>
        [DataMember]
        public QiTechSimulacaoFinancialFineConfiguration fine_configuration { get; set; }

        [DataMember]
        public string credit_operation_type { get; set; }

        [DataMember]
        public int interest_grace_period { get; set; }

        [DataMember]
        public int principal_grace_period { get; set; }
    }
}
