/*
 * Defines seven request roots for refinancing and portability proposals. All follow the same
 * outline: borrower, financial terms, consig additional data, a simplified flag, a collateral
 * list, identifier and template keys, a disbursement account, a purchaser document number, a
 * modality and a list of refinanced operations. The roots differ only in which financial,
 * collateral and refinanced-operation types they point to, and in whether they carry
 * after_disbursement_actions; the two plain portability roots do not. Every root uses
 * QiTechPropostaConsigAdditionalData for additional_data, and property names become the serialized
 * keys unchanged.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    #region Portalibilidade Refinancing SIAPE
    /// <summary>
    /// Pairs the refin-transfer financial type with the refin-transfer SIAPE collaterals.
    /// QiTechPropostaPortabilidadeSIAPE reuses these same collaterals.
    /// </summary>
    [DataContract]
    public class QiTechPropostaRefinTransferSiape
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        /// <summary>
        /// Because EmitDefaultValue is not turned off, false is always written, as it is on the
        /// other roots.
        /// </summary>
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinTransferSiapeFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        /// <summary>
        /// Entries use QiTechPropostaRefinanced, while the two plain portability roots use
        /// QiTechPropostaPortabilidadeRefinanced. A list built for one group cannot be assigned to
        /// the other.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
        /// <summary>
        /// Uses the CP after-disbursement type, so action_type and action_data pairs built for a CP
        /// proposal fit here unchanged.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }
    #endregion
    #region Portalibilidade Transfer SIAPE
    /// <summary>
    /// Matches QiTechPropostaRefinTransferSiape member for member, except that collaterals use the
    /// transfer SIAPE element type.
    /// </summary>
    [DataContract]
    public class QiTechPropostaTransferSiape
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaTransferSiapeFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }
    #endregion
    #region Portalibilidade Transfer Refinancing EXERCITO
    /// <summary>
    /// Uses the same refin-transfer financial type and refinanced list as the SIAPE refin-transfer
    /// root, but with its own Exercito collateral element type.
    /// </summary>
    [DataContract]
    public class QiTechPropostaRefinTransferExercito
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinTransferExercitoFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }
    #endregion
    #region Refinancing EXERCITO
    /// <summary>
    /// The only root in this group whose financial member is QiTechPropostaRefinFinancial instead
    /// of the refin-transfer or portability financial type.
    /// </summary>
    [DataContract]
    public class QiTechPropostaRefinExercito
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaRefinFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinExercitoFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }
    #endregion
    #region Portalibilidade SIAPE
    /// <summary>
    /// Uses the portability financial type and the portability refinanced list. It has no
    /// after_disbursement_actions member, so no follow-up actions can be sent with this request.
    /// </summary>
    [DataContract]
    public class QiTechPropostaPortabilidadeSIAPE
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaPortabilidadeFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        /// <summary>
        /// The collateral element type is the refin-transfer SIAPE one, shared with
        /// QiTechPropostaRefinTransferSiape.
        /// </summary>
        [DataMember]
        public List<QiTechPropostaRefinTransferSiapeFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaPortabilidadeRefinanced> refinanced_credit_operations { get; set; }
    }
    #endregion
    #region Portalibilidade EXERCITO
    /// <summary>
    /// Has the same outline as QiTechPropostaPortabilidadeSIAPE, including the missing
    /// after-disbursement list. Only its collateral element type differs.
    /// </summary>
    [DataContract]
    public class QiTechPropostaPortabilidadeExercito
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaPortabilidadeFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaPortabilidadeExercitoFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaPortabilidadeRefinanced> refinanced_credit_operations { get; set; }
    }
    #endregion
    #region Portalibilidade Refinancing EXERCITO
    /// <summary>
    /// Combines the refin-transfer financial type and the QiTechPropostaRefinanced list with the
    /// portability Exercito collaterals it shares with QiTechPropostaPortabilidadeExercito. Unlike
    /// that root, it carries after_disbursement_actions.
    /// </summary>
    [DataContract]
    public class QiTechPropostaRefinPortabilidadeExercito
    {
        [DataMember]
        public QiTechPropostaBorrower borrower { get; set; }
        [DataMember]
        public QiTechPropostaRefinTransferFinancial financial { get; set; }
        [DataMember]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }
        [DataMember]
        public bool simplified { get; set; }
        [DataMember]
        public List<QiTechPropostaPortabilidadeExercitoFinancialCollaterals> collaterals { get; set; }
        [DataMember]
        public string requester_identifier_key { get; set; }
        [DataMember]
        public string document_template_key { get; set; }
        [DataMember]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }
        [DataMember]
        public string purchaser_document_number { get; set; }
        [DataMember]
        public QiTechPropostaModality modality { get; set; }
        [DataMember]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
        [DataMember]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }
    #endregion
}
