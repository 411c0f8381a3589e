/*
 * Three simulation bodies that share the transfer borrower and simulation collateral types.
 * QiTechSimulacaoTransfer and QiTechSimulacaoPortabilidade also share the refinanced operation
 * type and differ only in their financial class. QiTechSimulacaoTransferRefin keeps the transfer
 * financial class but takes the refinanced operations as dictionaries.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoTransfer
    {
        [DataMember()]
        public QiTechSimulacaoTransferBorrower borrower { get; set; }

        [DataMember()]
        public QiTechSimulacaoTransferFinancial financial { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoFinancialCollaterals> collaterals { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoTransferFinancialRefinanced> refinanced_credit_operations { get; set; }
    }

    [DataContract()]
    public class QiTechSimulacaoPortabilidade
    {
        [DataMember()]
        public QiTechSimulacaoTransferBorrower borrower { get; set; }

        /// <summary>
        /// Swapping in the portability financial class is what gives this body disbursed_amount
        /// instead of monthly_interest_rate.
        /// </summary>
        [DataMember()]
        public QiTechSimulacaoPortabilidadeFinancial financial { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoFinancialCollaterals> collaterals { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoTransferFinancialRefinanced> refinanced_credit_operations { get; set; }
    }

    [DataContract()]
    public class QiTechSimulacaoTransferRefin
    {
        [DataMember()]
        public QiTechSimulacaoTransferBorrower borrower { get; set; }

        [DataMember()]
        public QiTechSimulacaoTransferFinancial financial { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoFinancialCollaterals> collaterals { get; set; }

        /// <summary>
        /// Each operation is a string-keyed dictionary, so whatever keys and values the caller adds
        /// are sent with no fixed schema.
        /// </summary>
        [DataMember()]
        public List<Dictionary<string, object>> refinanced_credit_operations { get; set; }
    }
}
