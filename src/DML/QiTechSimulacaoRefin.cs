/*
 * Refin simulation body. It reuses the consignado borrower and financial classes and adds
 * refinanced_credit_operations, typed with the proposal-side QiTechPropostaRefinanced.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;


namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class QiTechSimulacaoRefin
    {
        [DataMember()]
        public QiTechSimulacaoConsignadoBorrower borrower { get; set; }

        [DataMember()]
        public QiTechSimulacaoConsignadoFinancial financial { get; set; }

        [DataMember()]
        public List<QiTechSimulacaoFinancialCollaterals> collaterals { get; set; }

        [DataMember()]
        public List<QiTechPropostaRefinanced> refinanced_credit_operations { get; set; }
    }

  
}
