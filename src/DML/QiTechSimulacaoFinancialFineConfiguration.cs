/*
 * Fine settings used by all four simulation financial types: a monthly rate, an interest base
 * string and a contract fine rate.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoFinancialFineConfiguration
    {
        [DataMember()]
        public double monthly_rate { get; set; }

        [DataMember()]
        public string interest_base { get; set; }

        [DataMember()]
        public double contract_fine_rate { get; set; }

    }
}
