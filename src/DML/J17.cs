/*
 * Defines the data-contract shapes for a J17 FGTS operation request.
 * J17RequestOperationFgtsSimulation holds calculation settings and an installment list, while
 * J17RequestOperationFgtsPerson gathers one participant with nested documents, address, contacts,
 * personal data and bank data. Only members marked DataMember are written or read, and each Name
 * string, not the C# property name, is the key on the wire. The installment, document and address
 * types declare no members, so they serialize as empty objects and ignore any incoming fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class J17RequestOperationFgtsSimulation
    {
        /// <summary>
        /// EmitDefaultValue = false drops the key entirely when CalculationType is null, whereas
        /// every other member in this file is written even when empty.
        /// </summary>
        [DataMember(Name = "calculationType", EmitDefaultValue = false)]
        public string CalculationType { get; set; }

        /// <summary>
        /// DateTime is a value type, so an unset DisbursementDate is still sent, as
        /// DateTime.MinValue, rather than being omitted.
        /// </summary>
        [DataMember(Name = "disbursementDate")]
        public DateTime DisbursementDate { get; set; }

        /// <summary>
        /// The wire key is the singular "installment" while the property is plural; only the Name
        /// string decides what the receiver sees, and each element currently serializes as an empty
        /// object.
        /// </summary>
        [DataMember(Name = "installment")]
        public List<J17RequestOperationFgtsSimulationInstallment> Installments { get; set; }
    }

    [DataContract]
    public class J17RequestOperationFgtsSimulationContact
    {
        [DataMember(Name = "contactType")]
        public string ContactType { get; set; }

        [DataMember(Name = "phoneNumber")]
        public string PhoneNumber { get; set; }

        [DataMember(Name = "email")]
        public string Email { get; set; }
    }

    [DataContract]
    public class J17RequestOperationFgtsSimulationPersonalData
    {
        [DataMember(Name = "documentNumber")]
        public string DocumentNumber { get; set; }

        [DataMember(Name = "birthDate")]
        public DateTime BirthDate { get; set; }

        [DataMember(Name = "motherName")]
        public string MotherName { get; set; }

        /// <summary>
        /// The key is spelled "nacionality". Editing the Name string changes the payload key, while
        /// renaming the property does not.
        /// </summary>
        [DataMember(Name = "nacionality")]
        public string Nationality { get; set; }

        [DataMember(Name = "profession")]
        public string Profession { get; set; }

        /// <summary>
        /// Carried as a string rather than a bool, so whatever text the caller sets is sent
        /// unchanged.
        /// </summary>
        [DataMember(Name = "politicallyExposed")]
        public string PoliticallyExposed { get; set; }

        [DataMember(Name = "maritalStatus")]
        public string MaritalStatus { get; set; }

        [DataMember(Name = "communionType")]
        public string CommunionType { get; set; }
    }

    [DataContract]
    public class J17RequestOperationFgtsSimulationBankData
    {
        [DataMember(Name = "bankId")]
        public string BankId { get; set; }

        [DataMember(Name = "agency")]
        public string Agency { get; set; }

        [DataMember(Name = "account")]
        public string Account { get; set; }

        [DataMember(Name = "accountDigit")]
        public string AccountDigit { get; set; }

        [DataMember(Name = "typeAccountId")]
        public string TypeAccountId { get; set; }
    }

    [DataContract]
    public class J17RequestOperationFgtsPerson
    {
        [DataMember(Name = "participantType")]
        public string ParticipantType { get; set; }

        [DataMember(Name = "personType")]
        public string PersonType { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "cpfCnpjNumber")]
        public string CpfCnpjNumber { get; set; }

        [DataMember(Name = "documents")]
        public List<J17RequestOperationFgtsPersonDocument> Documents { get; set; }

        [DataMember(Name = "address")]
        public J17RequestOperationFgtsSimulationAddress Address { get; set; }

        /// <summary>
        /// Sent as a list under the singular key "contact". A null list is written as null rather
        /// than omitted, since EmitDefaultValue keeps its default here.
        /// </summary>
        [DataMember(Name = "contact")]
        public List<J17RequestOperationFgtsSimulationContact> Contacts { get; set; }

        [DataMember(Name = "personalData")]
        public J17RequestOperationFgtsSimulationPersonalData PersonalData { get; set; }

        [DataMember(Name = "bankData")]
        public J17RequestOperationFgtsSimulationBankData BankData { get; set; }
    }

    [DataContract]
    public class J17RequestOperationFgtsSimulationInstallment
    {
    }

    [DataContract]
    public class J17RequestOperationFgtsPersonDocument
    {
    }

    [DataContract]
    public class J17RequestOperationFgtsSimulationAddress
    {
    }
}
