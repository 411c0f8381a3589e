/*
 * Data contracts for two response payloads. One is a contract query response whose Result carries
 * a list of ResumoUY3 summaries. The other is a credit note, GETCreditNoteUY3, with warranties, an
 * Amortization block and payment schedule items. No DataMember here sets a Name, so each key
 * equals its property name, and renaming a property changes the key it is read from and written
 * to. Several members are typed object or List<object>, so their content stays untyped and callers
 * must cast or inspect it. Nothing here validates or computes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace TELVOVIO.BPOConsig.DML
{
    [DataContract()]
    public class ConsultaContratosPortabUY3Response
    {
        /// <summary>
        /// DataSet, Status, Doc and AnalysisGroup are plain strings with no enum mapping, so any
        /// value the payload sends is accepted as it is.
        /// </summary>
        [DataMember()]
        public string DataSet { get; set; }
        [DataMember()]
        public string Status { get; set; }
        [DataMember()]
        public string Doc { get; set; }
        [DataMember()]
        public string AnalysisGroup { get; set; }
        /// <summary>
        /// A missing Score deserializes to 0, and a missing Sucesso to false, which cannot be told
        /// apart from real values.
        /// </summary>
        [DataMember()]
        public double Score { get; set; }
        [DataMember()]
        public ResultUY3 Result { get; set; }
        [DataMember()]
        public string Id { get; set; }
        /// <summary>
        /// CreatedAt is a non-nullable DateTime, so a missing value leaves DateTime.MinValue,
        /// whereas UpdatedAt is nullable and stays null.
        /// </summary>
        [DataMember()]
        public DateTime CreatedAt { get; set; }
        [DataMember()]
        public CreatedByUY3 CreatedBy { get; set; }
        [DataMember()]
        public string Tenant { get; set; }
        [DataMember()]
        public string TenantDisplay { get; set; }
        [DataMember()]
        public DateTime? UpdatedAt { get; set; }
        [DataMember()]
        public object UpdatedBy { get; set; }
        [DataMember()]
        public object OwnerUser { get; set; }
        [DataMember()]
        public object OwnerGroup { get; set; }
    }

    [DataContract()]
    public class ResultUY3
    {
        [DataMember()]
        public bool Sucesso { get; set; }
        [DataMember()]
        public string CodRetorno { get; set; }
        [DataMember()]
        public string Mensagem { get; set; }
        [DataMember()]
        public object Boleto { get; set; }
        [DataMember()]
        public List<object> Historicos { get; set; }
        [DataMember()]
        public List<object> Servidores { get; set; }
        /// <summary>
        /// Stays null when the payload lacks it.
        /// </summary>
        [DataMember()]
        public List<ResumoUY3> Resumos { get; set; }
    }

    [DataContract()]
    public class ResumoUY3
    {
        [DataMember()]
        public int AdeNumero { get; set; }
        [DataMember()]
        public string AdeIdentificador { get; set; }
        [DataMember()]
        public object Indice { get; set; }
        [DataMember()]
        public string Responsavel { get; set; }
        [DataMember()]
        public string Servico { get; set; }
        [DataMember()]
        public string CodVerba { get; set; }
        [DataMember()]
        public DateTime DataReserva { get; set; }
        [DataMember()]
        public double ValorParcela { get; set; }
        [DataMember()]
        public int Prazo { get; set; }
        [DataMember()]
        public int Pagas { get; set; }
        [DataMember()]
        public string Situacao { get; set; }
        [DataMember()]
        public string ServicoCodigo { get; set; }
        [DataMember()]
        public string StatusCodigo { get; set; }
        [DataMember()]
        public string Consignataria { get; set; }
        [DataMember()]
        public string ConsignatariaCodigo { get; set; }
    }

    [DataContract()]
    public class CreatedByUY3
    {
        [DataMember()]
        public string UserId { get; set; }
        [DataMember()]
        public string RegistrationNumber { get; set; }
        [DataMember()]
        public string UserIdDisplay { get; set; }
        [DataMember()]
        public string TenantDisplay { get; set; }
        [DataMember()]
        public string Tenant { get; set; }
        [DataMember()]
        public string TenantName { get; set; }
    }

    [DataContract()]
    public class GETCreditNoteUY3
    {
        [DataMember()]
        public string id { get; set; }
        [DataMember()]
        public string tenant { get; set; }
        [DataMember()]
        public int creditNoteNo { get; set; }
        [DataMember()]
        public string productId { get; set; }
        /// <summary>
        /// A credit note can carry several warranty entries, or null when the key is absent.
        /// </summary>
        [DataMember()]
        public List<GETCreditNoteUY3DataWarranty> warranty { get; set; }
        /// <summary>
        /// Fully qualified reference to the Amortization class in this namespace, which brings
        /// along its explicit camelCase key names.
        /// </summary>
        [DataMember()]
        public TELVOVIO.BPOConsig.DML.Amortization amortization { get; set; }
        [DataMember()]
        public List<PaymentItems> paymentScheduleItems { get; set; }
    }

    [DataContract()]
    public class GETCreditNoteUY3DataWarranty
    {
        [DataMember()]
        public string warrantyType { get; set; }
        [DataMember()]
        public string warrantyOption { get; set; }
        [DataMember()]
        public bool constituted { get; set; }
        [DataMember()]
        public string payrollAgreementWarrantyStatus { get; set; }
        [DataMember()]
        public string payrollAgreementWarrantyStatusDisplay { get; set; }
        [DataMember()]
        public string employeeCode { get; set; }
        [DataMember()]
        public string agreementCode { get; set; }
        [DataMember()]
        public string payrollAgreementName { get; set; }
        /// <summary>
        /// Held as text rather than a number, so it must be parsed before arithmetic. The same
        /// holds for warrantyDeadline, which is not a DateTime.
        /// </summary>
        [DataMember()]
        public string paymentAmountInCents { get; set; }
        [DataMember()]
        public string warrantyDeadline { get; set; }
        [DataMember()]
        public string simulationRegistrationNumber { get; set; }
    }
}
