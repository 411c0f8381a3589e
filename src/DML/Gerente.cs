/*
 * Record for a Gerente holding its promotora, identity, contact details, status and registration
 * data, plus a serializable list. Reference-typed members are created on first read, so the
 * getters for PromotoraGerente, EnderecoComercial, the phones and DadosCadastro never return null.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Gerentes : List<Gerente>
    {
        public Gerentes() { }
        public Gerentes(List<Gerente> pList) : base(pList) { }
    }

    [Serializable()]
    public class Gerente
    {
        private Promotora _promotora;
        private string _codigo;
        private string _nomeGerente;
        private string _cpf;
        private Endereco _enderecoComercial;
        private Telefone _telefoneComercial;
        private Telefone _telefoneCelular;
        private string _email;
        private bool _ativo;
        private BaseCadastro _dadosCadastro;

        /// <summary>
        /// Lazily creates an empty Promotora on first read and keeps it. Assigning null only resets
        /// it, and the next read creates a fresh one. Reading therefore changes state, so a read
        /// alone can't tell whether a promotora was ever set.
        /// </summary>
        public Promotora PromotoraGerente
        {
            get
            { 
                if (_promotora == null) 
                { _promotora = new Promotora(); }

                return _promotora; 
            }
            set { _promotora = value; }
        }

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string NomeGerente
        {
            get { return _nomeGerente; }
            set { _nomeGerente = value; }
        }

        /// <summary>
        /// Concatenates the code and the name; null parts become empty text.
        /// </summary>
        public string CodigoEDescricao
        {
            get { return _codigo + " - " + _nomeGerente; }
        }

        public string CPF
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        public string NumeroCertificacao { get; set; }

        public bool AtuaNaProposta { get; set; }

        /// <summary>
        /// Created on demand like the other references, so callers can set nested fields without a
        /// null check.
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

        /// <summary>
        /// A single string here, whereas Operador keeps a list of emails.
        /// </summary>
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
        /// Same lazy creation as PromotoraGerente; once read, the empty instance stays in the field
        /// and is included whenever the object is serialized.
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
    }
}
