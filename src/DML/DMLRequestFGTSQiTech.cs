/*
 * Describes the FGTS proposal request as nested data-contract classes rooted at
 * QiTechPropostaFGTS, whose financial, collaterals and additional_data members lead to the types
 * below. It reuses types declared elsewhere: the borrower, the bank account and the fine
 * configuration, plus a desired-installment element and a balance-period element. Property names
 * serve unchanged as serialized keys.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechPropostaFGTS
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaFGTSFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public List<QiTechPropostaFGTSCollaterals> collaterals { get; set; }
        [DataMember]
        public QiTechPropostaFGTSAdditionalData additional_data { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
    }


    #region FGTS Financial

    [DataContract]
    public class QiTechPropostaFGTSFinancial
    {
        /// <summary>
        /// The element type is the one named for simulation, so a list of that type can be assigned
        /// here as is.
        /// </summary>
        [DataMember]
        public List<QiTechFGTSSimulacaoFinancialDesired> desired_installments { get; set; }
        [DataMember]
        public string interest_type { get; set; }
        [DataMember]
        public string disbursement_start_date { get; set; }
        [DataMember]
        public string disbursement_end_date { get; set; }
        [DataMember]
        public QiTechPropostaFinancialFineConfiguration fine_configuration { get; set; }
        [DataMember]
        public double annual_interest_rate { get; set; }
        [DataMember]
        public string credit_operation_type { get; set; }
        [DataMember]
        public int interest_grace_period { get; set; }
        [DataMember]
        public int number_of_installments { get; set; }
        [DataMember]
        public int principal_grace_period { get; set; }
        [DataMember]
        public string issue_date { get; set; }
        /// <summary>
        /// Elements are typed only as object, so this code fixes no shape for a rebate.
        /// QiTechPropostaConsigFinancial uses the typed QiTechPropostaFinancialRebate instead.
        /// </summary>
        [DataMember]
        public List<object> rebates { get; set; }
    }
    #endregion

    #region FGTS Collaterals

    [DataContract]
    public class QiTechPropostaFGTSCollaterals
    {
        [DataMember]
        public string collateral_type { get; set; }
        /// <summary>
        /// No range is enforced, so this code does not settle whether 100 or 1.0 means the whole
        /// amount.
        /// </summary>
        [DataMember]
        public double percentage { get; set; }
        [DataMember]
        public QiTechPropostaFGTSCollateralsData collateral_data { get; set; }
    }

    #region Subobjetos
    [DataContract]
    public class QiTechPropostaFGTSCollateralsData
    {
        /// <summary>
        /// Reuses the balance-query response element type, so periods read from that response can
        /// be placed in the collateral without conversion.
        /// </summary>
        [DataMember]
        public List<QiTechResponseConsultaSaldoFGTSDataPeriods> periods { get; set; }
    }
    #endregion
    #endregion

    #region FGTS AdditionalData

    [DataContract]
    public class QiTechPropostaFGTSAdditionalData
    {
        /// <summary>
        /// The list stays null unless assigned, and each entry names a product, a stipulator and a
        /// securitizer as plain strings.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaFGTSAdditionalDataSeguro> insurance_premium { get; set; }
    }

    #region Subobjetos
    [DataContract]
    public class QiTechPropostaFGTSAdditionalDataSeguro
    {
        [DataMember]
        public string product { get; set; }
        [DataMember]
        public string stipulator { get; set; }
        [DataMember]
        public string securitizer { get; set; }
    }
    #endregion
    #endregion

}
