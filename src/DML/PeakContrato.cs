/*
 * Plain data classes that mirror JSON bodies for a loan workflow: a request to issue a CCB, the
 * reply to an FGTS query with its simulated instalments, the reply to CCB issuance, and the body
 * of a contract-creation callback. Each class is marked [DataContract] and each property
 * [DataMember], so only those properties are serialized, and each JSON key is the property name as
 * written unless a Name is given. The classes hold no logic. The request, the responses and the
 * callback each keep their own copies of shapes such as borrower, address and bank account, and
 * the same key can have a different C# type in each copy.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML {
    /// <summary>
    /// Root of the issuance request. assinatura appears here as a bool, and again inside tomador as
    /// an object, so the same key sits at two levels with different types.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgts {
        /// <summary>
        /// EmitDefaultValue is left at its default, so this bool is written even when it is false;
        /// leaving it unset sends false.
        /// </summary>
        [DataMember]
        public bool assinatura { get; set; }
        [DataMember]
        public string cliente { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsTomador tomador { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsOperacao operacao { get; set; }
    }
    /// <summary>
    /// Holds a single monthly rate. Nothing in the type says whether the value is a percentage or a
    /// fraction, so callers must agree on the scale.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsTaxa {
        [DataMember]
        public double mes { get; set; }
    }

    /// <summary>
    /// The area and country codes are int, so a leading zero is lost. numero is a string and keeps
    /// its digits exactly as given.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsTelefone {
        [DataMember]
        public string numero { get; set; }
        [DataMember]
        public int codigo_area { get; set; }
        [DataMember]
        public int codigo_pais { get; set; }
    }

    /// <summary>
    /// Request-side borrower. It has the same keys as PeakResponseEmitirCcbFgtsTomador plus
    /// nacionalidade, but its nested members use the request-side types. Data read from a response
    /// must therefore be copied field by field; it cannot be assigned directly.
    /// </summary>
    [DataContract]
    public class PeakRequestEmitirCcbFgtsTomador {
        [DataMember]
        public string tipo_de_pessoa { get; set; }
        [DataMember]
        public string codigo_ispb { get; set; }
        [DataMember]
        public string nome { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsTelefone telefone { get; set; }
        /// <summary>
        /// pep is a non-nullable bool, so an unset value goes out as false and is never omitted.
        /// </summary>
        [DataMember]
        public bool pep { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsEndereco endereco { get; set; }
        [DataMember]
        public string documento { get; set; }
        /// <summary>
        /// This is a string here, while the response-side dados_pf types nacionalidade as object.
        /// </summary>
        [DataMember]
        public string nacionalidade { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsDadosPf dados_pf { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsContaBancaria conta_bancaria { get; set; }
        [DataMember]
        public PeakRequestEmitirCcbFgtsAssinatura assinatura { get; set; }
    }
    /// <summary>
    /// The two amounts are reached through PeakResponseConsultarFgtsSimulacao.custos_Caixa.
    /// </summary>
    [DataContract]
    public class PeakResponseConsultarFgtsCustosCaixa {
        [DataMember]
        public double vlr_reserva { get; set; }
        [DataMember]
        public double vlr_repasse { get; set; }
    }

    /// <summary>
    /// dataRepasse is a string, not a DateTime like the dates in the neighbouring types. Its text
    /// is kept as received, and any date parsing falls to the caller.
    /// </summary>
    [DataContract]
    public class PeakResponseConsultarFgtsParcela {
        [DataMember]
        public string dataRepasse { get; set; }
        [DataMember]
        public double valor { get; set; }
    }

    /// <summary>
    /// Nested under simulacao.request. The key is the member name, so this object's keys are the
    /// PascalCase DataEmissao, Parcelas, Tac and TaxaJurosMes, while its parent uses snake_case.
    /// </summary>
    [DataContract]
    public class PeakResponseConsultarFgtsRequest {
        [DataMember]
        public DateTime DataEmissao { get; set; }
        /// <summary>
        /// No initializer, so the list stays null rather than empty when the key is absent; check
        /// for null before enumerating.
        /// </summary>
        [DataMember]
        public List<PeakResponseConsultarFgtsParcela> Parcelas { get; set; }
        [DataMember]
        public double Tac { get; set; }
        [DataMember]
        public double TaxaJurosMes { get; set; }
    }

    /// <summary>
    /// Root of the FGTS query reply: the document queried, a numeric status, a term, the
    /// simulation, and record metadata. status_consulta and prazo are plain int codes with no enum,
    /// so their meaning is not interpreted here.
    /// </summary>
    [DataContract]
    public class PeakResponseConsultarFgts {
        [DataMember]
        public string documento { get; set; }
        [DataMember]
        public int status_consulta { get; set; }
        [DataMember]
        public int prazo { get; set; }
        /// <summary>
        /// Typed object, so any JSON value or null can land here. The runtime type depends on the
        /// serializer, and callers must inspect it before use.
        /// </summary>
        [DataMember]
        public object resultado { get; set; }
        [DataMember]
        public PeakResponseConsultarFgtsSimulacao simulacao { get; set; }
        [DataMember]
        public string id { get; set; }
        /// <summary>
        /// Only the creation date is a DateTime; the modification and deletion dates below are
        /// object. Those two can hold null or any form the JSON gives without failing to parse. A
        /// missing creation date leaves DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime data_criacao { get; set; }
        [DataMember]
        public object data_modificacao { get; set; }
        [DataMember]
        public object data_exclusao { get; set; }
        [DataMember]
        public bool deletado { get; set; }
    }

    /// <summary>
    /// Totals of the simulation. Per-instalment detail is in simulacao_parcelas, and a nested
    /// object with PascalCase keys is in request.
    /// </summary>
    [DataContract]
    public class PeakResponseConsultarFgtsSimulacao {
        [DataMember]
        public double vlr_principal { get; set; }
        [DataMember]
        public double vlr_liquido { get; set; }
        [DataMember]
        public double vlr_tac { get; set; }
        [DataMember]
        public double vlr_total_iof { get; set; }
        /// <summary>
        /// The key is written with the capital C exactly as spelled, custos_Caixa.
        /// </summary>
        [DataMember]
        public PeakResponseConsultarFgtsCustosCaixa custos_Caixa { get; set; }
        /// <summary>
        /// Null, not empty, when the key is absent.
        /// </summary>
        [DataMember]
        public List<PeakResponseConsultarFgtsSimulacaoParcela> simulacao_parcelas { get; set; }
        [DataMember]
        public PeakResponseConsultarFgtsRequest request { get; set; }
    }

    /// <summary>
    /// One simulated instalment. vlr_iof_total sits beside vlr_iof_principal and vlr_iof_adicional,
    /// but nothing here makes it equal their sum, so each value is taken as given.
    /// </summary>
    [DataContract]
    public class PeakResponseConsultarFgtsSimulacaoParcela {
        [DataMember]
        public double vlr_repasse { get; set; }
        /// <summary>
        /// A missing key leaves DateTime.MinValue. A missing number leaves 0, which cannot be told
        /// apart from a real zero.
        /// </summary>
        [DataMember]
        public DateTime dt_vencimento { get; set; }
        [DataMember]
        public double valor_principal { get; set; }
        [DataMember]
        public int dias_acumulados { get; set; }
        [DataMember]
        public double vlr_iof_adicional { get; set; }
        [DataMember]
        public double vlr_iof_principal { get; set; }
        [DataMember]
        public double vlr_iof_total { get; set; }
        [DataMember]
        public double vlr_liberado { get; set; }
        [DataMember]
        public double vlr_juros { get; set; }
    }
    /// <summary>
    /// autenticacao is an int code and autenticacao_adicional is object.
    /// PeakWebhookCriacaoContratoAssinatura types that same key as bool.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsAssinatura {
        [DataMember]
        public int autenticacao { get; set; }
        [DataMember]
        public object autenticacao_adicional { get; set; }
        [DataMember]
        public string mensagem { get; set; }
    }

    /// <summary>
    /// codigo_banco is an int, so a leading zero in the bank code is lost. conta and agencia are
    /// strings and keep theirs.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsContaBancaria {
        [DataMember]
        public string titular { get; set; }
        [DataMember]
        public string documento { get; set; }
        [DataMember]
        public int codigo_banco { get; set; }
        [DataMember]
        public string conta { get; set; }
        [DataMember]
        public string agencia { get; set; }
        [DataMember]
        public string tipo_de_conta { get; set; }
        /// <summary>
        /// The property name equals its type name; the Name on the attribute maps it to the JSON
        /// key "pix", as in the webhook bank account type.
        /// </summary>
        [DataMember(Name = "pix")]
        public PeakResponseEmitirCcbFgtsPix PeakResponseEmitirCcbFgtsPix { get; set; }
    }

    /// <summary>
    /// data_nascimento is a DateTime, so a missing value reads as DateTime.MinValue. nacionalidade
    /// is object here, although the request sends it as a string.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsDadosPf {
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
        public DateTime data_nascimento { get; set; }
        [DataMember]
        public object nacionalidade { get; set; }
    }

    /// <summary>
    /// Every field is a string, so cep keeps leading zeros and numero can hold non-numeric house
    /// numbers.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsEndereco {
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
    /// Figures of the issued operation, all amounts as double. PeakWebhookCriacaoContratoOperacao
    /// declares investimento, tac, retorno_bruto, retorno_liquido, ir_total, valor_da_garantia,
    /// valor_quitacao_divida, retorno_mensal, cobranca_por_parcela and taxa_cobranca as int.
    /// Copying those from here to there needs an explicit conversion.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsOperacao {
        [DataMember]
        public double investimento { get; set; }
        [DataMember]
        public double valor_emprestimo { get; set; }
        [DataMember]
        public double valor_liquido { get; set; }
        /// <summary>
        /// Holds the annual and monthly rate pair in PeakResponseEmitirCcbFgtsTaxas.
        /// </summary>
        [DataMember]
        public PeakResponseEmitirCcbFgtsTaxas taxas { get; set; }
        [DataMember]
        public int prazo { get; set; }
        [DataMember]
        public DateTime data_credito { get; set; }
        /// <summary>
        /// data_credito is a DateTime, while data_pagamento is object and may arrive as null or in
        /// any shape.
        /// </summary>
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
        public double retorno_bruto { get; set; }
        [DataMember]
        public double retorno_liquido { get; set; }
        [DataMember]
        public double ir_total { get; set; }
        [DataMember]
        public int tipo_amortizacao { get; set; }
        [DataMember]
        public int produto { get; set; }
        /// <summary>
        /// Element type is object, so list items are untyped. The callback's operation types
        /// parcelas_tomador as PeakWebhookCriacaoContratoParcelasTomador instead.
        /// </summary>
        [DataMember]
        public List<object> taxas_administrativas { get; set; }
        [DataMember]
        public double valor_da_garantia { get; set; }
        [DataMember]
        public double valor_quitacao_divida { get; set; }
        [DataMember]
        public double retorno_mensal { get; set; }
        [DataMember]
        public double valor_parcela_tomador { get; set; }
        [DataMember]
        public double cet_anual { get; set; }
        [DataMember]
        public double cet_mensal { get; set; }
        [DataMember]
        public List<object> parcelas_investidor { get; set; }
        [DataMember]
        public List<object> parcelas_tomador { get; set; }
        [DataMember]
        public double cobranca_por_parcela { get; set; }
        [DataMember]
        public double taxa_cobranca { get; set; }
        /// <summary>
        /// tipo_emprestimo, tipo_de_transferencia, tipo_amortizacao and produto are bare int codes;
        /// no enum constrains their values.
        /// </summary>
        [DataMember]
        public int tipo_emprestimo { get; set; }
        [DataMember]
        public int tipo_de_transferencia { get; set; }
        [DataMember]
        public bool cedida { get; set; }
        /// <summary>
        /// These members through transactionId are object, so each can be null or any JSON value.
        /// </summary>
        [DataMember]
        public object statusPagamento { get; set; }
        [DataMember]
        public object documentoCessionario { get; set; }
        [DataMember]
        public string descricao { get; set; }
        [DataMember]
        public object protocolo { get; set; }
        [DataMember]
        public object codigo_ispb { get; set; }
        [DataMember]
        public object transactionId { get; set; }
    }

    /// <summary>
    /// chave is a string here, while the callback's PeakWebhookCriacaoContratoPix types chave as
    /// object.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsPix {
        [DataMember]
        public string chave { get; set; }
        [DataMember]
        public int tipo { get; set; }
    }
    /// <summary>
    /// Root of the issuance reply. cliente and documentos are object, unlike the request, where
    /// cliente is a string.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgts {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsTomador tomador { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsOperacao operacao { get; set; }
        [DataMember]
        public object cliente { get; set; }
        [DataMember]
        public object documentos { get; set; }
        [DataMember]
        public bool assinatura { get; set; }
    }

    /// <summary>
    /// ano and mes are independent doubles; nothing here derives one from the other.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsTaxas {
        [DataMember]
        public double ano { get; set; }
        [DataMember]
        public double mes { get; set; }
    }

    /// <summary>
    /// Same shape as PeakRequestEmitirCcbFgtsTelefone, but a separate type, so values must be
    /// copied member by member.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsTelefone {
        [DataMember]
        public string numero { get; set; }
        [DataMember]
        public int codigo_area { get; set; }
        [DataMember]
        public int codigo_pais { get; set; }
    }

    /// <summary>
    /// Response-side borrower. It lacks nacionalidade, and it holds the response-side address,
    /// account, personal-data and signature types.
    /// </summary>
    [DataContract]
    public class PeakResponseEmitirCcbFgtsTomador {
        [DataMember]
        public string nome { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsTelefone telefone { get; set; }
        [DataMember]
        public bool pep { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsEndereco endereco { get; set; }
        [DataMember]
        public string documento { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsContaBancaria conta_bancaria { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsDadosPf dados_pf { get; set; }
        [DataMember]
        public PeakResponseEmitirCcbFgtsAssinatura assinatura { get; set; }
        [DataMember]
        public string codigo_ispb { get; set; }
        [DataMember]
        public string tipo_de_pessoa { get; set; }
    }

    /// <summary>
    /// Here autenticacao_adicional is a bool, so a callback that sends a non-boolean value there
    /// would not map into it.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoAssinatura {
        [DataMember]
        public int autenticacao { get; set; }
        [DataMember]
        public bool autenticacao_adicional { get; set; }
        [DataMember]
        public string mensagem { get; set; }
    }

    /// <summary>
    /// Client block of the callback, carrying its own address and a webhook string.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoCliente {
        [DataMember]
        public string documento { get; set; }
        [DataMember]
        public string nome { get; set; }
        [DataMember]
        public string email { get; set; }
        /// <summary>
        /// tac is a double here, while operacao.tac in the same callback is an int.
        /// </summary>
        [DataMember]
        public double tac { get; set; }
        [DataMember]
        public string webhook { get; set; }
        [DataMember]
        public PeakWebhookCriacaoContratoEndereco endereco { get; set; }
    }

    /// <summary>
    /// This copy names the property pix directly. The response copy needs DataMember Name for the
    /// same key.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoContaBancaria {
        [DataMember]
        public string titular { get; set; }
        [DataMember]
        public string documento { get; set; }
        [DataMember]
        public int codigo_banco { get; set; }
        [DataMember]
        public string conta { get; set; }
        [DataMember]
        public string agencia { get; set; }
        [DataMember]
        public string tipo_de_conta { get; set; }
        [DataMember]
        public PeakWebhookCriacaoContratoPix pix { get; set; }
    }

    /// <summary>
    /// Contract carried by the callback. documentos is a list of untyped elements.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoContrato {
        [DataMember]
        public string id { get; set; }
        [DataMember]
        public PeakWebhookCriacaoContratoTomador tomador { get; set; }
        [DataMember]
        public PeakWebhookCriacaoContratoOperacao operacao { get; set; }
        [DataMember]
        public PeakWebhookCriacaoContratoCliente cliente { get; set; }
        [DataMember]
        public List<object> documentos { get; set; }
        [DataMember]
        public bool assinatura { get; set; }
    }

    /// <summary>
    /// Same shape as PeakResponseEmitirCcbFgtsDadosPf, including object-typed nacionalidade.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoDadosPf {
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
        public DateTime data_nascimento { get; set; }
        [DataMember]
        public object nacionalidade { get; set; }
    }

    /// <summary>
    /// Implementing IPeakWebhookData lets this type fill the TData constraint of PeakWebhookBase.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoData : IPeakWebhookData {
        [DataMember]
        public PeakWebhookCriacaoContratoContrato contrato { get; set; }
        /// <summary>
        /// status is free text with no enum, so callers compare the string as received.
        /// </summary>
        [DataMember]
        public string status { get; set; }
    }

    [DataContract]
    public class PeakWebhookCriacaoContratoEndereco {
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
    /// Callback copy of the operation. Several amounts here are int where the issuance reply uses
    /// double, so only whole numbers map into them.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoOperacao {
        [DataMember]
        public int investimento { get; set; }
        [DataMember]
        public double valor_emprestimo { get; set; }
        [DataMember]
        public double valor_liquido { get; set; }
        [DataMember]
        public PeakWebhookCriacaoContratoTaxas taxas { get; set; }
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
        public int tac { get; set; }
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
        public List<object> taxas_administrativas { get; set; }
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
        [DataMember]
        public List<object> parcelas_investidor { get; set; }
        /// <summary>
        /// Unlike the other operation copy, this list has typed rows.
        /// </summary>
        [DataMember]
        public List<PeakWebhookCriacaoContratoParcelasTomador> parcelas_tomador { get; set; }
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
        /// <summary>
        /// statusPagamento is a string here and object in PeakResponseEmitirCcbFgtsOperacao.
        /// </summary>
        [DataMember]
        public string statusPagamento { get; set; }
        [DataMember]
        public object documentoCessionario { get; set; }
        [DataMember]
        public string descricao { get; set; }
        [DataMember]
        public object protocolo { get; set; }
        [DataMember]
        public object codigo_ispb { get; set; }
        [DataMember]
        public object transactionId { get; set; }
    }

    /// <summary>
    /// One row of the borrower's schedule. The balances and amortisation amounts are double, while
    /// prestacao_sem_seg, the three seguro_ fields and tarifa_adm are int even though prestacao is
    /// double. Nothing here checks that saldo_final follows from saldo_inicial and the
    /// amortizations.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoParcelasTomador {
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
    /// chave is object, so any JSON value or null fits. tipo is an int code.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoPix {
        [DataMember]
        public object chave { get; set; }
        [DataMember]
        public int tipo { get; set; }
    }
}
