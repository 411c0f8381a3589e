/*
 * Data-contract classes that mirror the JSON bodies sent to and received from a banking service.
 * They cover current-account transfers, boleto payment and lookup, client and current-account
 * creation, TED transfers, access tokens, and account and client queries. Request types nest: a
 * transfer holds debit and credit account objects, and a client inclusion holds a person, a client
 * record and a list of addresses, with the person nesting a municipality and an identity document.
 * The classes only hold values, with no logic or checks. No DataMember sets a Name, so each
 * serialized key is the member name spelled exactly as written, and renaming a member changes the
 * wire key.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    #region Transferência de conta corrente

    /// <summary>
    /// Body for an account-to-account transfer: Debito and Credito identify the two accounts, and
    /// Valor is the amount moved. The class holds whatever it is given without validation.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestTransferenciaContaCorrente
    {
        [DataMember]
        public BancoMaximaJSONRequestTransferenciaConta Debito { get; set; }

        [DataMember]
        public BancoMaximaJSONRequestTransferenciaConta Credito { get; set; }

        /// <summary>
        /// Valor is a double, so decimal amounts such as 0.10 are held as binary fractions. An
        /// unset Valor is 0 and is still serialized, because no DataMember here sets
        /// EmitDefaultValue to false.
        /// </summary>
        [DataMember]
        public double Valor { get; set; }

        [DataMember]
        public string ComplementoHistorico { get; set; }

        [DataMember]
        public string CodigoUsuario { get; set; }

        [DataMember]
        public string Origem { get; set; }

        [DataMember]
        public string SistemaOrigem { get; set; }
    }

    /// <summary>
    /// One class serves both Debito and Credito of the current-account transfer, so a change here
    /// alters both sides of that payload.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestTransferenciaConta
    {
        [DataMember]
        public string Coligada { get; set; }

        [DataMember]
        public string Agencia { get; set; }

        [DataMember]
        public string Conta { get; set; }

        /// <summary>
        /// Each side holds its own CodigoHistorico, independent of the other side's value.
        /// </summary>
        [DataMember]
        public string CodigoHistorico { get; set; }
    }
    #endregion
    #region Transferência de boleto

    /// <summary>
    /// Body for paying a boleto from the account given by coligada, agência and conta. Unlike the
    /// transfer classes, most members here start lowercase, so keys go out as codigoBarra or
    /// valorDesconto while Valor keeps its capital V.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestPagamentoBoleto
    {
        [DataMember]
        public string codigoColigadaDebito { get; set; }

        [DataMember]
        public string codigoAgenciaDebito { get; set; }

        [DataMember]
        public string numeroContaDebito { get; set; }

        [DataMember]
        public string codigoBarra { get; set; }

        /// <summary>
        /// Valor, valorAcrescimos and valorDesconto are separate doubles; the class does not
        /// combine them, so any total is the caller's to compute.
        /// </summary>
        [DataMember]
        public double Valor { get; set; }

        [DataMember]
        public string descricao { get; set; }

        [DataMember]
        public double valorAcrescimos { get; set; }

        [DataMember]
        public double valorDesconto { get; set; }

        [DataMember]
        public string tipoPessoaBeneficiario { get; set; }

        [DataMember]
        public string cnpjCpfBeneficiario { get; set; }

        [DataMember]
        public string tipoPessoaPagador { get; set; }

        [DataMember]
        public string cnpjCpfPagador { get; set; }

        /// <summary>
        /// nsu is a string here and is also a string on both boleto response classes below.
        /// </summary>
        [DataMember]
        public string nsu { get; set; }

        [DataMember]
        public string complementoHistorico { get; set; }
    }
    #endregion

    #region Inclusão de cliente
    /// <summary>
    /// Root of a client-inclusion body: one person, one client record and a list of addresses. The
    /// class never creates the list, so enderecos is null until the caller assigns one.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirCliente
    {
        [DataMember]
        public BancoMaximaJSONRequestIncluirClientePessoa pessoa { get; set; }

        [DataMember]
        public BancoMaximaJSONRequestIncluirClienteCliente cliente { get; set; }

        [DataMember]
        public List<BancoMaximaJSONRequestIncluirClienteEndereco> enderecos { get; set; }
    }
    /// <summary>
    /// Person data for the new client. Value-typed members (bool, int, DateTime) always hold a
    /// value, so unset ones go out as false, 0 or DateTime.MinValue rather than being left out.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirClientePessoa
    {
        [DataMember]
        public string cnpjCpf { get; set; }

        [DataMember]
        public string nome { get; set; }

        [DataMember]
        public string nomeCompleto { get; set; }

        [DataMember]
        public string nomeFantasia { get; set; }

        [DataMember]
        public string tipoPessoa { get; set; }

        [DataMember]
        public string status { get; set; }

        [DataMember]
        public bool nacionalidadeEstrangeira { get; set; }

        [DataMember]
        public string nacionalidade { get; set; }

        /// <summary>
        /// dataCadastro, dataVencimento, dataNascimento and dataBalanco are non-nullable DateTime.
        /// When the caller has no date, DateTime.MinValue is sent instead of an empty value.
        /// </summary>
        [DataMember]
        public DateTime dataCadastro { get; set; }

        [DataMember]
        public bool permiteConsultaBACEN { get; set; }

        [DataMember]
        public BancoMaximaJSONRequestIncluirClientePessoaMunicipio municipio { get; set; }

        [DataMember]
        public DateTime dataVencimento { get; set; }

        [DataMember]
        public bool paraisoFiscal { get; set; }

        [DataMember]
        public DateTime dataNascimento { get; set; }

        /// <summary>
        /// ganho, valorCapitalSocial, valorCapitalAberto and patrimonioLiquido are int. Amounts
        /// with cents must be rounded or truncated before assignment, and nothing above
        /// int.MaxValue (2,147,483,647) fits.
        /// </summary>
        [DataMember]
        public int ganho { get; set; }

        [DataMember]
        public string codigoCategoriaCliente { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public string codigoPaisOrigem { get; set; }

        [DataMember]
        public BancoMaximaJSONRequestIncluirClientePessoaIdentidade documentoIdentidade { get; set; }

        [DataMember]
        public string codigoProfissao { get; set; }

        [DataMember]
        public string pai { get; set; }

        [DataMember]
        public string mae { get; set; }

        [DataMember]
        public string estadoCivil { get; set; }

        [DataMember]
        public string regimeCasamento { get; set; }

        [DataMember]
        public string conjuge { get; set; }

        [DataMember]
        public string cpfConjuge { get; set; }

        [DataMember]
        public string sexo { get; set; }

        [DataMember]
        public bool funcionario { get; set; }

        [DataMember]
        public string codigoFuncao { get; set; }

        [DataMember]
        public string codigoNatureza { get; set; }

        [DataMember]
        public string codigoCategoriaPessoa { get; set; }

        [DataMember]
        public string codigoSetor { get; set; }

        [DataMember]
        public string numeroRegistro { get; set; }

        [DataMember]
        public bool temCapitalAberto { get; set; }

        [DataMember]
        public string controleAcionario { get; set; }

        [DataMember]
        public int valorCapitalSocial { get; set; }

        [DataMember]
        public int valorCapitalAberto { get; set; }

        [DataMember]
        public bool importador { get; set; }

        /// <summary>
        /// percentualImportacao and percentualExportacao are whole-number ints, so a rate such as
        /// 12.5 has to be rounded by the caller before it is stored.
        /// </summary>
        [DataMember]
        public int percentualImportacao { get; set; }

        [DataMember]
        public bool exportador { get; set; }

        [DataMember]
        public int percentualExportacao { get; set; }

        [DataMember]
        public int numeroEmpregados { get; set; }

        [DataMember]
        public string informacoesFaturamento { get; set; }

        [DataMember]
        public string regimeTributacao { get; set; }

        [DataMember]
        public string codigoBanco { get; set; }

        [DataMember]
        public string codigoControle { get; set; }

        [DataMember]
        public string porte { get; set; }

        [DataMember]
        public string tipoInstituicao { get; set; }

        [DataMember]
        public string codigoISPB { get; set; }

        [DataMember]
        public string codigoSelic { get; set; }

        [DataMember]
        public string codigoCetip { get; set; }

        [DataMember]
        public DateTime dataBalanco { get; set; }

        [DataMember]
        public int patrimonioLiquido { get; set; }

        [DataMember]
        public bool informeDeRendimentos { get; set; }
    }

    /// <summary>
    /// Client-level settings inside the inclusion request. These three members are PascalCase,
    /// unlike the lowercase person and address members beside them in the same body.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirClienteCliente
    {
        [DataMember]
        public string CodigoAtividade { get; set; }

        [DataMember]
        public string CodigoGerente { get; set; }

        [DataMember]
        public string Coligada { get; set; }
    }

    /// <summary>
    /// Municipality nested under the person. uf, codigo and nome are independent strings, and
    /// nothing here checks that they refer to the same place.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirClientePessoaMunicipio
    {
        [DataMember]
        public string uf { get; set; }

        [DataMember]
        public string codigo { get; set; }

        [DataMember]
        public string nome { get; set; }
    }

    /// <summary>
    /// Identity document nested under the person. dataDocumento is a non-nullable DateTime, so an
    /// unknown issue date is sent as DateTime.MinValue.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirClientePessoaIdentidade
    {
        [DataMember]
        public string tipoDocumento { get; set; }

        [DataMember]
        public string numero { get; set; }

        [DataMember]
        public string orgaoExpedidor { get; set; }

        [DataMember]
        public DateTime dataDocumento { get; set; }

        [DataMember]
        public string ufOrgaoExpedidor { get; set; }

        [DataMember]
        public string codigoIdentificacao { get; set; }

        [DataMember]
        public string numeroIdentificacao { get; set; }
    }

    /// <summary>
    /// One entry of the enderecos list. Besides the postal fields, it carries landline and mobile
    /// numbers split into ddi, ddd and number parts, plus two flags that mark the address for
    /// correspondence and for income statements.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirClienteEndereco
    {
        [DataMember]
        public string codigo { get; set; }

        [DataMember]
        public string tipo { get; set; }

        [DataMember]
        public string logradouro { get; set; }

        [DataMember]
        public string numero { get; set; }

        [DataMember]
        public string complemento { get; set; }

        [DataMember]
        public string bairro { get; set; }

        [DataMember]
        public string cidade { get; set; }

        [DataMember]
        public string uf { get; set; }

        [DataMember]
        public string cep { get; set; }

        [DataMember]
        public string codigoPais { get; set; }

        [DataMember]
        public string codigoMunicipio { get; set; }

        [DataMember]
        public bool correspondencia { get; set; }

        [DataMember]
        public bool informeDeRendimentos { get; set; }

        [DataMember]
        public string ddi { get; set; }

        [DataMember]
        public string ddd { get; set; }

        [DataMember]
        public string numeroTelefone { get; set; }

        [DataMember]
        public string ramal { get; set; }

        [DataMember]
        public string ddiCelular { get; set; }

        [DataMember]
        public string dddCelular { get; set; }

        [DataMember]
        public string celular { get; set; }
    }

    #endregion

    #region Inclusão Conta Corrente
    /// <summary>
    /// Body for opening a current account. Every code is a string except TalaoBloqueado, which is a
    /// bool and is always sent, as false when unset.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestIncluirContaCorrente
    {
        [DataMember]
        public string CodigoColigada { get; set; }

        [DataMember]
        public string CodigoAgencia { get; set; }

        [DataMember]
        public string CodigoGerente { get; set; }

        [DataMember]
        public string CodigoClienteTitulares { get; set; }

        [DataMember]
        public string CodigoClienteEndereco { get; set; }

        [DataMember]
        public string TipoDeposito { get; set; }

        [DataMember]
        public string CodigoModalidade { get; set; }

        [DataMember]
        public bool TalaoBloqueado { get; set; }

        [DataMember]
        public string CodigoUsuario { get; set; }
    }
    #endregion

    #region Transferência TED

    /// <summary>
    /// TED transfer body. The debit side needs only agência and conta, while the credit side adds
    /// bank, account type, CPF/CNPJ and holder name. The two sides therefore use separate classes
    /// instead of the shared BancoMaximaJSONRequestTransferenciaConta.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONRequestTransferenciaTED
    {
        [DataMember]
        public BancoMaximaJSONRequestTransferenciaTEDContaDebito Debito { get; set; }

        [DataMember]
        public BancoMaximaJSONRequestTransferenciaTEDContaCredito Credito { get; set; }

        [DataMember]
        public string CodigoEvento { get; set; }

        [DataMember]
        public double Valor { get; set; }

        [DataMember]
        public string CodigoUsuario { get; set; }

        [DataMember]
        public string Finalidade { get; set; }

    }

    [DataContract]
    public class BancoMaximaJSONRequestTransferenciaTEDContaDebito
    {
        [DataMember]
        public string Agencia { get; set; }

        [DataMember]
        public string Conta { get; set; }
    }

    [DataContract]
    public class BancoMaximaJSONRequestTransferenciaTEDContaCredito
    {
        [DataMember]
        public string Banco { get; set; }

        [DataMember]
        public string Agencia { get; set; }

        [DataMember]
        public string Conta { get; set; }

        [DataMember]
        public string TipoConta { get; set; }

        [DataMember]
        public string CnpjCpf { get; set; }

        [DataMember]
        public string NomeCliente { get; set; }
    }
    #endregion

    #region Token

    /// <summary>
    /// Token response. A DataContract deserializer leaves members missing from the incoming JSON at
    /// their defaults, so a reply carrying only message has null token strings and an ExpiresIn of
    /// 0.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseToken
    {
        [DataMember]
        public string AccessToken { get; set; }

        [DataMember]
        public int ExpiresIn { get; set; }

        [DataMember]
        public string TokenType { get; set; }

        [DataMember]
        public string RefreshToken { get; set; }

        [DataMember]
        public string IdToken { get; set; }

        [DataMember]
        public string message { get; set; }
    }
    #endregion

    #region Consulta de conta
    /// <summary>
    /// Account-lookup response modelled as a list of BancoMaximaJSONResponseConsultaConta. It adds
    /// no members of its own beyond the two constructors.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseConsultaListaConta : List<BancoMaximaJSONResponseConsultaConta>
    {
        /// <summary>
        /// Creates an empty list.
        /// </summary>
        public BancoMaximaJSONResponseConsultaListaConta() { }

        /// <summary>
        /// The List&lt;T&gt; constructor copies the elements of pList, so later changes to pList do
        /// not reach this list. A null pList makes that constructor throw ArgumentNullException.
        /// </summary>
        public BancoMaximaJSONResponseConsultaListaConta(List<BancoMaximaJSONResponseConsultaConta> pList) : base(pList) { }
    }

    /// <summary>
    /// One account from the lookup. situacao and modalidade are each a code-plus-description pair,
    /// held in two classes with identical members.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseConsultaConta
    {
        [DataMember]
        public string coligada { get; set; }

        [DataMember]
        public string agencia { get; set; }

        [DataMember]
        public string conta { get; set; }

        [DataMember]
        public string titularidade { get; set; }

        [DataMember]
        public BancoMaximaJSONResponseSituacao situacao { get; set; }

        [DataMember]
        public BancoMaximaJSONResponseModalidade modalidade { get; set; }
    }
    [DataContract]
    public class BancoMaximaJSONResponseSituacao
    {
        [DataMember]
        public string codigo { get; set; }

        [DataMember]
        public string descricao { get; set; }
    }
    [DataContract]
    public class BancoMaximaJSONResponseModalidade
    {
        [DataMember]
        public string codigo { get; set; }

        [DataMember]
        public string descricao { get; set; }
    }
    #endregion

    #region Resposta da Transferência de conta corrente
    /// <summary>
    /// Result of a current-account transfer. The error code, severity and description come back
    /// beside numeroMovimento, which is an int here but a string in
    /// BancoMaximaJSONResponsePagamentoBoleto.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseTransferencia
    {
        [DataMember]
        public int codigoErro { get; set; }

        [DataMember]
        public string descricaoErro { get; set; }

        [DataMember]
        public int numeroMovimento { get; set; }

        [DataMember]
        public int severidadeErro { get; set; }
    }
    #endregion

    #region Resposta do Pagamento de Boleto
    /// <summary>
    /// Result of a boleto payment. Message starts with an uppercase M while the other members are
    /// lowercase, so it maps only to a key spelled that way.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponsePagamentoBoleto
    {
        [DataMember]
        public string nsu { get; set; }

        [DataMember]
        public string codigoAgencia { get; set; }

        [DataMember]
        public string numeroConta { get; set; }

        [DataMember]
        public string numeroMovimento { get; set; }

        [DataMember]
        public double valor { get; set; }

        /// <summary>
        /// dataPagamento is a non-nullable DateTime, so if the reply omits it, it reads back as
        /// DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime dataPagamento { get; set; }

        [DataMember]
        public string descricao { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
    #endregion

    #region Consulta cliente

    /// <summary>
    /// Client lookup result: a list of wrappers that each hold one cliente, plus a separate count,
    /// quantidadeClientes, that the class does not derive from the list size.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseConsultaCliente
    {
        [DataMember]
        public List<BancoMaximaJSONResponseListaCliente> clientes { get; set; }

        [DataMember]
        public int quantidadeClientes { get; set; }
        }

    [DataContract]
    public class BancoMaximaJSONResponseListaCliente
    {
        [DataMember]
        public BancoMaximaJSONResponseCliente cliente { get; set; }
    }

    /// <summary>
    /// Same three members as BancoMaximaJSONResponseIncluirCliente, with message, client code and
    /// error code all as strings.
    /// </summary>
    public class BancoMaximaJSONResponseCliente
    {
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public string codigoCliente { get; set; }

        [DataMember]
        public string codigoErro { get; set; }
    }

    /// <summary>
    /// Client inclusion result. codigoErro is a string here, while the transfer and current-account
    /// responses use int error codes.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseIncluirCliente
    {
        [DataMember]
        public string message { get; set; }

        [DataMember]
        public string codigoCliente { get; set; }

        [DataMember]
        public string codigoErro { get; set; }
    }
    #endregion

    #region Consulta de boleto

    /// <summary>
    /// Boleto lookup result. Original, discount, interest, fine, rebate, total, maximum and minimum
    /// amounts arrive as separate doubles, and the class computes none of them from the others.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseConsultaBoleto
    {
        [DataMember]
        public string nsu { get; set; }

        [DataMember]
        public string numIdentTitulo { get; set; }

        [DataMember]
        public string numRefAltCadTitulo { get; set; }

        [DataMember]
        public string numRefAltBaixaOper { get; set; }

        [DataMember]
        public string tipoPessoaBeneficiario { get; set; }

        [DataMember]
        public string cnpjCpfBeneficiario { get; set; }

        [DataMember]
        public string nomeRazaoSocialBeneficiario { get; set; }

        [DataMember]
        public string tipoPessoaPagador { get; set; }

        [DataMember]
        public string cnpjCpfPagador { get; set; }

        [DataMember]
        public string nomeRazaoSocialPagador { get; set; }

        [DataMember]
        public string nomeFantasiaPagador { get; set; }

        [DataMember]
        public string codigoBarra { get; set; }

        [DataMember]
        public string linhaDigitavel { get; set; }

        /// <summary>
        /// dataVencimento, dataLimitePagamento, dataProximoDiaUtil and dataMovimento are
        /// non-nullable, so any of them absent from the reply reads back as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime dataVencimento { get; set; }

        [DataMember]
        public double valorOriginal { get; set; }

        [DataMember]
        public double valorDesconto { get; set; }

        [DataMember]
        public double valorJuros { get; set; }

        [DataMember]
        public double valorMulta { get; set; }

        [DataMember]
        public double valorAbatimento { get; set; }

        [DataMember]
        public double valorTotalCobrar { get; set; }

        [DataMember]
        public double valorMaximo { get; set; }

        [DataMember]
        public double valorMinimo { get; set; }

        [DataMember]
        public DateTime dataLimitePagamento { get; set; }

        [DataMember]
        public DateTime dataProximoDiaUtil { get; set; }

        [DataMember]
        public DateTime dataMovimento { get; set; }

        [DataMember]
        public bool permiteAlterarValor { get; set; }

        /// <summary>
        /// pagamentosParciais and pagamentosParciaisRegistrados are separate ints, and nothing here
        /// compares one with the other.
        /// </summary>
        [DataMember]
        public int pagamentosParciais { get; set; }

        [DataMember]
        public int pagamentosParciaisRegistrados { get; set; }

        [DataMember]
        public string nossoNumero { get; set; }

        [DataMember]
        public string Message { get; set; }

    }
    #endregion

    #region Retorno incluir conta corrente
    /// <summary>
    /// Result of opening a current account: error severity, code and description, all PascalCase
    /// and with int codes.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseIncluirContaCorrente
    {
        [DataMember]
        public int SeveridadeErro { get; set; }

        [DataMember]
        public int CodigoErro { get; set; }

        [DataMember]
        public string DescricaoErro { get; set; }
    }
    #endregion

    #region Retorno transferência TED

    /// <summary>
    /// TED result. Only NsuSpb and Retorno are data members of this contract.
    /// </summary>
    [DataContract]
    public class BancoMaximaJSONResponseTransferenciaTED
    {
        [DataMember]
        public string NsuSpb { get; set; }

        [DataMember]
        public int Retorno { get; set; }
         
        /// <summary>
        /// CodigoErro and Mensagem carry no DataMember, and in a DataContract class only marked
        /// members are serialized. These two are therefore never read from or written to the
        /// payload and hold only what code assigns to them.
        /// </summary>
        public string CodigoErro { get; set; }
        
        public string Mensagem { get; set; }
    }
    #endregion
}
