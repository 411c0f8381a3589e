/*
 * Defines data contracts for a credit-condition exchange. The request side holds cadastral
 * records: an address, employment data, bank accounts, and personal and commercial references. The
 * response side holds offered credit conditions with installments and expenses, plus origin codes
 * and a status with an error list. Every class holds only auto-properties marked DataMember, so
 * whichever serializer is used reads and writes them with no logic here. Each list is wrapped in a
 * one-property class, which nests it one level under its own key. Dates and codes are strings,
 * while amounts and rates are Double.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    #region FuncaoFGTSRequestListaCondicaoCredito

    /// <summary>
    /// Address block whose fields are all strings, so Cep and Numero keep leading zeros and any
    /// formatting exactly as supplied, and nothing here validates them.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralEndereco
    {
        [DataMember] public string Tipo { get; set; }
        [DataMember] public string Logradouro { get; set; }
        [DataMember] public string Numero { get; set; }
        [DataMember] public string Complemento { get; set; }
        [DataMember] public string Bairro { get; set; }
        [DataMember] public string Cidade { get; set; }
        [DataMember] public string Uf { get; set; }
        [DataMember] public string Cep { get; set; }
        [DataMember] public string Zona { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralDadoReferencial
    {
        [DataMember] public string EmpresaTrabalhoNome { get; set; }
        [DataMember] public string EmpresaTrabalhoCnpj { get; set; }
        [DataMember] public string Profissao { get; set; }
        [DataMember] public string Cargo { get; set; }
        /// <summary>
        /// DataAdmissao is a string, so its date format is whatever the producer writes; nothing
        /// here parses or checks it.
        /// </summary>
        [DataMember] public string DataAdmissao { get; set; }
        [DataMember] public string NumeroMatricula { get; set; }
        [DataMember] public string NumeroMatricula2 { get; set; }
    }

    /// <summary>
    /// The wrapper's only member is the account list, which is not initialized, so a new instance
    /// holds null until a caller assigns a list.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralDadoBancarios
    {
        [DataMember] public List<FuncaoFGTSRequestDadoCadastralDadoBancario> ListaDadoBancario { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralDadoBancario
    {
        [DataMember] public string Compensacao { get; set; }
        [DataMember] public string Banco { get; set; }
        [DataMember] public string Agencia { get; set; }
        [DataMember] public string AgenciaDigito { get; set; }
        [DataMember] public string ContaTipo { get; set; }
        [DataMember] public string Conta { get; set; }
        [DataMember] public string ContaDigito { get; set; }
        [DataMember] public string OperacaoCef { get; set; }
    }

    /// <summary>
    /// Same wrapper pattern as the bank accounts; ListaDadoReferenciaPessoal is null on a new
    /// instance.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralRefPessoais
    {
        [DataMember] public List<FuncaoFGTSRequestDadoCadastralRefPessoal> ListaDadoReferenciaPessoal { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralRefPessoal
    {
        [DataMember] public string Tipo { get; set; }
        [DataMember] public string Tipo2 { get; set; }
        [DataMember] public string Nome { get; set; }
        [DataMember] public string Ddd { get; set; }
        [DataMember] public string Telefone { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralRefComerciais
    {
        [DataMember] public List<FuncaoFGTSRequestDadoCadastralRefComercial> ListaDadoRefComercial { get; set; }
    }

    /// <summary>
    /// The commercial reference spreads its address over Endereco* fields instead of reusing the
    /// address class, so the two address shapes are filled independently.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSRequestDadoCadastralRefComercial
    {
        [DataMember] public string Nome { get; set; }
        [DataMember] public string Ddd { get; set; }
        [DataMember] public string Telefone { get; set; }
        [DataMember] public string Endereco { get; set; }
        [DataMember] public string EnderecoNumero { get; set; }
        [DataMember] public string EnderecoComplemento { get; set; }
        [DataMember] public string EnderecoBairro { get; set; }
        [DataMember] public string EnderecoCidade { get; set; }
        [DataMember] public string EnderecoUf { get; set; }
        [DataMember] public string EnderecoCEP { get; set; }
    }

    #endregion

    #region FuncaoFGTSResponseListaCondicaoCredito

    /// <summary>
    /// Top of the response: one TipoSimulacao value plus one list entry per offered credit
    /// condition.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSResponseListaCondicaoCredito
    {
        [DataMember] public string TipoSimulacao { get; set; }
        [DataMember] public List<FuncaoFGTSResponseCondicaoCredito> ListaCondicaoCredito { get; set; }
    }

    /// <summary>
    /// Both this class and FuncaoFGTSResponseParcelas list FuncaoFGTSResponseListaPeriodoSaque
    /// items, so withdrawal periods and installments share one item type and any change to it
    /// affects both.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSResponseParcelasFGTS
    {
        [DataMember] public string DataSaldo { get; set; }
        /// <summary>
        /// A new instance has false here, which cannot be told apart from an explicit false.
        /// </summary>
        [DataMember] public bool ExisteSaldoDesconsiderado { get; set; }
        [DataMember] public List<FuncaoFGTSResponseListaPeriodoSaque> ListaPeriodoSaque { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSResponseParcelas
    {
        [DataMember] public List<FuncaoFGTSResponseListaPeriodoSaque> ListaParcela { get; set; }
    }

    /// <summary>
    /// [Serializable] opts this type into runtime formatter serialization as well; of these
    /// classes, only this one and the expense item carry it.
    /// </summary>
    [DataContract]
    [Serializable]
    public class FuncaoFGTSResponseListaPeriodoSaque
    {
        /// <summary>
        /// NumeroParcela is a string, so sorting on it is textual: "10" sorts before "2".
        /// </summary>
        [DataMember] public string NumeroParcela { get; set; }
        [DataMember] public string DataVencimento { get; set; }
        [DataMember] public Double ValorParcela { get; set; }
        [DataMember] public Double ValorPrincipal { get; set; }
        [DataMember] public Double ValorJuros { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSResponseDespesas
    {
        [DataMember] public List<FuncaoFGTSResponseListaDespesa> ListaDespesa { get; set; }
    }

    /// <summary>
    /// Codigo and CodigoTipo are ints that default to 0, so an unset code and a real code 0 look
    /// the same.
    /// </summary>
    [DataContract]
    [Serializable]
    public class FuncaoFGTSResponseListaDespesa
    {
        [DataMember] public int Codigo { get; set; }
        [DataMember] public int CodigoTipo { get; set; }
        [DataMember] public Double Valor { get; set; }
    }

    /// <summary>
    /// One credit condition: agreement and product objects, installment count, amounts, six rates
    /// and the nested installments and expenses, each object reference being null until assigned.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSResponseCondicaoCredito
    {
        [DataMember] public FuncaoFGTSResponseConvenio Convenio { get; set; }
        [DataMember] public FuncaoFGTSResponseProduto Produto { get; set; }
        [DataMember] public int QuantidadeParcelas { get; set; }
        [DataMember] public Double ValorSolicitado { get; set; }
        [DataMember] public Double ValorPrincipal { get; set; }
        [DataMember] public Double ValorBruto { get; set; }
        [DataMember] public Double ValorIOF { get; set; }
        [DataMember] public Double ValorCliente { get; set; }
        /// <summary>
        /// The rates come in three pairs that differ only in the AM/AA suffix; nothing here derives
        /// one from the other, so each must be set on its own.
        /// </summary>
        [DataMember] public Double TaxaCETAM { get; set; }
        [DataMember] public Double TaxaCETAA { get; set; }
        [DataMember] public Double TaxaAPAM { get; set; }
        [DataMember] public Double TaxaAPAA { get; set; }
        [DataMember] public Double TaxaCLAM { get; set; }
        [DataMember] public Double TaxaCLAA { get; set; }
        [DataMember] public FuncaoFGTSResponseParcelas Parcelas { get; set; }
        [DataMember] public FuncaoFGTSResponseDespesas Despesas { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSResponseConvenio
    {
        [DataMember] public string CodigoConvenio { get; set; }
        [DataMember] public string DescricaoConvenio { get; set; }
        [DataMember] public string Observacao { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSResponseProduto
    {
        [DataMember] public string CodigoProduto { get; set; }
        [DataMember] public string DescricaoProduto { get; set; }
    }

    /// <summary>
    /// Six numbered origin code slots plus a CPF field, all optional strings with no validation in
    /// this class.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSOrigens
    {
        [DataMember] public string CodigoOrigem1 { get; set; }
        [DataMember] public string CodigoOrigem2 { get; set; }
        [DataMember] public string CodigoOrigem3 { get; set; }
        [DataMember] public string CodigoOrigem4 { get; set; }
        [DataMember] public string CodigoOrigem5 { get; set; }
        [DataMember] public string CodigoOrigem6 { get; set; }
        [DataMember] public string NumeroCPFCertificado { get; set; }
    }

    #endregion

    #region FuncaoFGTSStatus

    /// <summary>
    /// The top-level CODIGO is a string while each error's CODIGO is an int, so comparing them
    /// needs a conversion; the upper-case property names are also the wire names, since no Name is
    /// set.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSStatus
    {
        [DataMember] public string CODIGO { get; set; }
        [DataMember] public FuncaoFGTSStatusErros ERROS { get; set; }
    }

    /// <summary>
    /// ERRO holds the list directly, so errors nest as ERROS then a list of ERRO items.
    /// </summary>
    [DataContract]
    public class FuncaoFGTSStatusErros
    {
        [DataMember] public List<FuncaoFGTSStatusErro> ERRO { get; set; }
    }

    [DataContract]
    public class FuncaoFGTSStatusErro
    {
        [DataMember] public string MENSAGEM { get; set; }
        [DataMember] public int CODIGO { get; set; }
    }

    #endregion
}
