/*
 * Reservation data for the Exercito refin-transfer collateral, plus the portability class it
 * nests, both declared in this one file. The reservation part repeats the three strings of the
 * other Exercito data types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechPropostaRefinTransferExercitoFinancialCollateralsData
    {
        [DataMember()]
        public string reservation_type { get; set; }

        [DataMember()]
        public string reservation_method { get; set; }

        [DataMember()]
        public string registration_code { get; set; }

        [DataMember()]
        public QiTechPropostaRefinTransferExercitoFinancialCollateralsDataPortability portability_data { get; set; }
    }


    /// <summary>
    /// Same two members as the Exercito portability block, a token and a list of origin ids, so
    /// several origin contracts can be named.
    /// </summary>
    public class QiTechPropostaRefinTransferExercitoFinancialCollateralsDataPortability
    {
        [DataMember()]
        public string token { get; set; }

        [DataMember()]
        public List<string> origin_econsig_ids { get; set; }
    }
}
