/*
 * Data contracts for a loan simulation response and the error bodies returned with such calls.
 * SimulacaoResponse carries amounts, rates, start and due dates, a per-installment schedule of
 * PaymentItems and an errors list of ResponseErros. The two extra error classes wrap errors either
 * as objects with a message or as plain strings. No DataMember sets a Name, so each wire field
 * name is the property name exactly as spelled and cased.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class SimulacaoResponse
    {
        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string calculateByValueType { get; set; }

        [DataMember]
        public double requestedAmount { get; set; }

        [DataMember]
        public double initialValue { get; set; }

        [DataMember]
        public double liquidValue { get; set; }

        [DataMember]
        public double monthlyInterest { get; set; }

        [DataMember]
        public double yearlyInterest { get; set; }

        [DataMember]
        public DateTime startDate { get; set; }

        [DataMember]
        public DateTime dueDate { get; set; }

        [DataMember]
        public double comm { get; set; }

        [DataMember]
        public double finTax { get; set; }

        [DataMember]
        public double effectiveMonthlyCost { get; set; }

        [DataMember]
        public double effectiveYearlyCost { get; set; }

        /// <summary>
        /// One PaymentItems entry per scheduled installment; the list has no initializer, so when
        /// the field is absent it stays null rather than empty and callers must check before
        /// iterating.
        /// </summary>
        [DataMember]
        public List<PaymentItems> paymentScheduleItems { get; set; }

        [DataMember]
        public List<ResponseErros> errors { get; set; }

    }

    [DataContract]
    public class PaymentItems
    {
        [DataMember]
        public DateTime dueDate { get; set; }
        [DataMember]
        public double principalAmountInCents { get; set; }
        [DataMember]
        public double amortization { get; set; }
        [DataMember]
        public double interest { get; set; }
        [DataMember]
        public double financeTax { get; set; }
        [DataMember]
        public double payment { get; set; }
    }

    [DataContract]
    public class ResponseErros
    {
        [DataMember]
        public string message { get; set; }
    }

    [DataContract]
    public class ResponseErrorsLista
    {
        [DataMember]
        public List<ResponseErros> errors { get; set; }
    }


    /// <summary>
    /// Differs from ResponseErrorsLista only in holding errors as plain strings instead of objects
    /// with a message, so each class reads only its own shape of errors array.
    /// </summary>
    [DataContract]
    public class ResponseErrors
    {
        [DataMember]
        public List<string> errors { get; set; }
    }
}
