/*
 * Defines the JSON contracts for two dataset queries and their replies. A request pairs a
 * caller-set query string q with a fixed Limit of 1 and a fixed Datasets name, either basic_data
 * or addresses_extended. Each reply carries a Result list plus a Status object whose list for that
 * dataset name holds code and message entries. Results nest differently per dataset: basic person
 * data in one branch, and a wrapped list of extended addresses in the other.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class BigDataRequestDadosBasicos
    {
        /// <summary>
        /// Getter-only and hard-coded to 1, so callers cannot change how many results a request
        /// asks for.
        /// </summary>
        [DataMember()]
        public int Limit
        {
            get { return 1; }
           
        }
        /// <summary>
        /// The only settable member of the request. The caller puts the search expression here, and
        /// it is written under the key q.
        /// </summary>
        [DataMember(Name = "q")]
        public string q
        {
            get;
            set;
        }
        /// <summary>
        /// Fixed dataset name. The same name is used for the basic_data list in
        /// BigDataResponseStatus, which reports on this dataset.
        /// </summary>
        [DataMember()]
        public string Datasets
        {
            get { return "basic_data"; }

        }
    }

    [DataContract()]
    public class BigDataRequestEnderecos
    {
        [DataMember()]
        public int Limit
        {
            get { return 1; }

        }
        [DataMember(Name = "q")]
        public string q
        {
            get;
            set;
        }
        /// <summary>
        /// Selects the addresses_extended dataset. Its status arrives in the addresses_extended
        /// list of BigDataResponseStatus.
        /// </summary>
        [DataMember()]
        public string Datasets
        {
            get { return "addresses_extended"; }

        }

    }

    /// <summary>
    /// Result and Status are mapped independently. If either key is missing from the reply, that
    /// property is left null, so check both before use.
    /// </summary>
    [DataContract()]
    public class BigDataResponseDadosBasicos
    {
        [DataMember()]
        public List<BigDataResponseDadosBasicosResult> Result
        {
            get;
            set;
        }
        [DataMember()]
        public BigDataResponseStatus Status
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Mirrors the basic-data reply, but each result holds extended addresses instead of person
    /// data.
    /// </summary>
    [DataContract()]
    public class BigDataResponseEnderecos
    {
        [DataMember()]
        public List<BigDataResponseEnderecosResult> Result
        {
            get;
            set;
        }
        [DataMember()]
        public BigDataResponseStatus Status
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BigDataResponseDadosBasicosResult
    {
        [DataMember(Name = "MatchKeys")]
        public string MatchKeys { get; set; }
        [DataMember(Name = "BasicData")]
        public BigDataResponseDadosBasicosResultBasicData BasicData { get; set; }
    }

    [DataContract()]
    public class BigDataResponseEnderecosResult
    {
        [DataMember(Name = "MatchKeys")]
        public string MatchKeys { get; set; }
        /// <summary>
        /// The addresses sit one level down, inside the Addresses list of this wrapper. Reaching
        /// one entry takes Result[i].ExtendedAddresses.Addresses[j].
        /// </summary>
        [DataMember(Name = "ExtendedAddresses")]
        public BigDataResponseEnderecosExtended ExtendedAddresses { get; set; }
    }

    [DataContract()]
    public class BigDataResponseDadosBasicosResultBasicData
    {
        [DataMember(Name = "TaxIdNumber")]
        public string TaxIdNumber { get; set; }
        [DataMember(Name = "TaxIdCountry")]
        public string TaxIdCountry { get; set; }
        [DataMember(Name = "Name")]
        public string Name { get; set; }
        [DataMember(Name = "Gender")]
        public string Gender { get; set; }
        /// <summary>
        /// BirthDate stays a string. Any date parsing is left to whoever reads it.
        /// </summary>
        [DataMember(Name = "BirthDate")]
        public string BirthDate { get; set; }
        [DataMember(Name = "BirthCountry")]
        public string BirthCountry { get; set; }
        [DataMember(Name = "MotherName")]
        public string MotherName { get; set; }
        [DataMember(Name = "FatherName")]
        public string FatherName { get; set; }
        [DataMember(Name = "TaxIdStatus")]
        public string TaxIdStatus { get; set; }
    }

    [DataContract()]
    public class BigDataResponseEnderecosExtended
    {
        [DataMember(Name = "Addresses")]
        public List<BigDataResponseEnderecosExtendedAddresses> Addresses { get; set; }


    }

    [DataContract()]
    public class BigDataResponseEnderecosExtendedAddresses
    {
        [DataMember(Name = "Typology")]
        public string Typology { get; set; }
        [DataMember(Name = "AddressMain")]
        public string AddressMain { get; set; }
        [DataMember(Name = "Number")]
        public string Number { get; set; }
        [DataMember(Name = "Complement")]
        public string Complement { get; set; }
        [DataMember(Name = "Neighborhood")]
        public string Neighborhood { get; set; }
        [DataMember(Name = "ZipCode")]
        public string ZipCode { get; set; }
        [DataMember(Name = "City")]
        public string City { get; set; }
        [DataMember(Name = "State")]
        public string State { get; set; }
        [DataMember(Name = "Country")]
        public string Country { get; set; }
        /// <summary>
        /// Latitude and Longitude are the only non-string members in the address. As plain doubles,
        /// they read as 0 rather than null when their key is absent.
        /// </summary>
        [DataMember(Name = "Latitude")]
        public double Latitude { get; set; }
        [DataMember(Name = "Longitude")]
        public double Longitude { get; set; }
    }

    /// <summary>
    /// The property names equal the Datasets values. As a result, the JSON keys basic_data and
    /// addresses_extended map straight onto these two lists.
    /// </summary>
    [DataContract()]
    public class BigDataResponseStatus
    {
        [DataMember(Name = "basic_data")]
        public List<BigDataResponseStatusData> basic_data
        {
            get;
            set;
        }
        [DataMember(Name = "addresses_extended")]
        public List<BigDataResponseStatusData> addresses_extended
        {
            get;
            set;
        }       
    }

    /// <summary>
    /// Each entry pairs a numeric Code with its Message text for one dataset.
    /// </summary>
    [DataContract()]
    public class BigDataResponseStatusData
    {
        [DataMember(Name = "Code")]
        public int Code
        {
            get;
            set;
        }
        [DataMember(Name = "Message")]
        public string Message
        {
            get;
            set;
        }
    }
}
