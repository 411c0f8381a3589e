/*
 * Holds the contracts for the Mug KAP calls. KapMugJSONResponseToken reads a token with a success
 * flag, KapMugJSONRequestCreateProposal sends a product code, creation date, simulations and
 * people, and KapMugJSONResponseCreateProposal reads back the proposal and workflow identifiers.
 * No DataMember here sets a Name, so each lowercase property name is itself the JSON key, and
 * renaming a property changes the payload. The token and proposal responses share
 * KapMugJSONResponseCreateProposalErrors as their error element, so both report failures as a list
 * of descriptions beside the success flag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    #region Mug KAP

    #region Token
    [DataContract]
    public class KapMugJSONResponseToken
    {
        [DataMember]
        public string token { get; set; }
        [DataMember]
        public bool success { get; set; }
        /// <summary>
        /// Reuses the proposal error type, so code reading a token reply or a proposal reply can
        /// handle failures through one element shape.
        /// </summary>
        [DataMember]
        public List<KapMugJSONResponseCreateProposalErrors> errors { get; set; }
    }
    #endregion

    #region Create Proposal
    [DataContract]
    public class KapMugJSONRequestCreateProposal
    {
        [DataMember]
        public string productIntegrationCode { get; set; }
        /// <summary>
        /// Written even when unset, as DateTime.MinValue, because no member in this file opts out
        /// of default values; the same holds for calculeDate, firstPaymentDate and dateBirth.
        /// </summary>
        [DataMember]
        public DateTime createdDate { get; set; }
        [DataMember]
        public List<KapMugJSONSimulations> simulations { get; set; }
        [DataMember]
        public List<KapMugJSONPeople> people { get; set; }
        [DataMember]
        public string initialStepWorkflowControl { get; set; }
    }
    #region [ Simulations ]
    [DataContract]
    public class KapMugJSONSimulations
    {
        [DataMember]
        public string amortizationType { get; set; }
        [DataMember]
        public DateTime calculeDate { get; set; }
        /// <summary>
        /// cetCost and interestRate share KapMugJSONTaxas, so each is sent as an object with
        /// monthly and annual values rather than as a single number.
        /// </summary>
        [DataMember]
        public KapMugJSONTaxas cetCost { get; set; }
        /// <summary>
        /// The amounts and iof are doubles, so they are binary floating point and can carry
        /// rounding, as when 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        [DataMember]
        public double downPayment { get; set; }
        [DataMember]
        public double installmentAmount { get; set; }
        [DataMember]
        public double financedAmount { get; set; }
        [DataMember]
        public DateTime firstPaymentDate { get; set; }
        [DataMember]
        public KapMugJSONTaxas interestRate { get; set; }
        [DataMember]
        public double iof { get; set; }
        [DataMember]
        public double releasedAmount { get; set; }
        [DataMember]
        public int termInMonths { get; set; }
    }

    [DataContract]
    public class KapMugJSONTaxas
    {
        [DataMember]
        public double monthly { get; set; }
        [DataMember]
        public double annual { get; set; }
    }

    #endregion

    #region [ People ]
    [DataContract]
    public class KapMugJSONPeople
    {
        /// <summary>
        /// Each entry pairs one person with a list of addresses but holds only a single email,
        /// occupation and phone.
        /// </summary>
        [DataMember]
        public KapMugJSONPerson person { get; set; }
        [DataMember]
        public List<KapMugJSONAdresses> addresses { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public KapMugJSONOccupations occupations { get; set; }
        [DataMember]
        public KapMugJSONPhone phone { get; set; }
    }

    [DataContract]
    public class KapMugJSONPerson
    {
        [DataMember]
        public DateTime dateBirth { get; set; }
        [DataMember]
        public string federalNumber { get; set; }
        [DataMember]
        public double income { get; set; }
        [DataMember]
        public string name { get; set; }
        [DataMember]
        public string nationality { get; set; }
        /// <summary>
        /// natural nests the identity document and marital status one level below the person; a
        /// null natural is written as null.
        /// </summary>
        [DataMember]
        public KapMugJSONPersonNatural natural { get; set; }
    }

    [DataContract]
    public class KapMugJSONPersonNatural
    {
        [DataMember]
        public KapMugJSONPersonNaturalDocument document { get; set; }
        [DataMember]
        public string maritalStatus { get; set; }
    }

    [DataContract]
    public class KapMugJSONPersonNaturalDocument
    {
        [DataMember]
        public string number { get; set; }
        [DataMember]
        public string federativeUnit { get; set; }
        [DataMember]
        public string issuingAuthority { get; set; }
    }
    #endregion

    #region [ Adresses ]
    [DataContract]
    public class KapMugJSONAdresses
    {
        [DataMember]
        public string city { get; set; }
        [DataMember]
        public string complement { get; set; }
        [DataMember]
        public string federativeUnit { get; set; }
        [DataMember]
        public string neighborhood { get; set; }
        [DataMember]
        public string place { get; set; }
        [DataMember]
        public string placeNumber { get; set; }
        [DataMember]
        public string postalCode { get; set; }
    }
    #endregion

    #region [ Occupations ]
    [DataContract]
    public class KapMugJSONOccupations
    {
        [DataMember]
        public string jobTitle { get; set; }
    }
    #endregion

    #region [ Phone ]
    [DataContract]
    public class KapMugJSONPhone
    {
        [DataMember]
        public string countryCode { get; set; }
        [DataMember]
        public string areaCode { get; set; }
        [DataMember]
        public string number { get; set; }
    }
    #endregion

    #region [ Response ]
    [DataContract]
    public class KapMugJSONResponseCreateProposal
    {
        /// <summary>
        /// success is a bool and the ids are strings, so a reply that omits them reads as success
        /// false with null ids. A reply with no success key is therefore treated as a failure.
        /// </summary>
        [DataMember]
        public bool success { get; set; }
        [DataMember]
        public string proposalId { get; set; }
        [DataMember]
        public string proposalNumber { get; set; }
        [DataMember]
        public string workflowStepId { get; set; }
        [DataMember]
        public string stepId { get; set; }
        [DataMember]
        public List<KapMugJSONResponseCreateProposalErrors> errors { get; set; }
    }
    [DataContract]
    public class KapMugJSONResponseCreateProposalErrors
    {
        [DataMember]
        public string description { get; set; }
    }
    #endregion

    #endregion

    #endregion Mug KAP
}
