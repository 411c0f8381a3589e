/*
 * Describes one rebate rule set: an ID, name and status, plus per-range detail lines with fee
 * type, amount type, amount and destination.
 */
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [System.Serializable]
    public class QiTechRebate
    {
        public int IDRebate { get; set; }
        public string NomeRebate { get; set; }
        public TiposConsig.QiTechRebateStatus Status { get; set; }
        /// <summary>
        /// Null until assigned, since no initializer creates the list. Check it before iterating.
        /// </summary>
        public List<QiTechRebateDetalhes> RegraDetalhes { get; set; }
    }

    [System.Serializable]
    public class QiTechRebateDetalhes
    {
        public int NumeroSequencial { get; set; }
        public TiposConsig.QiTechRebateFeeType FeeType { get; set; }
        public TiposConsig.QiTechRebateAmountType AmountType { get; set; }
        public double Amount { get; set; }
        public TiposConsig.QiTechRebateDestination Destinatario { get; set; }
        /// <summary>
        /// The minimum and maximum proposal values are stored as given. Nothing here checks that
        /// minimum ≤ maximum or that ranges across lines do not overlap.
        /// </summary>
        public double ValorMinimoProposta { get; set; }
        public double ValorMaximoProposta { get; set; }
    }
}
