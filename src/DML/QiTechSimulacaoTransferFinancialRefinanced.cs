/*
 * Data contracts for a QiTech refinancing simulation. The second class adds operation_key and uses
 * nullable members so that absent values can be left out.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class QiTechSimulacaoTransferFinancialRefinanced
    {
        [DataMember]
        public double due_balance { get; set; }

        [DataMember]
        public int original_deadline { get; set; }

        [DataMember]
        public double monthly_interest_rate { get; set; }

        [DataMember]
        public string disbursement_date { get; set; }
    }

    [DataContract]
    public class QiTechSimulacaoTransferRefinFinancialRefinanced
    {
        [DataMember(EmitDefaultValue = false)]
        public string operation_key;

        /// <summary>
        /// For a double?, EmitDefaultValue = false omits only null, so this 0 is still written.
        /// Deserialization skips field initializers, so a missing value reads back as null.
        /// </summary>
        [DataMember(EmitDefaultValue = false)]
        public double? due_balance = 0;

        [DataMember]
        public double? monthly_interest_rate { get; set; }

        [DataMember]
        public string disbursement_date { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public int? original_deadline = 0;
    }
}
