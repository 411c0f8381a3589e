/*
 * Defines the JSON contracts for a loan flow: balance lookup, withdrawal simulation, account
 * creation and refresh, proposal submission, contract signing and proposal lookup. Request types
 * carry amounts, dates, installment counts and fee lists. Response types return net amounts, cost
 * rates, installment schedules and an error object. Shared shapes such as BitCapitalFees,
 * BitCapitalPeriods, BitCapitalInstallments and the CreateAccount address, bank and contact types
 * are embedded in several payloads, so changing one changes every payload that uses it. Members
 * use [DataMember] without a Name, so each JSON key is exactly the property name, with its casing
 * and spelling.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class BitCapitalRequestConsultaSaldo
    {
        [DataMember()]
        public int number_of_periods
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalFees> fees
        {
            get;
            set;
        }        
    }

    /// <summary>
    /// Simulation body. It holds the amount, the release and first-due dates as preformatted
    /// strings, the installment count, and the periods and fees. The date strings are sent exactly
    /// as set, so their format is the caller's responsibility.
    /// </summary>
    [DataContract()]
    public class BitCapitalRequestSimularSaque
    {
        [DataMember()]
        public double amount
        {
            get;
            set;
        }
        [DataMember()]
        public string loan_release_date
        {
            get;
            set;
        }
        [DataMember()]
        public string first_installment_due_date
        {
            get;
            set;
        }
        [DataMember()]
        public int number_of_installments
        {
            get;
            set;
        }
        /// <summary>
        /// Uses the same period type as the balance reply. Periods taken from
        /// BitCapitalResponseConsultaSaldo can therefore be assigned here without conversion.
        /// </summary>
        [DataMember()]
        public List<BitCapitalPeriods> periods
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalFees> fees
        {
            get;
            set;
        }
    }
    /// <summary>
    /// One fee line. It is shared by the balance query, the simulation, proposal conditions and
    /// proposal-lookup conditions, so a change here affects all four.
    /// </summary>
    [DataContract()]
    public class BitCapitalFees
    {
        [DataMember()]
        public string type
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a fee can be sent or read without a value. A missing key leaves it null
        /// rather than 0.
        /// </summary>
        [DataMember()]
        public double? amount
        {
            get;
            set;
        }
        /// <summary>
        /// A plain bool, so an unset value is sent as false.
        /// </summary>
        [DataMember()]
        public bool embedded
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Carries both [DataContract] and [Serializable]. Because the data contract is present,
    /// DataContractSerializer writes only the [DataMember] properties.
    /// </summary>
    [DataContract()]
    [Serializable()]
    public class BitCapitalPeriods
    {
        [DataMember()]
        public double amount
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the string dates in the request types, release_date is a DateTime. It therefore
        /// goes through the serializer's own date format on both read and write.
        /// </summary>
        [DataMember()]
        public DateTime release_date
        {
            get;
            set;
        }
        /// <summary>
        /// Each period keeps amount and available_amount as separate doubles. Neither value is
        /// derived from the other here.
        /// </summary>
        [DataMember()]
        public double available_amount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// One scheduled payment with its due date and amount. Lists of these appear in the simulation
    /// reply and in proposal-lookup conditions.
    /// </summary>
    [DataContract()]
    public class BitCapitalInstallments
    {
        [DataMember()]
        public DateTime due_date
        {
            get;
            set;
        }
        [DataMember()]
        public double amount
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Error object embedded in the balance and simulation replies. When the key is absent, the
    /// property on the reply stays null.
    /// </summary>
    [Serializable()]
    [DataContractAttribute()]    
    public class BitCapitalError
    {
        [DataMember()]
        public int code
        {
            get;
            set;
        }
        [DataMember()]
        public string description
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Full account registration body. Nested objects group personal, address, financial, job, bank
    /// and contact data, and two lists hold identity documents and file references.
    /// </summary>
    [DataContract()]
    public class BitCapitalCreateAccount
    {
        [DataMember()]
        public string type
        {
            get;
            set;
        }
        [DataMember()]
        public string role
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountGeneral general
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountAddress address
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountFinancial financial
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountJob job
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountBank bank
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountContact contact
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalCreateAccountDocuments> documents
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalCreateAccountArchives> archives
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Update body. It reuses the CreateAccount address, bank and contact types but has no general,
    /// financial, job, documents or archives members.
    /// </summary>
    [DataContract()]
    public class BitCapitalRefreshAccount
    {
        [DataMember()]
        public string type
        {
            get;
            set;
        }
        [DataMember()]
        public string role
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountAddress address
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountBank bank
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateAccountContact contact
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountGeneral
    {
        /// <summary>
        /// The person's name is split into separate first and last parts rather than sent as one
        /// string.
        /// </summary>
        [DataMember()]
        public BitCapitalCreateAccountGeneralName name
        {
            get;
            set;
        }
        [DataMember()]
        public string mother_name
        {
            get;
            set;
        }
        [DataMember()]
        public string father_name
        {
            get;
            set;
        }
        /// <summary>
        /// Birth date travels as a string, so the caller chooses its format.
        /// </summary>
        [DataMember()]
        public string date_birth
        {
            get;
            set;
        }

        [DataMember()]
        public string city_birth
        {
            get;
            set;
        }
        [DataMember()]
        public string marital_status
        {
            get;
            set;
        }
        [DataMember()]
        public string nationaly
        {
            get;
            set;
        }
        [DataMember()]
        public string gender
        {
            get;
            set;
        }
        /// <summary>
        /// A plain bool, so leaving it unset sends false.
        /// </summary>
        [DataMember()]
        public bool pep
        {
            get;
            set;
        }
        [DataMember()]
        public string uf_birth
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountGeneralName
    {
        [DataMember()]
        public string first
        {
            get;
            set;
        }
        [DataMember()]
        public string last
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountAddress
    {
        [DataMember()]
        public string street
        {
            get;
            set;
        }
        [DataMember()]
        public string number
        {
            get;
            set;
        }
        [DataMember()]
        public string complement
        {
            get;
            set;
        }
        [DataMember()]
        public string district
        {
            get;
            set;
        }
        [DataMember()]
        public string city
        {
            get;
            set;
        }
        [DataMember()]
        public string zip_code
        {
            get;
            set;
        }
        [DataMember()]
        public string uf
        {
            get;
            set;
        }
        [DataMember()]
        public string country
        {
            get;
            set;
        }
        [DataMember()]
        public string reference
        {
            get;
            set;
        }
        [DataMember()]
        public string type
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountFinancial
    {
        /// <summary>
        /// profit and equity are doubles; cosif is a string code passed through as text.
        /// </summary>
        [DataMember()]
        public double profit
        {
            get;
            set;
        }
        [DataMember()]
        public double equity
        {
            get;
            set;
        }
        [DataMember()]
        public string cosif
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountJob
    {
        [DataMember()]
        public string name
        {
            get;
            set;
        }
        [DataMember()]
        public string type
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Shared by account creation and account refresh.
    /// </summary>
    public class BitCapitalCreateAccountBank
    {
        [DataMember()]
        public string code
        {
            get;
            set;
        }
        [DataMember()]
        public string agency
        {
            get;
            set;
        }
        [DataMember()]
        public string dig_agency
        {
            get;
            set;
        }
        [DataMember()]
        public string account
        {
            get;
            set;
        }
        [DataMember()]
        public string dig_account
        {
            get;
            set;
        }
        [DataMember()]
        public string type
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountContact
    {
        [DataMember()]
        public string email
        {
            get;
            set;
        }
        [DataMember()]
        public string phone_prefix
        {
            get;
            set;
        }
        [DataMember()]
        public string phone
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateAccountDocuments
    {
        [DataMember()]
        public string type
        {
            get;
            set;
        }
        [DataMember()]
        public string number
        {
            get;
            set;
        }
        [DataMember()]
        public string agent
        {
            get;
            set;
        }
        [DataMember()]
        public string uf
        {
            get;
            set;
        }
        /// <summary>
        /// The expiry date is a string, like the other dates in the registration body.
        /// </summary>
        [DataMember()]
        public string exp_data
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Each archive entry points to a file by url with a tag and type; no file content is embedded.
    /// </summary>
    [DataContract()]
    public class BitCapitalCreateAccountArchives
    {
        [DataMember()]
        public string tag
        {
            get;
            set;
        }
        [DataMember()]
        public string type
        {
            get;
            set;
        }
        [DataMember()]
        public string url
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Proposal body: a product code, the accounts tied to the proposal with their relationship,
    /// and the loan conditions.
    /// </summary>
    [DataContract()]
    public class BitCapitalCreateProposal
    {
        [DataMember()]
        public string product
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalCreateProposalRelatedAccounts> related_accounts
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalCreateProposalConditions conditions
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalCreateProposalRelatedAccounts
    {
        [DataMember()]
        public string id
        {
            get;
            set;
        }
        [DataMember()]
        public string relationship
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Has the same fields as the simulation body except periods. A simulated offer's amount,
    /// dates, count and fees therefore map onto it field by field.
    /// </summary>
    [DataContract()]
    public class BitCapitalCreateProposalConditions
    {
        [DataMember()]
        public double amount
        {
            get;
            set;
        }
        [DataMember()]
        public string loan_release_date
        {
            get;
            set;
        }
        [DataMember()]
        public string first_installment_due_date
        {
            get;
            set;
        }
        [DataMember()]
        public int number_of_installments
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalFees> fees
        {
            get;
            set;
        }
    }

    #region RESPONSES
    /// <summary>
    /// Balance reply. It carries the cpf, the balance date, a flag for disregarded balance, the
    /// period count, a rate in taxa, the per-period amounts, and an error object.
    /// </summary>
    [DataContract()]
    [Serializable()]
    public class BitCapitalResponseConsultaSaldo
    {
        [DataMember()]
        public string cpf
        {
            get;
            set;
        }
        [DataMember()]
        public DateTime balance_date
        {
            get;
            set;
        }
        [DataMember()]
        public bool disregarded_balance
        {
            get;
            set;
        }
        [DataMember()]
        public int number_of_periods
        {
            get;
            set;
        }
        [DataMember()]
        public double taxa
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalPeriods> periods
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalError error
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Simulation reply. It returns the net amount, release date, yearly and monthly cost rates,
    /// the sum of the installments, and the schedule itself.
    /// </summary>
    [DataContract()]
    public class BitCapitalResponseSimulacaoSaque
    {
        [DataMember()]
        public double net_amount
        {
            get;
            set;
        }
        [DataMember()]
        public string loan_release_date
        {
            get;
            set;
        }
        [DataMember()]
        public double total_cost_yerly
        {
            get;
            set;
        }
        [DataMember()]
        public double total_cost_monthly
        {
            get;
            set;
        }
        /// <summary>
        /// The sum is taken from the reply as given. It is not computed here from the installments
        /// list.
        /// </summary>
        [DataMember()]
        public double installments_amount_sum
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalInstallments> installments
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalError error
        {
            get;
            set;
        }

    }
    /// <summary>
    /// Both msg and message are mapped, so text is captured whichever of the two keys the reply
    /// uses.
    /// </summary>
    [DataContract()]
    public class BitCapitalResponseAccount
    {
        [DataMember()]
        public string logId
        {
            get;
            set;
        }
        [DataMember()]
        public string msg
        {
            get;
            set;
        }
        [DataMember()]
        public string message
        {
            get;
            set;
        }
    }
    /// <summary>
    /// Only _id is mapped. Every other key in the account lookup reply is dropped on
    /// deserialization.
    /// </summary>
    [DataContract()]
    public class BitCapitalResponseConsultaAccount
    {
        [DataMember()]
        public string _id
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Proposal reply: a request_id plus a list of errors, each naming a path, a message and a
    /// type.
    /// </summary>
    [DataContract()]
    public class BitCapitalResponseProposal
    {
        [DataMember()]
        public string request_id
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalResponseProposalErrors> errors
        {
            get;
            set;
        }
    }

    [DataContract()]
    public class BitCapitalResponseProposalErrors
    {
        [DataMember()]
        public string path
        {
            get;
            set;
        }
        [DataMember()]
        public string message
        {
            get;
            set;
        }
        [DataMember()]
        public string type
        {
            get;
            set;
        }
    }
    #endregion

    /// <summary>
    /// Signing body. Unlike the simulation types, net amount, installment count and yearly cost are
    /// strings here, so the caller formats the numbers. The installments list holds bare amounts
    /// without due dates, and ip_address and token are sent with it.
    /// </summary>
    [DataContract()]
    public class BitCapitalAssinaCCB
    {
        [DataMember()]
        public string tax_id
        {
            get;
            set;
        }
        [DataMember()]
        public string net_amount
        {
            get;
            set;
        }
        [DataMember()]
        public string number_of_installments
        {
            get;
            set;
        }
        [DataMember()]
        public List<double> installments
        {
            get;
            set;
        }

        [DataMember()]
        public string total_cost_yerly
        {
            get;
            set;
        }
        [DataMember()]
        public string ip_address
        {
            get;
            set;
        }
        [DataMember()]
        public string token
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Carries a single hash string.
    /// </summary>
    [DataContract()]
    public class BitCapitalHashAssinaCCB
    {
        [DataMember()]
        public string hash
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Token is PascalCase, unlike the other members here, so the reply key must be spelled Token
    /// exactly to be read.
    /// </summary>
    [DataContract()]
    public class BitCapitalResponseJWT
    {
        [DataMember()]
        public string Token
        {
            get;
            set;
        }
    }


    /// <summary>
    /// Proposal lookup reply: code, product, token, id, the full conditions and a ccb string.
    /// </summary>
    [DataContract()]
    public class BitCapitalConsultaProposta
    {
        [DataMember()]
        public string code
        {
            get;
            set;
        }
        [DataMember()]
        public string product
        {
            get;
            set;
        }
        [DataMember()]
        public string token
        {
            get;
            set;
        }
        [DataMember()]
        public string id
        {
            get;
            set;
        }
        [DataMember()]
        public BitCapitalConsultaProposalConditions conditions
        {
            get;
            set;
        }
        [DataMember()]
        public string ccb
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Combines proposal terms with simulation results. It holds the dates, net amount, monthly and
    /// yearly cost, installment sum and count, the dated schedule, and the fees.
    /// </summary>
    [DataContract()]
    public class BitCapitalConsultaProposalConditions
    {
        [DataMember()]
        public string loan_release_date
        {
            get;
            set;
        }
        [DataMember()]
        public double net_amount
        {
            get;
            set;
        }
        [DataMember()]
        public double total_cost_monthly
        {
            get;
            set;
        }
        [DataMember()]
        public double total_cost_yerly
        {
            get;
            set;
        }
        [DataMember()]
        public double installments_amount_sum
        {
            get;
            set;
        }
        [DataMember()]
        public string first_installment_due_date
        {
            get;
            set;
        }
        [DataMember()]
        public int number_of_installments
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalInstallments> installments
        {
            get;
            set;
        }
        [DataMember()]
        public List<BitCapitalFees> fees
        {
            get;
            set;
        }

    }

    /// <summary>
    /// Pairs an account id with JSON text in JSonPost. Because that JSON is held as a string, it is
    /// written as an escaped string value, not as a nested object.
    /// </summary>
    [DataContract()]
    public class BitCapitalDadosBancarios
    {
        [DataMember()]
        public string IDConta
        {
            get;
            set;
        }

        [DataMember()]
        public string JSonPost
        {
            get;
            set;
        }

    }


}
