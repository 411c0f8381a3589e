/*
 * Top-level body of a SIAPE refin portability proposal. It gathers the borrower, financial terms,
 * additional data, collaterals, disbursement bank account, modality, refinanced operations and
 * after-disbursement actions into one serializable object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinPortabilidadeSiape
    {
        [DataMember()]
        public QiTechPropostaBorrower borrower { get; set; }

        /// <summary>
        /// Typed as QiTechPropostaRefinTransferFinancial, so it carries the monthly interest rate
        /// and the disbursement start and end dates.
        /// </summary>
        [DataMember()]
        public QiTechPropostaRefinTransferFinancial financial { get; set; }


        [DataMember()]
        public QiTechPropostaConsigAdditionalData additional_data { get; set; }


        /// <summary>
        /// This is a bool, so an unassigned value is sent as false.
        /// </summary>
        [DataMember()]
        public bool simplified { get; set; }

        /// <summary>
        /// Each entry carries a percentage and SIAPE collateral data, including the origin-contract
        /// portability block.
        /// </summary>
        [DataMember()]
        public List<QiTechPropostaRefinTransferSiapeFinancialCollaterals> collaterals { get; set; }

        [DataMember()]
        public string requester_identifier_key { get; set; }

        [DataMember()]
        public string document_template_key { get; set; }

        [DataMember()]
        public QiTechPropostaBankAccount disbursement_bank_account { get; set; }

        [DataMember()]
        public string purchaser_document_number { get; set; }

        [DataMember()]
        public QiTechPropostaModality modality { get; set; }

        [DataMember()]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }

        [DataMember()]
        public List<QiTechPropostaCPAfterDisbursement> after_disbursement_actions { get; set; }
    }
}
