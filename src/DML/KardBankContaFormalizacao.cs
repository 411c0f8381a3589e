/*
 * Declares the data-contract shapes exchanged with a remote account, card and loan service:
 * request types are filled and serialized, and response types are read back after deserialization.
 * Many calls use a wrapper type whose single member holds the real payload, so the JSON gains one
 * outer key, and responses mirror this with a nested result object. None of the classes has logic
 * or validation. Every property carries DataMember without a Name, so the C# property name,
 * including its casing, is the exact wire key, and renaming a property changes the payload.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Result of a lookup by CPF: one person's name with the list of their registrations.
    /// TotalMatricula arrives as its own field and nothing here keeps it equal to Matriculas.Count.
    /// If its key is absent it stays 0, while an absent list stays null.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaCPFRetorno
    {
        [DataMember]
        public List<KardBankResponseConsultaCPFRetornoMatriculas> Matriculas { get; set; }
        [DataMember]
        public string Nome { get; set; }
        [DataMember]
        public int TotalMatricula { get; set; }

    }

    /// <summary>
    /// One registration entry. Company and branch each come as both a display string and a numeric
    /// id, and the ids read as 0 when their keys are absent.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaCPFRetornoMatriculas
    {
        [DataMember]
        public string Conta { get; set; }
        [DataMember]
        public string Empresa { get; set; }
        [DataMember]
        public int EmpresaId { get; set; }
        [DataMember]
        public string Filial { get; set; }
        [DataMember]
        public int FilialId { get; set; }
        [DataMember]
        public string Lotacao { get; set; }
        [DataMember]
        public string Matricula { get; set; }
    }


    /// <summary>
    /// Balance query body, serialized as a single-key object such as {"NrCartao":"..."}. The card
    /// number is a string, so leading zeros are kept.
    /// </summary>
    [DataContract]
    public class KardBankRequestConsultaSaldo
    {
        [DataMember]
        public string NrCartao { get; set; }
    }

    /// <summary>
    /// The limits arrive nested under HomeSDT. If that key is missing the property stays null, so
    /// readers must check it before touching the limits.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaSaldo
    {
        [DataMember]
        public KardBankResponseConsultaSaldoSDT HomeSDT { get; set; }
    }

    [DataContract]
    public class KardBankResponseConsultaSaldoSDT
    {
        /// <summary>
        /// Limits are plain doubles, so a missing key reads as 0 and cannot be told apart from a
        /// real zero limit.
        /// </summary>
        [DataMember]
        public double LimiteDisponivel { get; set; }
        [DataMember]
        public double LimiteParcela { get; set; }
    }


    /// <summary>
    /// Formalization body: the serializer writes {"QueroDinheiroSDT":{...}}, so renaming this
    /// property changes the outer key the payload sits under.
    /// </summary>
    [DataContract]
    public class KardBankRequestFormalizacao
    {
        [DataMember]
        public KardBankRequestFormalizacaoQueroDinheiro QueroDinheiroSDT { get; set; }
    }

    /// <summary>
    /// Loan contract data. Value-type members such as Parcela, Juros and IOF are always written, so
    /// an unset one goes out as 0 rather than being omitted.
    /// </summary>
    [DataContract]
    public class KardBankRequestFormalizacaoQueroDinheiro
    {
        [DataMember]
        public double ValorParcela { get; set; }
        [DataMember]
        public string Senha { get; set; }
        [DataMember]
        public int Parcela { get; set; }
        [DataMember]
        public string Cpf { get; set; }
        [DataMember]
        public double ValorTotal { get; set; }
        /// <summary>
        /// The first-installment date is sent as a string, so its format is whatever the caller
        /// writes; no conversion happens here.
        /// </summary>
        [DataMember]
        public string DataPrimeiraParcela { get; set; }
        [DataMember]
        public double Juros { get; set; }
        [DataMember]
        public double IOF { get; set; }
        [DataMember]
        public double ValorSolicitado { get; set; }
        [DataMember]
        public int ContaTransferencia { get; set; }
        [DataMember]
        public double CET { get; set; }
        [DataMember]
        public double CETAnual { get; set; }
        /// <summary>
        /// These snake-case members are separate keys from CET and CETAnual above. Both sets are
        /// serialized, each with its own value.
        /// </summary>
        [DataMember]
        public double annual_rate { get; set; }
        [DataMember]
        public double monthly_rate { get; set; }
        [DataMember]
        public double annual_cet { get; set; }
        [DataMember]
        public string NumeroCartao { get; set; }
        [DataMember]
        public string Solicitante { get; set; }
        [DataMember]
        public string Origem { get; set; }
        [DataMember]
        public string Operador { get; set; }
        [DataMember]
        public string CodigoExterno { get; set; }
        [DataMember]
        public string TipoTransacao { get; set; }
        [DataMember]
        public string AuxBrKey { get; set; }
    }



    /// <summary>
    /// The error object and the return-message object sit side by side. The class does not make
    /// them exclusive, so callers should check both for null.
    /// </summary>
    [DataContract]
    public class KardBankResponseFormalizacao
    {
        [DataMember]
        public KardBankResponseError error { get; set; }
        [DataMember]
        public KardBankResponseMsgRetornoSDT MsgRetornoSDT { get; set; }
    }












    /// <summary>
    /// Account list for a client; a missing Contas key leaves the list null, not empty.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaConta
    {
        [DataMember]
        public List<KardBankResponseContas> Contas { get; set; }

    }

    [DataContract]
    public class KardBankResponseContas
    {

        [DataMember]
        public string Agencia { get; set; }

        [DataMember]
        public string Banco { get; set; }

        [DataMember]
        public string Conta { get; set; }

        [DataMember]
        public string Digito { get; set; }

        /// <summary>
        /// Sequencia is numeric and reads as 0 if absent, while the bank details stay strings so
        /// leading zeros in agency and account numbers are kept.
        /// </summary>
        [DataMember]
        public int Sequencia { get; set; }

        [DataMember]
        public string Tipo { get; set; }

    }


    /// <summary>
    /// Account-creation body wrapped under CriarContaInput, giving {"CriarContaInput":{...}} on the
    /// wire.
    /// </summary>
    [DataContract]
    public class KardBankRequestCriarConta
    {
        [DataMember]
        public KardBankRequestCriarContaInput CriarContaInput { get; set; }
    }


    /// <summary>
    /// Flat record of personal, document, address and phone data. Phones are split into DDD and
    /// number pairs, and dates such as DataNascto are passed as the strings given. Associada,
    /// Filial and Dependentes are ints and go out as 0 when not set.
    /// </summary>
    [DataContract]
    public class KardBankRequestCriarContaInput
    {
        [DataMember]
        public int Associada { get; set; }
        [DataMember]
        public int Filial { get; set; }
        [DataMember]
        public double Margem { get; set; }
        [DataMember]
        public string Nome { get; set; }
        [DataMember]
        public string NomeReduzido { get; set; }
        [DataMember]
        public string NomePai { get; set; }
        [DataMember]
        public string NomeMae { get; set; }
        [DataMember]
        public string DataNascto { get; set; }
        [DataMember]
        public string CPF { get; set; }
        [DataMember]
        public string RG { get; set; }
        [DataMember]
        public string RGEmissor { get; set; }
        [DataMember]
        public string RGUFEmissor { get; set; }
        [DataMember]
        public string Naturalidade { get; set; }
        [DataMember]
        public string Nacionalidade { get; set; }
        [DataMember]
        public string EstadoCivil { get; set; }
        [DataMember]
        public int Dependentes { get; set; }
        [DataMember]
        public string Sexo { get; set; }
        [DataMember]
        public string TipoPessoa { get; set; }
        [DataMember]
        public string CarteiraTrabalho { get; set; }
        [DataMember]
        public string CarteiraSerie { get; set; }
        [DataMember]
        public string PIS { get; set; }
        [DataMember]
        public string CodigoProfissao { get; set; }
        [DataMember]
        public string NomeProfissao { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string SolicitaCartao { get; set; }
        [DataMember]
        public string TipoLogradouro { get; set; }
        [DataMember]
        public string Logradouro { get; set; }
        [DataMember]
        public string NumeroLog { get; set; }
        [DataMember]
        public string Complemento { get; set; }
        [DataMember]
        public string Bairro { get; set; }
        [DataMember]
        public string CEP { get; set; }
        [DataMember]
        public string Cidade { get; set; }
        [DataMember]
        public string UF { get; set; }
        [DataMember]
        public string DDDTelefoneResidencial { get; set; }
        [DataMember]
        public string TelefoneResidencial { get; set; }
        [DataMember]
        public string DDDTelefoneCelular { get; set; }
        [DataMember]
        public string TelefoneCelular { get; set; }
        [DataMember]
        public string DDDTelefoneComercial { get; set; }
        [DataMember]
        public string TelefoneComercial { get; set; }
        [DataMember]
        public string Matricula { get; set; }
        [DataMember]
        public double ValorLimite { get; set; }
    }


    [DataContract]
    public class KardBankResponseCriarConta
    {
        [DataMember]
        public KardBankResponseCriarContaOutput CriarContaOutput { get; set; }
    }


    /// <summary>
    /// Error fields travel in the same object as the new Conta and the balances, so the type itself
    /// does not separate success from failure. ErrorId reads as 0 when its key is absent.
    /// </summary>
    [DataContract]
    public class KardBankResponseCriarContaOutput
    {
        [DataMember]
        public string Conta { get; set; }
        [DataMember]
        public string ErrorDescricao { get; set; }
        [DataMember]
        public string ErrorDescricaoTecnica { get; set; }
        [DataMember]
        public int ErrorId { get; set; }
        [DataMember]
        public double LimiteDisponivel { get; set; }
        [DataMember]
        public double LimiteParcela { get; set; }
        [DataMember]
        public double SaldoConta { get; set; }
        [DataMember]
        public double SaldoDisponivel { get; set; }
    }




    /// <summary>
    /// Agent registration body whose lower-case property names are the exact lower-case JSON keys.
    /// ativo is a bool and is always written, as false when unset.
    /// </summary>
    [DataContract]
    public class KardBankRequestCriarAgente
    {
        [DataMember]
        public string nome { get; set; }
        [DataMember]
        public string cpf { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public string idexterno { get; set; }
        [DataMember]
        public bool ativo { get; set; }

    }




    /// <summary>
    /// status here is an int member of the body, separate from any HTTP status code, and origens is
    /// null when its key is absent.
    /// </summary>
    [DataContract]
    public class KardBankResponseClienteOrigem
    {
        [DataMember]
        public int status { get; set; }
        [DataMember]
        public List<KardBankResponseClienteOrigemOrigens> origens { get; set; }
    }

    [DataContract]
    public class KardBankResponseClienteOrigemOrigens
    {

        /// <summary>
        /// Every origin field, including id and codProduto, is a string.
        /// </summary>
        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string codigoAssociada { get; set; }

        [DataMember]
        public string descricaoAssociada { get; set; }

        [DataMember]
        public string saudacaoLink { get; set; }

        [DataMember]
        public string codProduto { get; set; }

    }


    /// <summary>
    /// Same four fields as KardBankResponseClienteOrigemOrigens without id.
    /// </summary>
    [DataContract]
    public class KardBankRequestCriarProduto
    {
        [DataMember]
        public string codigoAssociada { get; set; }
        [DataMember]
        public string descricaoAssociada { get; set; }
        [DataMember]
        public string saudacaoLink { get; set; }
        [DataMember]
        public string codProduto { get; set; }

    }




    /// <summary>
    /// Generic reply with error text, a numeric status and a message. Here error is a string,
    /// unlike the object-typed error in KardBankResponseFormalizacao.
    /// </summary>
    [DataContract]
    public class KardBankResponsePWA
    {
        [DataMember]
        public string error { get; set; }

        [DataMember]
        public int status { get; set; }

        [DataMember]
        public string msg { get; set; }
    }



    [DataContract]
    public class KardBankResponseAutorizacaoAuxilioBrasil
    {
        [DataMember]
        public KardBankResponseAutorizacaoAuxilioBrasilRetorno Retorno { get; set; }
    }

    /// <summary>
    /// Failure is reported through ErroId and ErroDescricao on the same object that carries the
    /// codes and Link. ErroId reads as 0 when its key is absent.
    /// </summary>
    [DataContract]
    public class KardBankResponseAutorizacaoAuxilioBrasilRetorno
    {
        [DataMember]
        public string ConsultaCodigo { get; set; }
        [DataMember]
        public string ErroDescricao { get; set; }
        [DataMember]
        public int ErroId { get; set; }
        [DataMember]
        public string LeadCodigo { get; set; }
        [DataMember]
        public string IdAutorizacao { get; set; }
        [DataMember]
        public string Link { get; set; }
    }




    [DataContract]
    public class KardBankResponseConsultaAutorizacaoAuxilioBrasil
    {
        [DataMember]
        public KardBankResponseConsultaAutorizacaoAuxilioBrasilRetorno Retorno  { get; set; }
    }

    /// <summary>
    /// status and Liberado are strings, so any check on them compares text as received. The
    /// lower-case keys key, status and dados sit beside capitalized ones, and each is serialized
    /// with exactly the casing shown.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaAutorizacaoAuxilioBrasilRetorno
    {
        [DataMember]
        public string key { get; set; }
        [DataMember]
        public string status { get; set; }
        [DataMember]
        public string Descricao { get; set; }
        [DataMember]
        public string ErroDescricao { get; set; }
        [DataMember]
        public string Liberado { get; set; }
        [DataMember]
        public KardBankResponseConsultaAutorizacaoAuxilioBrasilRetornoDados dados { get; set; }
    }

    /// <summary>
    /// saldo is the only numeric field and reads as 0 when missing. desembolso holds the payout
    /// bank details and is null when absent.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaAutorizacaoAuxilioBrasilRetornoDados
    {
        [DataMember]
        public string cadunico { get; set; }
        [DataMember]
        public string data { get; set; }
        [DataMember]
        public string description { get; set; }
        [DataMember]
        public string enumerator { get; set; }
        [DataMember]
        public string estado { get; set; }
        [DataMember]
        public string nome { get; set; }
        [DataMember]
        public double saldo { get; set; }
        [DataMember]
        public KardBankResponseConsultaAutorizacaoAuxilioBrasilRetornoDadosDesembolso desembolso { get; set; }
    }

    /// <summary>
    /// All bank fields are strings, with the check digit kept apart from the account number.
    /// </summary>
    [DataContract]
    public class KardBankResponseConsultaAutorizacaoAuxilioBrasilRetornoDadosDesembolso
    {
        [DataMember]
        public string banco { get; set; }
        [DataMember]
        public string agencia { get; set; }
        [DataMember]
        public string conta { get; set; }
        [DataMember]
        public string contadigito { get; set; }
    }



    /// <summary>
    /// Simulation body wrapped under the single key Input.
    /// </summary>
    [DataContract]
    public class KardBankRequestSimulacaoAuxilioBrasil {
        [DataMember]
        public KardBankRequestSimulacaoAuxilioBrasilInput Input { get; set; }
    }


    /// <summary>
    /// ValorParcela and TotalParcela describe the installment plan. Both dates are strings passed
    /// through unchanged.
    /// </summary>
    [DataContract]
    public class KardBankRequestSimulacaoAuxilioBrasilInput
    {
        [DataMember]
        public int Associada { get; set; }
        [DataMember]
        public int Filial { get; set; }
        [DataMember]
        public string CPF { get; set; }
        [DataMember]
        public string DataPrimeiraParcela { get; set; }
        [DataMember]
        public double ValorParcela { get; set; }
        [DataMember]
        public int TotalParcela { get; set; }
        [DataMember]
        public string DataDesembolso { get; set; }
    }


    /// <summary>
    /// The reply reuses KardBankResponseSimulacaoSDTData under the key Retorno.
    /// </summary>
    [DataContract]
    public class KardBankResponseSimulacaoAuxilioBrasil
    {
        [DataMember]
        public KardBankResponseSimulacaoSDTData Retorno { get; set; }
    }

    /// <summary>
    /// Document upload body: files is a list of type and data string pairs, and Questionario
    /// carries the answered questions in the same request. nossonumero is an int and goes out as 0
    /// if unset.
    /// </summary>
    [DataContract]
    public class KardBankRequestUploadDocs
    {
        [DataMember]
        public string cpf { get; set; }

        [DataMember]
        public int nossonumero { get; set; }

        [DataMember]
        public List<KardBankRequestUploadDocsFiles> files { get; set; }

        [DataMember]
        public List<KardBankRequestFormularioAuxBRQuestionario> Questionario { get; set; }
    }

    [DataContract]
    public class KardBankRequestUploadDocsFiles
    {
        [DataMember]
        public string type { get; set; }

        /// <summary>
        /// data is a string, so binary file content must already be encoded as text by the caller.
        /// </summary>
        [DataMember]
        public string data { get; set; }
    }


    /// <summary>
    /// Upload reply with requestId, id and message, all strings.
    /// </summary>
    [DataContract]
    public class KardBankResponseUploadDocs
    {
        [DataMember]
        public string requestId { get; set; }

        [DataMember]
        public string id { get; set; }

        [DataMember]
        public string message { get; set; }
    }




    /// <summary>
    /// Link request keyed by the same int nossonumero used in the upload body.
    /// </summary>
    [DataContract]
    public class KardBankRequestLinkFormalizacao
    {
        [DataMember]
        public int nossonumero { get; set; }
        [DataMember]
        public string ComTexto { get; set; }
    }


    /// <summary>
    /// The link comes back as the single string member LinkPWA.
    /// </summary>
    [DataContract]
    public class KardBankResponseLinkFormalizacao {

        [DataMember]
        public string LinkPWA { get; set; }

    }





    /// <summary>
    /// One questionnaire item. Sequencia is an int that the caller sets, and nothing here sorts or
    /// checks it. Resposta is a bool that is always serialized, so an unanswered question goes out
    /// as false.
    /// </summary>
    [DataContract]
    public class KardBankRequestFormularioAuxBRQuestionario
    {
        [DataMember]
        public int Sequencia { get; set; }

        [DataMember]
        public string Pergunta { get; set; }

        [DataMember]
        public bool Resposta { get; set; }
    }

    /// <summary>
    /// Same shape as KardBankResponsePWA without msg: a string error plus an int status.
    /// </summary>
    [DataContract]
    public class KardBankResponseFormularioAuxBR
    {
        [DataMember]
        public string error { get; set; }

        [DataMember]
        public int status { get; set; }
    }
}
