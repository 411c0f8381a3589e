/*
 * Simulation collateral entry that carries only its collateral type string.
 */
using System.Runtime.Serialization;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoFinancialCollaterals
    {
        [DataMember()]
        public string collateral_type { get; set; }
    }
}
