/*
 * Holds request and response contracts for token issue, balance query, FGTS simulation and
 * operation submission. The token, balance and simulation responses wrap their payload in data,
 * next to message and requestId. Request classes map PascalCase properties to lowercase or
 * snake_case keys through DataMember Name, while the response classes use lowercase property names
 * directly as keys. J17RequestOperationFgtsTC is shared by the simulation and operation requests.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class J17ResponseErrorData
    {
        /// <summary>
        /// The Name "error" equals the property name, so the key matches the default.
        /// </summary>
        [DataMember(Name = "error")]
        public string error { get; set; }
    }

    [DataContract]
    public class J17TokenResponse
    {
        [DataMember] public J17TokenResponseData data { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string requestId { get; set; }

    }

    [DataContract]
    public class J17TokenResponseData
    {
        /// <summary>
        /// expires_in is a plain int count; nothing here stores when the token arrived, so any
        /// expiry moment has to be worked out from the receive time.
        /// </summary>
        [DataMember] public int expires_in { get; set; }
        [DataMember] public string token { get; set; }
    }

    [DataContract]
    public class J17ResponseConsultaSaldo
    {
        [DataMember] public J17ResponseConsultaSaldoData data { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string requestId { get; set; }

    }

    [DataContract]
    public class J17ResponseConsultaSaldoData
    {
        [DataMember] public string id { get; set; }
        [DataMember] public string cpf { get; set; }
        [DataMember] public int limit { get; set; }
        [DataMember] public double valorMaximoEmprestimo { get; set; }
        [DataMember] public string dataSaldo { get; set; }
        [DataMember] public int quantidadePedidos { get; set; }
        /// <summary>
        /// This error text sits inside the success data, separate from J17ResponseSaldoError, so
        /// this type allows a reply to carry data and an error together.
        /// </summary>
        [DataMember] public string error { get; set; }
        [DataMember] public List<J17ResponseConsultaSaldoDataPeriodos> periodos { get; set; }
    }

    /// <summary>
    /// Each period has a due date string, a value and an amount to anticipate, matching
    /// J17RequestSimulationFgtsInstallment field for field (expirationDate, value,
    /// anticipateValue).
    /// </summary>
    [DataContract]
    public class J17ResponseConsultaSaldoDataPeriodos
    {
        [DataMember] public string dataVencimento { get; set; }
        [DataMember] public double valor { get; set; }
        [DataMember] public double valorAntecipar { get; set; }
    }

    /// <summary>
    /// Componente and Desconto have the same codigo, tipo and valor members but are separate types,
    /// so a change to one shape does not reach the other.
    /// </summary>
    [DataContract]
    public class J17ResponseSimulationFgtsComponente
    {
        [DataMember] public string codigo { get; set; }
        [DataMember] public string tipo { get; set; }
        [DataMember] public double valor { get; set; }
    }

    [DataContract]
    public class J17ResponseSimulationFgtsData
    {
        [DataMember] public string dataDesembolso { get; set; }
        [DataMember] public double valorMaximoEmprestimo { get; set; }
        [DataMember] public double valorIof { get; set; }
        [DataMember] public double valorEmissao { get; set; }
        [DataMember] public double cet { get; set; }
        [DataMember] public double cetAnual { get; set; }
        [DataMember] public List<J17ResponseSimulationFgtsComponente> componentes { get; set; }
        /// <summary>
        /// fluxoPagamentos holds one row per payment, and each row has its own descontos list.
        /// </summary>
        [DataMember] public List<J17ResponseSimulationFgtsFluxoPagamento> fluxoPagamentos { get; set; }

    }

    [DataContract]
    public class J17ResponseSimulationFgtsDesconto
    {
        [DataMember] public string codigo { get; set; }
        [DataMember] public string tipo { get; set; }
        [DataMember] public double valor { get; set; }
    }

    [DataContract]
    public class J17ResponseSimulationFgtsFluxoPagamento
    {
        [DataMember] public string dataParcela { get; set; }
        [DataMember] public int quantidadeDiasDiferenca { get; set; }
        [DataMember] public double valorTotalParcela { get; set; }
        [DataMember] public double valorPrincipalMaximo { get; set; }
        [DataMember] public double valorJuros { get; set; }
        [DataMember] public double valorDescontos { get; set; }
        [DataMember] public double valorAmortizacao { get; set; }
        [DataMember] public double valorParcela { get; set; }
        [DataMember] public double saldoDevedor { get; set; }
        [DataMember] public List<J17ResponseSimulationFgtsDesconto> descontos { get; set; }
    }

    [DataContract]
    public class J17ResponseSimulationFgts
    {
        [DataMember] public J17ResponseSimulationFgtsData data { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public string requestId { get; set; }

    }

    [DataContract]
    public class J17RequestSimulationFgtsInstallment
    {
        [DataMember] public string expirationDate { get; set; }
        [DataMember] public double value { get; set; }
        [DataMember] public double anticipateValue { get; set; }
    }

    /// <summary>
    /// The Name values fix the wire keys; for example, CompanyId goes out as company_id. Renaming a
    /// property leaves the payload unchanged, but editing a Name changes it.
    /// </summary>
    [DataContract]
    public class J17RequestOperationFgts
    {
        /// <summary>
        /// OperationDate is a DateTime, so the serializer picks its text form, whereas
        /// J17RequestSimulationFgts.Date is a string sent exactly as the caller formats it.
        /// </summary>
        [DataMember(Name = "operationDate")]
        public DateTime OperationDate { get; set; }

        [DataMember(Name = "company_id")]
        public string CompanyId { get; set; }

        [DataMember(Name = "simulation")]
        public J17RequestOperationFgtsSimulation Simulation { get; set; }

        [DataMember(Name = "person")]
        public J17RequestOperationFgtsPerson Person { get; set; }

        [DataMember(Name = "antifraud")]
        public string Antifraud { get; set; }

        [DataMember(Name = "tc")]
        public J17RequestOperationFgtsTC Tc { get; set; }

        [DataMember(Name = "webhookUrl")]
        public string WebhookUrl { get; set; }
    }

    /// <summary>
    /// Type string plus a double Value, used as Tc in both the operation and the simulation
    /// requests.
    /// </summary>
    [DataContract]
    public class J17RequestOperationFgtsTC
    {
        [DataMember(Name = "type")]
        public string Type { get; set; }

        [DataMember(Name = "value")]
        public double Value { get; set; }
    }

    /// <summary>
    /// Request body for a J17 FGTS simulation; Installment holds the balance periods to anticipate.
    /// </summary>
    [DataContract]
    public class J17RequestSimulationFgts
    {
        [DataMember(Name = "cpf")]
        public string Cpf { get; set; }

        [DataMember(Name = "date")]
        public string Date { get; set; }

        [DataMember(Name = "type")]
        public string Type { get; set; }

        /// <summary>
        /// The installment list is null until assigned.
        /// </summary>
        [DataMember(Name = "installment")]
        public List<J17RequestSimulationFgtsInstallment> Installment { get; set; }

        [DataMember(Name = "tc")]
        public J17RequestOperationFgtsTC Tc { get; set; }
    }

    /// <summary>
    /// Error reply of the J17 balance query; the error text sits in data.error.
    /// </summary>
    [DataContract]
    public class J17ResponseSaldoError
    {
        [DataMember(Name = "message")]
        public string Message { get; set; }

        /// <summary>
        /// data has no Name, so its key is the property name itself; Message gets "message" to
        /// match that lowercase style.
        /// </summary>
        [DataMember]
        public J17ResponseErrorData data { get; set; }
    }
}
