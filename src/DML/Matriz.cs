/*
 * Record for a Matriz holding identity, contact details, status and feature flags, bank data,
 * registration data and J17 credentials, plus a serializable list. Its Endereco, Telefone and
 * BaseCadastro members are created empty on first read, so their getters never return null. The
 * remaining fields are plain values.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Matrizes : List<Matriz>
    {
        public Matrizes() { }
        public Matrizes(List<Matriz> pList) : base(pList) { }
    }

    [Serializable()]
    public class Matriz
    {
        private string _codigo;
        private string _nomeMatriz;
        private string _cnpj;
        private Endereco _enderecoComercial;
        private Telefone _telefoneComercial;
        private Telefone _telefoneCelular;
        private string _email;
        private bool _ativo;
        private bool _separaProdutosPorLoja;
        private bool _possuiCampanhas;
        private BaseCadastro _dadosCadastro;

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string NomeMatriz
        {
            get { return _nomeMatriz; }
            set { _nomeMatriz = value; }
        }

        /// <summary>
        /// Concatenates the code and the name; null parts turn into empty text.
        /// </summary>
        public string CodigoEDescricao
        {
            get { return _codigo + " - " + _nomeMatriz; }
        }

        public string CNPJ
        {
            get { return _cnpj; }
            set { _cnpj = value; }
        }

        /// <summary>
        /// Reading this creates and keeps an empty Endereco, so a later serialization includes it
        /// even if nothing was assigned.
        /// </summary>
        public Endereco EnderecoComercial
        {
            get
            { 
                if (_enderecoComercial == null) 
                { _enderecoComercial = new Endereco(); }

                return _enderecoComercial; 
            }
            set { _enderecoComercial = value; }
        }

        public Telefone TelefoneComercial
        {
            get
            { 
                if (_telefoneComercial == null) 
                { _telefoneComercial = new Telefone(); }

                return _telefoneComercial; 
            }
            set { _telefoneComercial = value; }
        }

        public Telefone TelefoneCelular
        {
            get
            { 
                if (_telefoneCelular == null) 
                { _telefoneCelular = new Telefone(); }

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
        /// SeparaProdutosPorLoja and PossuiCampanhas are plain flags with no logic in this class.
        /// </summary>
        public bool SeparaProdutosPorLoja
        {
            get { return _separaProdutosPorLoja; }
            set { _separaProdutosPorLoja = value; }
        }

        public bool PossuiCampanhas
        {
            get { return _possuiCampanhas; }
            set { _possuiCampanhas = value; }
        }

        /// <summary>
        /// Same lazy creation as EnderecoComercial; assigning null is undone by the next read.
        /// </summary>
        public BaseCadastro DadosCadastro
        {
            get
            { 
                if (_dadosCadastro == null) 
                { _dadosCadastro = new BaseCadastro(); }

                return _dadosCadastro; 
            }
            set { _dadosCadastro = value; }
        }

        /// <summary>
        /// Bank data is kept as strings with DVConta separate; unlike Loja, there is no agency
        /// check digit field.
        /// </summary>
        public string NumeroBanco { get; set; }
        public string NumeroAgencia { get; set; }
        public string NumeroConta { get; set; }
        public string DVConta { get; set; }
        /// <summary>
        /// J17Usuario, J17Senha and J17IDCompany are stored as given, with no processing here, and
        /// travel with the object whenever it is serialized.
        /// </summary>
        public string J17Usuario { get; set; }
        public string J17Senha { get; set; }
        public string J17IDCompany { get; set; }
    }
}
