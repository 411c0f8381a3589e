/*
 * Defines plain data-transfer classes, with no behavior, used to serialize requests to and
 * deserialize responses from several remote services, grouped by comment markers. Types marked
 * [DataContract] expose only their [DataMember] properties to DataContractSerializer or
 * DataContractJsonSerializer. No Name is given on any member, so each property's own name, with
 * its exact casing, is the wire key. Larger payloads are built by nesting these types, and small
 * entry types such as periods and installments are shared between several containers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    //API - CAIXA

    [DataContract]
    public class APICaixaDefaultResponse
    {
        /// <summary>
        /// Common status envelope: statusCode and sucesso are value types, so a response missing
        /// either key still yields 0 or false rather than null, and a missing key cannot be told
        /// apart from a real zero or false.
        /// </summary>
        [DataMember]
        public int statusCode { get; set; }

        [DataMember]
        public string statusCodeDescription { get; set; }

        [DataMember]
        public bool sucesso { get; set; }

        [DataMember]
        public string mensagem { get; set; }

        /// <summary>
        /// protocolo is an Int32, so the wire value must be a JSON integer within that range to
        /// deserialize.
        /// </summary>
        [DataMember]
        public int protocolo { get; set; }
    }

    /// <summary>
    /// Pairs the common status envelope with an installment list that reuses the request-side
    /// FuncaoFGTSRequestListaPeriodoSaque entry. Its key is lowercase listaPeriodoSaque, unlike the
    /// capitalized ListaPeriodoSaque on FuncaoFGTSRequestParcelas.
    /// </summary>
    [DataContract]
    public class ConsultaMargemFGTSTratado
    {
        [DataMember]
        public APICaixaDefaultResponse infoConsulta { get; set; }

        [DataMember]
        public List<FuncaoFGTSRequestListaPeriodoSaque> listaPeriodoSaque { get; set; }
    }

    [DataContract]
    public class Periodo
    {
        /// <summary>
        /// dataRepasse is kept as a string, so no date parsing or format check happens here; the
        /// text passes through unchanged.
        /// </summary>
        [DataMember]
        public string dataRepasse { get; set; }

        /// <summary>
        /// Amounts here are double while PeriodoConsulta uses decimal, so copying between the two
        /// needs an explicit cast in either direction.
        /// </summary>
        [DataMember]
        public double valor { get; set; }
    }

    /// <summary>
    /// Nested inside ReservaMargemFGTSRequest; its periodos list reuses Periodo, the same entry
    /// type Saldo uses, and with default DataMember settings a null list is written as null rather
    /// than omitted.
    /// </summary>
    [DataContract]
    public class Reserva
    {
        [DataMember]
        public string identificadorSolicitacao { get; set; }

        [DataMember]
        public int tipoOperacao { get; set; }

        [DataMember]
        public List<Periodo> periodos { get; set; }
    }

    /// <summary>
    /// Top-level reservation request: cpf plus three integer codes identify it, and the nested
    /// Reserva carries the periods.
    /// </summary>
    [DataContract]
    public class ReservaMargemFGTSRequest
    {
        /// <summary>
        /// cpf is a string, so leading zeros and any punctuation the caller supplies are sent as
        /// they are.
        /// </summary>
        [DataMember]
        public string cpf { get; set; }

        [DataMember]
        public int codEmp { get; set; }

        [DataMember]
        public int codProm { get; set; }

        [DataMember]
        public int numeroProposta { get; set; }

        [DataMember]
        public Reserva reserva { get; set; }
    }

    /// <summary>
    /// Same identifying fields as ReservaMargemFGTSRequest, plus an ade string and without the
    /// nested reservation.
    /// </summary>
    [DataContract]
    public class SolicitacaoRequest
    {
        [DataMember]
        public string cpf { get; set; }

        [DataMember]
        public string ade { get; set; }

        [DataMember]
        public int codEmp { get; set; }

        [DataMember]
        public int codProm { get; set; }

        [DataMember]
        public int numeroProposta { get; set; }
    }

    /// <summary>
    /// This class and the four after it have no [DataContract], so DataContractSerializer infers
    /// their contract from every public read/write property, and adding a public property here
    /// changes what is serialized.
    /// </summary>
    public class DetalhesReserva
    {
        public string identificadorSolicitacao { get; set; }
        public string cpfTrabalhador { get; set; }
        /// <summary>
        /// dataHoraPedido is a raw string; no date parsing happens on this side.
        /// </summary>
        public string dataHoraPedido { get; set; }
        public int tipoOperacao { get; set; }

        /// <summary>
        /// periodos uses PeriodoConsulta rather than Periodo; each entry here also carries a status
        /// code and both an original and an updated value.
        /// </summary>
        public List<PeriodoConsulta> periodos { get; set; }
    }

    public class PeriodoConsulta
    {
        public string dataRepasse { get; set; }
        /// <summary>
        /// statusPeriodo is a bare int code; its values are not defined in these classes.
        /// </summary>
        public int statusPeriodo { get; set; }
        /// <summary>
        /// Both values are decimal, unlike the double amounts in Periodo, so fractions such as 0.10
        /// are held exactly.
        /// </summary>
        public decimal valorOriginal { get; set; }
        public decimal valorAtualizado { get; set; }
    }

    /// <summary>
    /// Wraps the reservation details with the common status envelope; either part stays null when
    /// its key is absent.
    /// </summary>
    public class ConsultaReservaResponse    
    {
        public DetalhesReserva detalhesReserva { get; set; }
        public APICaixaDefaultResponse baseResponse { get; set; }
    }

    public class RequisicaoSaldoDisponivel
    {
        /// <summary>
        /// protocolo is an int as in APICaixaDefaultResponse, while status is free text.
        /// </summary>
        public int protocolo { get; set; }
        public string dataHoraRequisicao { get; set; }
        public string status { get; set; }
        public Saldo saldo { get; set; }
    }

    /// <summary>
    /// The periodos list uses the same Periodo type as Reserva, so entries read here can be placed
    /// in a Reserva without conversion.
    /// </summary>
    public class Saldo
    {
        public string cpfTrabalhador { get; set; }
        public string dataSaldo { get; set; }
        /// <summary>
        /// This flag is false whenever the key is missing from the payload.
        /// </summary>
        public bool existeSaldoDesconsiderado { get; set; }
        public int qtdPedidos { get; set; }
        public List<Periodo> periodos { get; set; }
    }

    //CARTOS
    [DataContract]
    public class CartosJSONResponseToken
    {        
        /// <summary>
        /// Both fields are plain strings, and either stays null when its key is missing.
        /// </summary>
        [DataMember]
        public string token { get; set; }

        [DataMember]
        public string message { get; set; }
    }

    [DataContract]
    public class CartosJSONRequestConsultaSaldo
    {
        /// <summary>
        /// numberOfPeriods is an int and is always serialized, so leaving it unset sends 0.
        /// </summary>
        [DataMember]
        public string cpf { get; set; }

        [DataMember]
        public int numberOfPeriods { get; set; }        
    }

    [DataContract]
    public class CartosJSONResponseConsultaSaldo
    {
        /// <summary>
        /// totalAmount and the per-period figures are double, so sums over many periods can carry
        /// binary rounding error.
        /// </summary>
        [DataMember]
        public double totalAmount { get; set; }

        [DataMember]
        public int numberOfPeriods { get; set; }

        [DataMember]
        public int activeRequests { get; set; }

        [DataMember]
        public string reservationId { get; set; }

        /// <summary>
        /// periods reuses CartosJSONResponsePeriods, the same entry type the simulation response
        /// returns.
        /// </summary>
        [DataMember]
        public List<CartosJSONResponsePeriods> periods { get; set; }
    }

    [DataContract]
    public class CartosJSONResponsePeriods
    {
        /// <summary>
        /// data holds the period's date as a string; it is not parsed here.
        /// </summary>
        [DataMember]
        public string data { get; set; }

        [DataMember]
        public int numberOfPeriods { get; set; }

        /// <summary>
        /// Each period carries its own figures from amount through total; nothing in this class
        /// computes total from the others, so it holds whatever the payload says.
        /// </summary>
        [DataMember]
        public double amount { get; set; }

        [DataMember]
        public double reservationAmount { get; set; }

        [DataMember]
        public double fee { get; set; }

        [DataMember]
        public double subtotal { get; set; }

        [DataMember]
        public double iof { get; set; }

        [DataMember]
        public double iofFlat { get; set; }

        [DataMember]
        public double total { get; set; }        
    }

    [DataContract]
    public class CartosJSONResponseSimulacao
    {
        [DataMember]
        public string reservationId { get; set; }

        [DataMember]
        public double interestRate { get; set; }

        /// <summary>
        /// tariff is an int while the other numeric fields in this class are double, so the payload
        /// value must be a whole number to deserialize.
        /// </summary>
        [DataMember]
        public int tariff { get; set; }

        [DataMember]
        public int numberOfPeriods { get; set; }

        [DataMember]
        public double totalAmount { get; set; }

        [DataMember]
        public double reservationAmount { get; set; }

        [DataMember]
        public double subtotalTransfer { get; set; }

        [DataMember]
        public double totalTransfer { get; set; }

        /// <summary>
        /// cet and cetMonthly are two separate doubles; neither is derived from the other in this
        /// code.
        /// </summary>
        [DataMember]
        public double cet { get; set; }

        [DataMember]
        public double cetMonthly { get; set; }

        [DataMember]
        public List<CartosJSONResponsePeriods> periods { get; set; }
    }

    [DataContract]
    public class CartosJSONResponseConsultaCliente
    {
        /// <summary>
        /// Only customerId is mapped; other keys in the payload are ignored on deserialization.
        /// </summary>
        [DataMember]
        public string customerId { get; set; }        
    }

    /// <summary>
    /// Holds personal and bank-account fields, all as strings apart from addressNumber.
    /// </summary>
    [DataContract]
    public class CartosJSONResponseCadastrarCliente
    {
        [DataMember]
        public string cpf { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public string bank { get; set; }

        [DataMember]
        public string agency { get; set; }

        [DataMember]
        public string accountNumber { get; set; }

        [DataMember]
        public string operationType { get; set; }

        [DataMember]
        public string address { get; set; }

        /// <summary>
        /// addressNumber is an int, so the wire value must be a JSON integer, and an unset value is
        /// sent as 0.
        /// </summary>
        [DataMember]
        public int addressNumber { get; set; }

        [DataMember]
        public string district { get; set; }

        [DataMember]
        public string cep { get; set; }

        [DataMember]
        public string city { get; set; }

        [DataMember]
        public string uf { get; set; }

        [DataMember]
        public string nationality { get; set; }

        [DataMember]
        public string rg { get; set; }

        [DataMember]
        public string occupation { get; set; }

        [DataMember]
        public string maritalStatus { get; set; }
    }

    [DataContract]
    public class CartosJSONResponseCriarProposta
    {
        /// <summary>
        /// Result fields sit beside code and message in one shape, so whichever keys the payload
        /// carries are filled and the rest stay null.
        /// </summary>
        [DataMember]
        public string documentKey { get; set; }

        [DataMember]
        public string contractURL { get; set; }

        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string pk { get; set; }

        [DataMember]
        public string code { get; set; }

        [DataMember]
        public string message { get; set; }
    }

    //D4SIGN

    #region[Response]
    [DataContract]
    public class D4SignResponseCreateFolder
    {
        /// <summary>
        /// error, message and uuid are all strings; D4SignResponseDocumentTemplateWord has exactly
        /// the same three members.
        /// </summary>
        [DataMember]
        public string error { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public string uuid { get; set; }
    }

    [DataContract]
    public class D4SignRequestUploadDocumentoTemplateWordTemplatesTAGs
    {
        /// <summary>
        /// A name/value pair with a string valor, so numbers or dates must be formatted as text by
        /// the caller.
        /// </summary>
        [DataMember]
        public string nome { get; set; }

        [DataMember]
        public string valor { get; set; }
    }

    [DataContract]
    public class D4SignResponseDocumentTemplateWord
    {
        [DataMember]
        public string error { get; set; }

        [DataMember]
        public string message { get; set; }

        [DataMember]
        public string uuid { get; set; }
    }

    [DataContract]
    public class D4SignRequestCriarSignatario
    {
        /// <summary>
        /// Wraps the signer list under a single signers key.
        /// </summary>
        [DataMember]
        public List<D4SignRequestCriarSignatarioSigner> signers { get; set; }
    }

    [DataContract]
    public class D4SignRequestCriarSignatarioSigner
    {        
        [DataMember]
        public string email { get; set; }

        /// <summary>
        /// act and the option fields below are all strings, so flags are sent as text rather than
        /// JSON booleans.
        /// </summary>
        [DataMember]
        public string act { get; set; }

        /// <summary>
        /// The @ prefix is only C# identifier syntax; the property name, and so the wire key, is
        /// foreign.
        /// </summary>
        [DataMember]
        public string @foreign { get; set; }

        [DataMember]
        public string certificadoicpbr { get; set; }

        [DataMember]
        public string assinatura_presencial { get; set; }

        [DataMember]
        public string docauth { get; set; }

        [DataMember]
        public string docauthandselfie { get; set; }

        [DataMember]
        public string embed_methodauth { get; set; }

        [DataMember]
        public string embed_smsnumber { get; set; }

        [DataMember]
        public string upload_allow { get; set; }

        [DataMember]
        public string upload_obs { get; set; }

        [DataMember]
        public string videoselfie { get; set; }

        [DataMember]
        public string whatsapp_number { get; set; }       
    }

    [DataContract]
    public class D4SignResponseCriarSignatario
    {
        /// <summary>
        /// message is a list of entries here, not a single string as in the folder and template
        /// responses.
        /// </summary>
        [DataMember]
        public List<D4SignResponseCriarSignatarioMessage> message { get; set; }
    }

    [DataContract]
    public class D4SignResponseCriarSignatarioMessage
    {
        [DataMember]
        public string key_signer { get; set; }

        [DataMember]
        public string email { get; set; }

        [DataMember]
        public string status { get; set; }

        /// <summary>
        /// success is declared as a string rather than a bool.
        /// </summary>
        [DataMember]
        public string success { get; set; }
    }

    [DataContract]
    public class D4SignResponseSolicitacaoAssinatura
    {
        /// <summary>
        /// Maps only mensagem_pt; any other keys are ignored.
        /// </summary>
        [DataMember]
        public string mensagem_pt { get; set; }
    }

    [DataContract]
    public class D4SignResponseDownloadDocumento
    {
        /// <summary>
        /// url and name are strings, while arquivo holds the file content as a byte array.
        /// </summary>
        [DataMember]
        public string url { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public byte[] arquivo { get; set; }
    }

    [DataContract]
    public class D4SignTemplates
    {
        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string type { get; set; }
    }

    [DataContract]
    public class D4SignUploadDocument
    {
        /// <summary>
        /// The file travels as a base64 string in base64_binary_file, unlike
        /// D4SignResponseDownloadDocumento, which holds raw bytes.
        /// </summary>
        [DataMember]
        public string base64_binary_file { get; set; }

        [DataMember]
        public string mime_type { get; set; }

        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string uuid_folder { get; set; }
    }
    #endregion

    //CAIXA

    #region[FUNCÃOFGTS - COMUM]

    [DataContract]
    public class FuncaoFGTSResponseToken
    {
        /// <summary>
        /// Maps only access_token; the key must match exactly, underscore included.
        /// </summary>
        [DataMember]
        public string access_token { get; set; }
    }
    #endregion

    #region[FUNCAOFGTS - SIMULAÇÃO]

    #region[REQUEST]

    /// <summary>
    /// Built from the shared client entry, a simulation-specific credit condition and the origins
    /// block.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSRequestSimulacao
    {
        [DataMember]
        public FuncaoFGTSCliente Cliente { get; set; }

        [DataMember]
        public FuncaoFGTSRequestSimulacaoCondicaoCredito CondicaoCredito { get; set; }

        [DataMember]
        public FuncaoFGTSOrigens Origens { get; set; }
    }
    #endregion

    #region[RESPONSE]
    /// <summary>
    /// Echoes the request's Cliente and adds installment, credit-condition and STATUS blocks;
    /// STATUS keeps its all-capital wire key.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSResponseSimulacao
    {
        [DataMember]
        public FuncaoFGTSCliente Cliente { get; set; }

        [DataMember]
        public FuncaoFGTSResponseParcelasFGTS ParcelasFGTS { get; set; }

        [DataMember]
        public FuncaoFGTSResponseListaCondicaoCredito CondicoesCredito { get; set; }

        [DataMember]
        public FuncaoFGTSStatus STATUS { get; set; }
    }
    #endregion

    #endregion

    #region[FUNCAOFGTS - INCLUSÃO DE PROPOSTA]
    #region[REQUEST]
    /// <summary>
    /// AssumirCliente, NumeroPropostaExterno and Plataforma are strings, and the nested blocks
    /// reuse FuncaoFGTSOrigens, FuncaoFGTSRequestParcelas and FuncaoFGTSRequestDadoCadastral.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSRequestInclusaoProposta
    {
        [DataMember]
        public string AssumirCliente { get; set; }

        [DataMember]
        public string NumeroPropostaExterno { get; set; }

        [DataMember]
        public string Plataforma { get; set; }

        [DataMember]
        public FuncaoFGTSOrigens Origens { get; set; }

        [DataMember]
        public FuncaoFGTSRequestPagamento Pagamento { get; set; }

        [DataMember]
        public FuncaoFGTSRequestParcelas ParcelasFGTS { get; set; }

        [DataMember]
        public FuncaoFGTSRequestInclusaoCondicaoCredito CondicaoCredito { get; set; }

        [DataMember]
        public FuncaoFGTSRequestDadoCadastral DadoCadastral { get; set; }
    }
    #endregion

    #region[RESPONSE]
    [DataContract]
    public class FuncaoFGTSResponseProposta
    {
        /// <summary>
        /// NumeroProposta comes back as a string, while the request classes above use int for
        /// numeroProposta.
        /// </summary>
        [DataMember]
        public string NumeroProposta { get; set; }

        [DataMember]
        public FuncaoFGTSStatus STATUS { get; set; }
    }
    #endregion
    #endregion

    #region[CLASSES GENÉRICAS]

    [DataContract]
    public class FuncaoFGTSCliente
    {
        /// <summary>
        /// CPF and DataNascimento are both strings; no format check happens in this class.
        /// </summary>
        [DataMember]
        public string CPF { get; set; }

        [DataMember]
        public string DataNascimento { get; set; }
    }

    #region[SIMULACAO]
    [DataContract]
    public class FuncaoFGTSRequestSimulacaoCondicaoCredito
    {
        [DataMember]
        public string CodigoConvenio { get; set; }

        [DataMember]
        public string MeioLiberacaoCliente { get; set; }

        /// <summary>
        /// The simulation condition sends its count as QuantidadePeriodos, while the inclusion
        /// condition uses QuantidadeParcelas, so the two wire keys differ.
        /// </summary>
        [DataMember]
        public int QuantidadePeriodos { get; set; }

        [DataMember]
        public string TipoSimulacao { get; set; }

        /// <summary>
        /// Nullable, so the amount can be left unset, but with default DataMember settings a null
        /// is still written as null rather than omitted.
        /// </summary>
        [DataMember]
        public double? ValorAdiantamentoSolicitado { get; set; }

        /// <summary>
        /// Uses the same request-side installment list type as
        /// FuncaoFGTSRequestInclusaoProposta.ParcelasFGTS.
        /// </summary>
        [DataMember]
        public FuncaoFGTSRequestParcelas ParcelasFGTS { get; set; }
    }
    #endregion

    #region[INCLUSAO]
    [DataContract]
    public class FuncaoFGTSRequestInclusaoCondicaoCredito
    {        
        [DataMember]
        public string CodigoConvenio { get; set; }

        [DataMember]
        public string CodigoProduto { get; set; }

        [DataMember]
        public string MeioLiberacaoCliente { get; set; }

        [DataMember]
        public int QuantidadeParcelas { get; set; }

        /// <summary>
        /// Unlike the simulation condition, this ValorAdiantamentoSolicitado is a non-nullable
        /// double, so it is always sent, as 0 when unset.
        /// </summary>
        [DataMember]
        public double ValorAdiantamentoSolicitado { get; set; }

        /// <summary>
        /// The amount and rate fields are independent doubles set by the caller; nothing here
        /// derives ValorLiquido or ValorCliente from ValorBruto and ValorIOF.
        /// </summary>
        [DataMember]
        public double ValorBruto { get; set; }

        [DataMember]
        public double ValorIOF { get; set; }

        [DataMember]
        public double ValorLiquido { get; set; }

        [DataMember]
        public double ValorCliente { get; set; }

        [DataMember]
        public double TaxaCETAM { get; set; }

        [DataMember]
        public double TaxaCETAA { get; set; }

        [DataMember]
        public double TaxaAPAM { get; set; }
        
        [DataMember]
        public double TaxaAPAA { get; set; }

        [DataMember]
        public double TaxaCLAM { get; set; }

        [DataMember]
        public double TaxaCLAA { get; set; }

        /// <summary>
        /// Parcelas is typed with a response-side installment class, while the rest of this class
        /// is request data.
        /// </summary>
        [DataMember]
        public FuncaoFGTSResponseParcelas Parcelas { get; set; }
    }
    #endregion

    #endregion

    #region[CLASSES REQUEST]

    [DataContract]
    public class FuncaoFGTSRequestParcelas
    {
        [DataMember]
        public List<FuncaoFGTSRequestListaPeriodoSaque> ListaPeriodoSaque { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestListaPeriodoSaque
    {
        /// <summary>
        /// NumeroParcela is a string, so ordering by it would be textual, with "10" sorting before
        /// "2".
        /// </summary>
        [DataMember]
        public string NumeroParcela { get; set; }

        [DataMember]
        public string DataRepasse { get; set; }

        /// <summary>
        /// Valor and ValorReal are two separate doubles; no relation between them is enforced here.
        /// </summary>
        [DataMember]
        public double Valor { get; set; }

        [DataMember]
        public double ValorReal { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestPagamento
    {
        /// <summary>
        /// Bank, agency and account parts are strings, which keeps leading zeros such as an agency
        /// of 0012 intact; a numeric type would drop them.
        /// </summary>
        [DataMember]
        public string NumeroBanco { get; set; }

        [DataMember]
        public string NumeroAgencia { get; set; }

        [DataMember]
        public string DigitoAgencia { get; set; }

        [DataMember]
        public string NumeroContaCorrente { get; set; }

        [DataMember]
        public string DigitoContaCorrente { get; set; }

        [DataMember]
        public string TipoContaCorrente { get; set; }
    }

    #region[REQUEST DADO CADASTRAL]
    
    [DataContract]
    public class FuncaoFGTSRequestDadoCadastral
    {
        /// <summary>
        /// Most fields are strings, while counts, amounts and flags are value types that are always
        /// serialized, as 0 or false when unset.
        /// </summary>
        [DataMember]
        public string TipoCadastro { get; set; }

        [DataMember]
        public string TipoPessoa { get; set; }

        [DataMember]
        public string CodigoCliente { get; set; }

        [DataMember]
        public string CPF { get; set; }

        [DataMember]
        public string Nome { get; set; }

        [DataMember]
        public string Grupo { get; set; }

        [DataMember]
        public string CodigoNacionalidade { get; set; }

        [DataMember]
        public string RGIE { get; set; }

        [DataMember]
        public string RGIEUF { get; set; }

        /// <summary>
        /// RgIeDataEmissao, like DataNascimento, is a raw date string.
        /// </summary>
        [DataMember]
        public string RgIeDataEmissao { get; set; }

        [DataMember]
        public string RgOrgaoEmissor { get; set; }

        [DataMember]
        public string EstadoCivil { get; set; }

        /// <summary>
        /// Quantidade is an int, and this class gives it no further meaning.
        /// </summary>
        [DataMember]
        public int Quantidade { get; set; }

        [DataMember]
        public string EnderecoCorrespondencia { get; set; }

        [DataMember]
        public string DataNascimento { get; set; }

        [DataMember]
        public string Sexo { get; set; }

        [DataMember]
        public double ValorRenda { get; set; }

        [DataMember]
        public double ValorRendaOutros { get; set; }

        [DataMember]
        public string NomePai { get; set; }

        [DataMember]
        public string NomeMae { get; set; }

        [DataMember]
        public string TipoResidencia { get; set; }

        [DataMember]
        public double ValorAluguel { get; set; }

        [DataMember]
        public int ResidencialAtualAnos { get; set; }

        [DataMember]
        public int ResidencialAtualMeses { get; set; }

        [DataMember]
        public int ResidenciaAnteriorAnos { get; set; }

        [DataMember]
        public int ResidenciaAnteriorMeses { get; set; }

        /// <summary>
        /// EfetuaAberturaConta, ClientePpe and ClienteSemContato are sent as false whenever the
        /// caller leaves them unset.
        /// </summary>
        [DataMember]
        public bool EfetuaAberturaConta { get; set; }

        /// <summary>
        /// Nested blocks stay null when not assigned, and a null is written as null in the payload.
        /// </summary>
        [DataMember]
        public FuncaoFGTSRequestDadoCadastralConjuge Conjuge { get; set; }

        [DataMember]
        public FuncaoFGTSRequestDadoCadastralTelefones Telefones { get; set; }

        [DataMember]
        public FuncaoFGTSRequestDadoCadastralEnderecos Enderecos { get; set; }

        [DataMember]
        public FuncaoFGTSRequestDadoCadastralDadoReferencial DadoReferencial { get; set; }
        
        [DataMember]
        public FuncaoFGTSRequestDadoCadastralDadoBancarios DadosBancarios { get; set; }
       
        [DataMember]
        public FuncaoFGTSRequestDadoCadastralRefPessoais DadosRefPessoais { get; set; }

        [DataMember]
        public string TipoEscolaridade { get; set; }

        [DataMember]
        public string Naturalidade { get; set; }

        [DataMember]
        public string NaturalidadeUf { get; set; }

        [DataMember]
        public string Email { get; set; }
        
        [DataMember]
        public FuncaoFGTSRequestDadoCadastralRefComerciais DadosRefComerciais { get; set; }

        [DataMember]
        public string NomeRecado { get; set; }

        [DataMember]
        public string CodigoAutenticacao { get; set; }

        [DataMember]
        public bool ClientePpe { get; set; }

        [DataMember]
        public bool ClienteSemContato { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralConjuge
    {
        /// <summary>
        /// Cpf here is mixed-case while the top-level key is CPF; each wire key follows its
        /// property name exactly.
        /// </summary>
        [DataMember]
        public string Nome { get; set; }

        [DataMember]
        public string Cpf { get; set; }

        [DataMember]
        public string Rg { get; set; }

        [DataMember]
        public string DataNascimento { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralTelefones
    {
        /// <summary>
        /// The phone entries sit one level down, under ListaTelefone inside Telefones.
        /// </summary>
        [DataMember]
        public List<FuncaoFGTSRequestDadoCadastralTelefone> ListaTelefone { get; set; }
    }

    [DataContract]
    public
      class FuncaoFGTSRequestDadoCadastralTelefone
    {
        [DataMember]
        public string Tipo { get; set; }

        /// <summary>
        /// Ddd and Numero are separate strings, so a number with its area code is split across the
        /// two fields.
        /// </summary>
        [DataMember]
        public string Ddd { get; set; }

        [DataMember]
        public string Numero { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralEnderecos
    {
        /// <summary>
        /// Addresses follow the same wrapper pattern as phones, with the entries under
        /// ListaEndereco.
        /// </summary>
        [DataMember]
        public List<FuncaoFGTSRequestDadoCadastralEndereco> ListaEndereco { get; set; }
    }

    #endregion

    #endregion
}
