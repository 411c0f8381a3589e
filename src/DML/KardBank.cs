/*
 * Holds the contracts for KardBank simulation and CPF lookup calls. One simulation request carries
 * ValorEmprestimo, QtdeParcelas, Taxa and two dates held as strings. The other wraps NrConta,
 * ValorEmprestimo and a Parcelas array under Input. The response pairs a return-message block with
 * a nested simulation result reached through SimulacaoDividaMultiplaResponseNewSDT.data[i].data,
 * whose installments list holds per-installment amounts and dates. No Name is set, so each
 * property name, whether PascalCase or snake_case, is the exact JSON key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class KardBankRequestSimulacaoSemConta
    {
        [DataMember]
        public Double ValorEmprestimo { get; set; }
        [DataMember]
        public int QtdeParcelas { get; set; }
        [DataMember]
        public double Taxa { get; set; }
        /// <summary>
        /// These dates travel as strings rather than DateTime, so the caller chooses the format and
        /// the text is passed through unchanged.
        /// </summary>
        [DataMember]
        public string DataDesembolso { get; set; }
        [DataMember]
        public string DataPrimeiraParcela { get; set; }
    }

    [DataContract]
    public class KardBankRequestSimulacao
    {
        /// <summary>
        /// The request body is nested one level: the JSON is an object whose Input key holds
        /// NrConta, ValorEmprestimo and Parcelas.
        /// </summary>
        [DataMember]
        public KardBankRequestSimulacaoInput Input { get; set; }
    }

    [DataContract]
    public class KardBankRequestSimulacaoInput
    {
        [DataMember]
        public string NrConta { get; set; }

        [DataMember]
        public double ValorEmprestimo { get; set; }

        /// <summary>
        /// A null array is written as null rather than omitted, while an empty one is written as
        /// [].
        /// </summary>
        [DataMember]
        public Int32[] Parcelas { get; set; }
    }

    [DataContract]
    public class KardBankResponseSimulacao
    {
        [DataMember]
        public KardBankResponseMsgRetornoSDT MsgRetornoSDT { get; set; }

        [DataMember]
        public KardBankResponseSimulacaoSDT SimulacaoDividaMultiplaResponseNewSDT { get; set; }
    }

    [DataContract]
    public class KardBankResponseMsgRetornoSDT
    {
        [DataMember]
        public string CartaoNumero { get; set; }
        /// <summary>
        /// ErroCode and NossoNumero are ints, so a reply that omits them leaves 0, which cannot be
        /// told apart from a 0 that was actually sent.
        /// </summary>
        [DataMember]
        public int ErroCode { get; set; }
        [DataMember]
        public string ErroDescricao { get; set; }
        [DataMember]
        public int NossoNumero { get; set; }
    }

    /// <summary>
    /// Uses lowercase code and message keys, unlike the PascalCase members of
    /// KardBankResponseMsgRetornoSDT.
    /// </summary>
    [DataContract]
    public class KardBankResponseError
    {
        [DataMember]
        public int code { get; set; }
        [DataMember]
        public string message { get; set; }
    }

    #region Simulacao SDT

    [DataContract]
    public class KardBankResponseSimulacaoSDT
    {
        /// <summary>
        /// There are two levels named data: this list holds wrappers, and each wrapper's data
        /// property holds the simulation figures. A read path therefore looks like
        /// data[0].data.cet.
        /// </summary>
        [DataMember]
        public List<KardBankResponseSimulacaoSDTData> data { get; set; }
    }

    [DataContract]
    public class KardBankResponseSimulacaoSDTData
    {
        [DataMember]
        public KardBankResponseSimulacaoSDTDataData data { get; set; }
    }

    [DataContract]
    public class KardBankResponseSimulacaoSDTDataData
    {
        [DataMember]
        public double annual_cet { get; set; }
        [DataMember]
        public double assignment_amount { get; set; }
        [DataMember]
        public double cet { get; set; }
        [DataMember]
        public double contract_fee_amount { get; set; }
        [DataMember]
        public double disbursed_issue_amount { get; set; }
        [DataMember]
        public string disbursement_date { get; set; }
        [DataMember]
        public double external_contract_fee_amount { get; set; }
        [DataMember]
        public double iof_amount { get; set; }
        [DataMember]
        public double issue_amount { get; set; }
        [DataMember]
        public string issue_date { get; set; }
        [DataMember]
        public double net_external_contract_fee_amount { get; set; }
        /// <summary>
        /// number_of_installments is a double, so a count of 12 is stored as 12.0 and must be cast
        /// before being used as an int loop bound or index.
        /// </summary>
        [DataMember]
        public double number_of_installments { get; set; }
        [DataMember]
        public double total_pre_fixed_amount { get; set; }
        [DataMember]
        public KardBankResponseSimulacaoSDTDataDataRate prefixed_interest_rate { get; set; }
        [DataMember]
        public List<KardBankResponseSimulacaoSDTDataDataInstallments> installments { get; set; }
    }

    [DataContract]
    public class KardBankResponseSimulacaoSDTDataDataRate
    {
        [DataMember]
        public double annual_rate { get; set; }
        [DataMember]
        public double daily_rate { get; set; }
        [DataMember]
        public double monthly_rate { get; set; }
        [DataMember]
        public string interest_base { get; set; }
    }

    [DataContract]
    public class KardBankResponseSimulacaoSDTDataDataInstallments
    {
        [DataMember]
        public double calendar_days { get; set; }
        [DataMember]
        public string due_date { get; set; }
        [DataMember]
        public double due_principal { get; set; }
        /// <summary>
        /// The key first_due_date_KDB mixes cases, and with no Name given the property must keep
        /// this exact spelling to bind.
        /// </summary>
        [DataMember]
        public string first_due_date_KDB { get; set; }
        /// <summary>
        /// Also a double, so installment number 3 is held as 3.0.
        /// </summary>
        [DataMember]
        public double installment_number { get; set; }
        [DataMember]
        public double pre_fixed_amount { get; set; }
        [DataMember]
        public double principal_amortization_amount { get; set; }
        [DataMember]
        public double tax_amount { get; set; }
        [DataMember]
        public double total_amount { get; set; }
        [DataMember]
        public double workdays { get; set; }
    }

    #endregion

    [DataContract]
    public class KardBankRequestConsultaCPF
    {
        /// <summary>
        /// Wrapped under the key ConsultaCPF, so the body sent is an object holding one inner
        /// object with CPF, Protocolo, Matricula and Associada.
        /// </summary>
        [DataMember]
        public KardBankRequestConsultaCPFBody ConsultaCPF { get; set; } 
    }

    [DataContract]
    public class KardBankRequestConsultaCPFBody
    {
        [DataMember]
        public string CPF { get; set; }
        [DataMember]
        public string Protocolo { get; set; }
        [DataMember]
        public string Matricula { get; set; }
        /// <summary>
        /// Associada is an int, so when it is left unset it is sent as 0 rather than omitted.
        /// </summary>
        [DataMember]
        public int Associada { get; set; }
    }

    [DataContract]
    public class KardBankResponseConsultaCPF
    {
        /// <summary>
        /// This is the single Retorno key; if it is absent from the reply, Retorno stays null.
        /// </summary>
        [DataMember]
        public KardBankResponseConsultaCPFRetorno Retorno { get; set; }
    }
}
