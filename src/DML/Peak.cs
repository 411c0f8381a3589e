/*
 * Request and reply shapes for a remote service: client credentials, a simulation built from a cpf
 * or from scheduled fgts amounts, the simulated operation with a per-period schedule, and the
 * parts of a ccb issuance request (signature, bank account with an optional pix key, personal
 * data, address and operation terms). Replies arrive wrapped in PeakResponseBase<T>, whose data
 * field holds the call-specific payload, such as PeakResponseSimularParcelasFgtsData. No
 * [DataMember] here sets a Name, so each property name, in its lower-case or snake_case spelling,
 * is the serialized key, and renaming a property changes the payload.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Generic envelope: data is typed per call by T, and error_message plus the errors list of
    /// field and message pairs carry failure detail. Nothing in the type ties success to which of
    /// these is filled, so a reader should check success before relying on data.
    /// </summary>
    [DataContract]
    public class PeakResponseBase<T>
    {
        [DataMember]
        public bool success { get; set; }

        [DataMember]
        public T data { get; set; }
        [DataMember]
        public string error_message { get; set; }

        [DataMember]
        public List<PeakResponseError> errors { get; set; }
    }

    [DataContract]
    public class PeakResponseError
    {
        [DataMember]
        public string field { get; set; }

        [DataMember]
        public string message { get; set; }
    }

    [DataContract]
    public class PeakRequestAuth
    {
        [DataMember]
        public string client_id { get; set; }

        [DataMember]
        public string client_secret { get; set; }
    }

    /// <summary>
    /// Simulation by cpf: periodQuantity and tac are whole numbers and taxa is a double.
    /// </summary>
    [DataContract]
    public class PeakRequestSimularOperacaoFgts
    {
        [DataMember]
        public string cpf { get; set; }

        [DataMember]
        public int periodQuantity { get; set; }

        [DataMember]
        public int tac { get; set; }

        [DataMember]
        public double taxa { get; set; }
    }

    /// <summary>
    /// Marked [DataContract] with no [DataMember], so it serializes to an object with no fields; it
    /// gives a concrete IPeakWebhookData with no payload.
    /// </summary>
    [DataContract]
    public class PeakWebhookBaseData : IPeakWebhookData
    {
        public PeakWebhookBaseData() { }
    }

    /// <summary>
    /// One scheduled amount in parcelas_fgts, sent with the camelCase keys dataRepasse and valor.
    /// PeakRequestSimularParcelasFgtsParcelaFgts and PeakRequestEmitirCcbFgtsParcelaFgts have the
    /// same two members and produce the same keys.
    /// </summary>
    [DataContract]
    public class PeakRequestSimularParcelasFgtsParcelasFgts
    {
        [DataMember]
        public DateTime dataRepasse { get; set; }
        [DataMember]
        public double valor { get; set; }
    }

    /// <summary>
    /// data_credito is a string here, so the caller fixes its format, while the reply returns
    /// data_credito as a DateTime. taxa is a nested object holding a single mes value, and
    /// parcelas_fgts lists the scheduled amounts.
    /// </summary>
    [DataContract]
    public class PeakRequestSimularParcelasFgts
    {
        [DataMember]
        public string data_credito { get; set; }
        [DataMember]
        public int carencia { get; set; }
        [DataMember]
        public double tac { get; set; }
        [DataMember]
        public PeakRequestSimularParcelasFgtsTaxa taxa { get; set; }
        [DataMember]
        public int amortizacao { get; set; }
        [DataMember]
        public int produto { get; set; }
        [DataMember]
        public int prazo { get; set; }
        [DataMember]
        public List<PeakRequestSimularParcelasFgtsParcelasFgts> parcelas_fgts { get; set; }
    }

    [DataContract]
    public class PeakRequestSimularParcelasFgtsTaxa
    {
        [DataMember]
        public double mes { get; set; }
    }

    /// <summary>
    /// Holds the same kind of date and amount as the parcelas_fgts items, but under the keys
    /// data_repasse and Valor, so it cannot stand in for them in a payload.
    /// </summary>
    [DataContract]
    public class PeakRequestSimularParcelasFgtsParcela
    {
        [DataMember]
        public DateTime data_repasse { get; set; }
        [DataMember]
        public double Valor { get; set; }
    }

    /// <summary>
    /// Simulated operation returned in PeakResponseBase&lt;T&gt;.data. The fields typed as object
    /// (data_pagamento, taxas_administrativas, statusPagamento, documentoCessionario, descricao,
    /// protocolo, codigo_ispb, transactionId) accept any shape, including null, so code reading
    /// them must check the runtime type. Several amount fields, such as investimento and
    /// retorno_bruto, are int and hold only whole numbers.
    /// </summary>
    [DataContract]
    public class PeakResponseSimularParcelasFgtsData
    {
        [DataMember]
        public int investimento { get; set; }

        [DataMember]
        public double valor_emprestimo { get; set; }

        [DataMember]
        public double valor_liquido { get; set; }

        [DataMember]
        public PeakResponseSimularParcelasFgtsDataTaxas taxas { get; set; }

        [DataMember]
        public int prazo { get; set; }

        [DataMember]
        public DateTime data_credito { get; set; }

        [DataMember]
        public object data_pagamento { get; set; }

        [DataMember]
        public double iof_adicional { get; set; }

        [DataMember]
        public double iof_total { get; set; }

        [DataMember]
        public double iof_max { get; set; }

        [DataMember]
        public double tac { get; set; }

        [DataMember]
        public double despesas { get; set; }

        [DataMember]
        public int retorno_bruto { get; set; }

        [DataMember]
        public int retorno_liquido { get; set; }

        [DataMember]
        public int ir_total { get; set; }

        [DataMember]
        public int tipo_amortizacao { get; set; }

        [DataMember]
        public int produto { get; set; }

        [DataMember]
        public object taxas_administrativas { get; set; }

        [DataMember]
        public int valor_da_garantia { get; set; }

        [DataMember]
        public int valor_quitacao_divida { get; set; }

        [DataMember]
        public int retorno_mensal { get; set; }

        [DataMember]
        public double valor_parcela_tomador { get; set; }

        [DataMember]
        public double cet_anual { get; set; }

        [DataMember]
        public double cet_mensal { get; set; }

        /// <summary>
        /// parcelas_investidor is a list of object, so its items carry no typed members;
        /// parcelas_tomador holds one typed row per period.
        /// </summary>
        [DataMember]
        public List<object> parcelas_investidor { get; set; }

        [DataMember]
        public List<PeakResponseSimularParcelasFgtsDataParcelasTomador> parcelas_tomador { get; set; }

        [DataMember]
        public int cobranca_por_parcela { get; set; }

        [DataMember]
        public int taxa_cobranca { get; set; }

        [DataMember]
        public int tipo_emprestimo { get; set; }

        [DataMember]
        public int tipo_de_transferencia { get; set; }

        [DataMember]
        public bool cedida { get; set; }

        [DataMember]
        public object statusPagamento { get; set; }

        [DataMember]
        public object documentoCessionario { get; set; }

        [DataMember]
        public object descricao { get; set; }

        [DataMember]
        public object protocolo { get; set; }

        [DataMember]
        public object codigo_ispb { get; set; }

        [DataMember]
        public object transactionId { get; set; }
    }

    /// <summary>
    /// One row of parcelas_tomador, indexed by periodo, with both dates as DateTime. Money fields
    /// are double, except prestacao_sem_seg, the seguro_ fields and tarifa_adm, which are int.
    /// </summary>
    [DataContract]
    public class PeakResponseSimularParcelasFgtsDataParcelasTomador
    {
        [DataMember]
        public int periodo { get; set; }

        [DataMember]
        public DateTime data_credito { get; set; }

        [DataMember]
        public DateTime data_pagamento { get; set; }

        [DataMember]
        public int dias_periodo { get; set; }

        [DataMember]
        public int dias_acumulados { get; set; }

        [DataMember]
        public double saldo_inicial { get; set; }

        [DataMember]
        public double prestacao { get; set; }

        [DataMember]
        public int prestacao_sem_seg { get; set; }

        [DataMember]
        public double saldo_final { get; set; }

        [DataMember]
        public double amortizacao_principal { get; set; }

        [DataMember]
        public double saldo_principal { get; set; }

        [DataMember]
        public double amortizacao_juros { get; set; }

        [DataMember]
        public double saldo_juros { get; set; }

        [DataMember]
        public double valor_liberado { get; set; }

        [DataMember]
        public int seguro_mip { get; set; }

        [DataMember]
        public int seguro_dfi { get; set; }

        [DataMember]
        public int seguro_prestamista { get; set; }

        [DataMember]
        public int tarifa_adm { get; set; }

        [DataMember]
        public double iof { get; set; }

        [DataMember]
        public double taxa_mes { get; set; }

        [DataMember]
        public int carencia { get; set; }

        [DataMember]
        public int tipo_emprestimo { get; set; }
    }

    /// <summary>
    /// Rate pair in the reply: ano and mes are both doubles, while the simulation request sends
    /// only mes through PeakRequestSimularParcelasFgtsTaxa.
    /// </summary>
    [DataContract]
    public class PeakResponseSimularParcelasFgtsDataTaxas
    {
        [DataMember]
        public double ano { get; set; }

        [DataMember]
        public double mes { get; set; }
    }

    [DataContract]
    public class PeakRequestSimularParcelasFgtsParcelaFgts
    {
        [DataMember]
        public DateTime dataRepasse { get; set; }
        [DataMember]
        public double valor { get; set; }
    }

    /// <summary>
    /// Signature settings for issuance: autenticacao is free text, and notificar stays false when
    /// not set.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsAssinatura
    {
        [DataMember]
        public string autenticacao { get; set; }

        [DataMember]
        public PeakRequestEmitirCcbFgtsAssinaturaAutenticacao_adicional autenticacao_adicional { get; set; }

        [DataMember]
        public bool notificar { get; set; }

        [DataMember]
        public string mensagem { get; set; }
    }

    /// <summary>
    /// codigo_banco is an int, so a code written with leading zeros, such as 007, is sent as 7.
    /// agencia, conta and digito_conta are strings and keep their exact characters. pix is a nested
    /// key and type pair that stays null when not set.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsContaBancaria
    {
        [DataMember]
        public string titular { get; set; }

        [DataMember]
        public string documento { get; set; }

        [DataMember]
        public int codigo_banco { get; set; }

        [DataMember]
        public string conta { get; set; }

        [DataMember]
        public string digito_conta { get; set; }

        [DataMember]
        public string agencia { get; set; }

        [DataMember]
        public string tipo_de_conta { get; set; }

        [DataMember]
        public int tipo_de_transferencia { get; set; }

        [DataMember]
        public PeakRequestEmitirCcbFgtsPix pix { get; set; }
    }

    /// <summary>
    /// Every personal field, data_nascimento included, is a string, so date format and allowed
    /// values are up to the caller.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsDadosPf
    {
        [DataMember]
        public string registro_geral { get; set; }

        [DataMember]
        public string orgao_emissor { get; set; }

        [DataMember]
        public string estado_civil { get; set; }

        [DataMember]
        public string profissao { get; set; }

        [DataMember]
        public string genero { get; set; }

        [DataMember]
        public string nome_da_mae { get; set; }

        [DataMember]
        public string data_nascimento { get; set; }
    }

    /// <summary>
    /// Address parts are all strings, so cep keeps any leading zeros.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsEndereco
    {
        [DataMember]
        public string cidade { get; set; }

        [DataMember]
        public string estado { get; set; }

        [DataMember]
        public string cep { get; set; }

        [DataMember]
        public string logradouro { get; set; }

        [DataMember]
        public string complemento { get; set; }

        [DataMember]
        public string numero { get; set; }

        [DataMember]
        public string bairro { get; set; }
    }

    /// <summary>
    /// Operation terms for issuance: tac is a double, and produto, tipo_amortizacao and prazo are
    /// ints. parcelas_fgts uses PeakRequestEmitirCcbFgtsParcelaFgts items, which have the same
    /// dataRepasse and valor keys as the simulation request.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsOperacao
    {
        [DataMember]
        public int tipo_de_transferencia { get; set; }

        [DataMember]
        public string descricao { get; set; }

        [DataMember]
        public PeakRequestEmitirCcbFgtsTaxa taxa { get; set; }

        [DataMember]
        public double tac { get; set; }

        [DataMember]
        public int produto { get; set; }

        [DataMember]
        public int tipo_amortizacao { get; set; }

        [DataMember]
        public int prazo { get; set; }

        [DataMember]
        public List<PeakRequestEmitirCcbFgtsParcelaFgts> parcelas_fgts { get; set; }
    }

    [DataContract]
    public class PeakRequestEmitirCcbFgtsParcelaFgts
    {
        [DataMember]
        public DateTime dataRepasse { get; set; }
        [DataMember]
        public double valor { get; set; }
    }

    [DataContract]
    public class PeakRequestEmitirCcbFgtsPix
    {
        [DataMember]
        public string chave { get; set; }

        [DataMember]
        public string tipo { get; set; }
    }
}
