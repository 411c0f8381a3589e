/*
 * Record for a Loja holding its operador, identity, contact details, beneficiary bank data,
 * registration data and several settings, plus a serializable list. Reference-typed members are
 * created empty on first read. Through OperadorLoja the chain continues to Gerente and Promotora,
 * each also created on demand. Scalar and string fields have no validation.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Lojas : List<Loja>
    {
        public Lojas() { }
        public Lojas(List<Loja> pList) : base(pList) { }
    }

    [Serializable()]
    public class Loja
    {
        private Operador _operador;
        private string _codigo;
        private string _nomeLoja;
        private TiposConsig.TipoPessoa _tipoPessoa;
        private string _cnpj;
        private Endereco _enderecoComercial;
        private Telefone _telefoneComercial;
        private Telefone _telefoneCelular;
        private string _email;
        private bool _ativo;
        private string _nomeBeneficiario;
        private string _cgcBeneficiario;
        private string _numeroBanco;
        private string _numeroAgencia;
        private string _dvAgencia;
        private string _numeroConta;
        private string _dvConta;
        private BaseCadastro _dadosCadastro;
        private bool _possuiAcessoScore;

        /// <summary>
        /// Reading OperadorLoja.GerenteOperador.PromotoraGerente on a fresh Loja builds all three
        /// objects empty and stores them, so such a chain of reads never hits null, but it does
        /// change state.
        /// </summary>
        public Operador OperadorLoja
        {
            get
            {
                if (_operador == null) { _operador = new Operador(); }
                return _operador;
            }
            set { _operador = value; }
        }

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string NomeLoja
        {
            get { return _nomeLoja; }
            set { _nomeLoja = value; }
        }

        /// <summary>
        /// Concatenates the code and the name; a null part becomes empty text.
        /// </summary>
        public string CodigoEDescricao
        {
            get { return _codigo + " - " + _nomeLoja; }
        }

        /// <summary>
        /// Holds the enum's zero value until assigned.
        /// </summary>
        public TiposConsig.TipoPessoa TipoPessoa
        {
            get { return _tipoPessoa; }
            set { _tipoPessoa = value; }
        }

        public string CNPJ
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        /// <summary>
        /// Porte, SituacaoCadastral and Observacao are free text with no checks.
        /// </summary>
        public string Porte { get; set; }

        public string SituacaoCadastral { get; set; }

        public string Observacao { get; set; }

        public Endereco EnderecoComercial
        {
            get
            {
                if (_enderecoComercial == null) { _enderecoComercial = new Endereco(); }
                return _enderecoComercial;
            }
            set { _enderecoComercial = value; }
        }

        public Telefone TelefoneComercial
        {
            get
            {
                if (_telefoneComercial == null) { _telefoneComercial = new Telefone(); }
                return _telefoneComercial;
            }
            set { _telefoneComercial = value; }
        }

        public Telefone TelefoneCelular
        {
            get
            {
                if (_telefoneCelular == null) { _telefoneCelular = new Telefone(); }
                return _telefoneCelular;
            }
            set { _telefoneCelular = value; }
        }

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

        /// <summary>
        /// The beneficiary name, document and bank fields below are kept as strings, so any leading
        /// zeros in agency or account numbers are stored as given.
        /// </summary>
        public string NomeBeneficiario
        {
            get { return _nomeBeneficiario; }
            set { _nomeBeneficiario = value; }
        }

        public string CGCBeneficiario
        {
            get { return _cgcBeneficiario; }
            set { _cgcBeneficiario = value; }
        }

        public string NumeroBanco
        {
            get { return _numeroBanco; }
            set { _numeroBanco = value; }
        }

        public string NumeroAgencia
        {
            get { return _numeroAgencia; }
            set { _numeroAgencia = value; }
        }

        /// <summary>
        /// The check digits for agency and account are kept in their own fields, apart from the
        /// numbers.
        /// </summary>
        public string NumeroDVAgencia
        {
            get { return _dvAgencia; }
            set { _dvAgencia = value; }
        }

        public string NumeroConta
        {
            get { return _numeroConta; }
            set { _numeroConta = value; }
        }

        public string NumeroDVConta
        {
            get { return _dvConta; }
            set { _dvConta = value; }
        }

        /// <summary>
        /// Lazily created like the other references; assigning null is undone by the next read.
        /// </summary>
        public BaseCadastro DadosCadastro
        {
            get
            {
                if (_dadosCadastro == null) { _dadosCadastro = new BaseCadastro(); }
                return _dadosCadastro;
            }
            set { _dadosCadastro = value; }
        }

        public bool PossuiAcessoScore
        {
            get { return _possuiAcessoScore; }
            set { _possuiAcessoScore = value; }
        }

        /// <summary>
        /// The settings below are auto-properties with hidden backing fields, unlike the explicit
        /// fields above; the numeric ones default to zero.
        /// </summary>
        public int CodigoPlano { get; set; }
        public bool LojaBalcao { get; set; }
        public bool BloqueiaNaoPerturbe { get; set; }
        /// <summary>
        /// TipoRetencao and CodigoLojaRetencao are independent values; nothing here checks one
        /// against the other.
        /// </summary>
        public TiposConsig.TipoRetencaoLoja TipoRetencao { get; set; }
        public int CodigoLojaRetencao { get; set; }
        /// <summary>
        /// An int, so a value stored here keeps no leading zeros or letters.
        /// </summary>
        public int CRECI { get; set; }
    }
}
