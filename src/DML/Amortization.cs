/*
 * Data contract for an amortization block; GETCreditNoteUY3 holds one as its amortization member.
 * The first eleven properties set a DataMember Name that maps the PascalCase property to a
 * camelCase key. The other nine are already lowercase and serialize under their own names. The
 * DateTime members are not nullable, so absent values come out as DateTime.MinValue. The class has
 * no logic.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    [DataContract()]
    public class Amortization
    {
        /// <summary>
        /// The explicit Name decides the wire key, so renaming the property leaves serialization
        /// unchanged, but changing the Name breaks matching with the payload.
        /// </summary>
        [DataMember(Name = "amortizationType")]
        public string AmortizationType { get; set; }

        [DataMember(Name = "startDate")]
        public DateTime StartDate { get; set; }

        [DataMember(Name = "apr")]
        public double Apr { get; set; }

        [DataMember(Name = "includePaymentFixedCosts")]
        public bool IncludePaymentFixedCosts { get; set; }

        [DataMember(Name = "requestedAmount")]
        public double RequestedAmount { get; set; }

        [DataMember(Name = "financeTaxExempted")]
        public bool FinanceTaxExempted { get; set; }

        [DataMember(Name = "calculateByValueType")]
        public string CalculateByValueType { get; set; }

        [DataMember(Name = "firstPaymentDate")]
        public DateTime FirstPaymentDate { get; set; }

        [DataMember(Name = "numberOfPayments")]
        public int NumberOfPayments { get; set; }

        [DataMember(Name = "numberOfInterestPayments")]
        public int NumberOfInterestPayments { get; set; }

        [DataMember(Name = "calculationType")]
        public string CalculationType { get; set; }

        /// <summary>
        /// No Name is given here, so the key is exactly "initialValue", and renaming the property
        /// changes the wire key.
        /// </summary>
        [DataMember()]
        public double initialValue { get; set; }

        [DataMember()]
        public double liquidValue { get; set; }

        [DataMember()]
        public double monthlyInterest { get; set; }

        [DataMember()]
        public double yearlyInterest { get; set; }

        [DataMember()]
        public DateTime dueDate { get; set; }

        [DataMember()]
        public double comm { get; set; }

        [DataMember()]
        public double finTax { get; set; }

        [DataMember()]
        public double effectiveMonthlyCost { get; set; }

        [DataMember()]
        public double effectiveYearlyCost { get; set; }
    }
}
