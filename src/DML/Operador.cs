/*
 * Record for an Operador holding its gerente, identity, contact details, status, registration data
 * and a bank code, plus a serializable list. Its Gerente, Endereco, Telefone and BaseCadastro
 * members are created empty on first read, so those getters never return null. GerenteOperador
 * leads on to a Promotora that is also created on demand.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Operadores : List<Operador>
    {
        public Operadores() { }
        public Operadores(List<Operador> pList) : base(pList) { }
    }

    [Serializable()]
    public class Operador
    {
        private Gerente _gerente;
        private string _codigo;
        private string _nomeOperador;
        private string _cpf;
        private Endereco _enderecoComercial;
        private Telefone _telefoneComercial;
        private Telefone _telefoneCelular;
        /// <summary>
        /// Unlike the other references, the email list is not created on demand and stays null
        /// until assigned, so callers must check before adding.
        /// </summary>
        private List<string> _email;
        private bool _ativo;
        private BaseCadastro _dadosCadastro;

        /// <summary>
        /// The first read stores a new empty Gerente, and setting null is undone by the next read,
        /// so this getter cannot show that no gerente was given.
        /// </summary>
        public Gerente GerenteOperador
        {
            get
            { 
                if (_gerente == null) 
                { _gerente = new Gerente(); }

                return _gerente; 
            }
            set { _gerente = value; }
        }

        public string Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }

        public string NomeOperador
        {
            get { return _nomeOperador; }
            set { _nomeOperador = value; }
        }

        /// <summary>
        /// Concatenates the code and the name; a null part becomes empty text.
        /// </summary>
        public string CodigoEDescricao
        {
            get { return _codigo + " - " + _nomeOperador; }
        }

        public string CPF
        {
            get { return _cpf; }
            set { _cpf = value; }
        }

        public string NumeroCertificacao { get; set; }

        public bool AtuaNaProposta { get; set; }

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
        /// Returns the stored list itself, so changes made through it show up in this object.
        /// </summary>
        public List<string> Email
        {
            get { return _email; }
            set { _email = value; }
        }

        public bool Ativo
        {
            get { return _ativo; }
            set { _ativo = value; }
        }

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
        /// A string with no format checks.
        /// </summary>
        public string CodigoBanco { get; set; }
    }
}
