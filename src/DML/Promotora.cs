/*
 * Holds a promoter's registration data: identity, parent entity, address, phones, bank account,
 * retention settings and two webhook targets. Five of the object-valued properties create an empty
 * instance on first read, so callers can set nested fields without a prior null check. Email and
 * the plain auto-properties get no such default.
 */
using TELVOVIO.Util;
using System;
using System.Collections.Generic;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Promotora
    {
        #region Propriedades Normais

        private Matriz _matriz;
        /// <summary>
        /// Never returns null. If the backing field is null, the getter replaces it with a new
        /// Matriz, so assigning null only resets it to a fresh empty instance on the next read.
        /// Reading also creates the object, so a serializer or comparison sees a non-null value
        /// afterwards.
        /// </summary>
        public Matriz MatrizPromotora
        {
            get
            {
                if (_matriz == null)
                {
                    _matriz = new Matriz();
                }
                return _matriz;
            }
            set { _matriz = value; }
        }

        private string _codigo;
        public string Codigo { get { return _codigo; } set { _codigo = value; } }

        private string _nomePromotora;
        public string NomePromotora { get { return _nomePromotora; } set { _nomePromotora = value; } }

        /// <summary>
        /// Joins the two backing fields with " - ". A null part becomes empty, so code 12 with no
        /// name gives "12 - ".
        /// </summary>
        public string CodigoEDescricao { get { return _codigo + " - " + _nomePromotora; } }

        private string _cnpj;
        public string CNPJ { get { return _cnpj; } set { _cnpj = value; } }

        private Endereco _enderecoComercial;
        public Endereco EnderecoComercial
        {
            get
            {
                if (_enderecoComercial == null)
                {
                    _enderecoComercial = new Endereco();
                }
                return _enderecoComercial;
            }
            set { _enderecoComercial = value; }
        }

        private Telefone _telefoneComercial;
        /// <summary>
        /// Uses the same lazy creation as MatrizPromotora. The commercial and mobile phones get
        /// separate instances, so editing one never changes the other.
        /// </summary>
        public Telefone TelefoneComercial
        {
            get
            {
                if (_telefoneComercial == null)
                {
                    _telefoneComercial = new Telefone();
                }
                return _telefoneComercial;
            }
            set { _telefoneComercial = value; }
        }

        private Telefone _telefoneCelular;
        public Telefone TelefoneCelular
        {
            get
            {
                if (_telefoneCelular == null)
                {
                    _telefoneCelular = new Telefone();
                }
                return _telefoneCelular;
            }
            set { _telefoneCelular = value; }
        }

        private List<string> _email;
        /// <summary>
        /// Unlike the object properties above, this list is not created on demand and stays null
        /// until assigned. Check it before calling Add.
        /// </summary>
        public List<string> Email { get { return _email; } set { _email = value; } }

        private bool _ativo;
        public bool Ativo { get { return _ativo; } set { _ativo = value; } }

        public double ValorMeta { get; set; }

        public int CodigoPlano { get; set; }

        private BaseCadastro _dadosCadastro;
        /// <summary>
        /// Also created on first read, so callers never see null.
        /// </summary>
        public BaseCadastro DadosCadastro
        {
            get
            {
                if (_dadosCadastro == null)
                {
                    _dadosCadastro = new BaseCadastro();
                }
                return _dadosCadastro;
            }
            set { _dadosCadastro = value; }
        }

        public string CodigoExterno { get; set; }

        public string CodigoBancoRetencao { get; set; }

        public bool PromotoraRetencao { get; set; }

        public int CodigoPVRetencao { get; set; }

        public bool PromotoraSubstabelecido { get; set; }

        public string NumeroBanco { get; set; }

        public string NumeroAgencia { get; set; }

        public string NumeroConta { get; set; }

        public string DVConta { get; set; }

        public string GerenteResponsavel { get; set; }

        /// <summary>
        /// URL do WebHook que vai receber os dados da proposta.
        /// </summary>
        public string UrlWebHook { get; set; }

        /// <summary>
        /// API Key do WebHook
        /// </summary>
        public string ApiKeyWebHook { get; set; }

        /// <summary>
        /// A second webhook address and key pair, stored separately from UrlWebHook and
        /// ApiKeyWebHook. Neither pair falls back to the other.
        /// </summary>
        public string UrlWebHook2 { get; set; }
        public string ApiKeyWebHook2 { get; set; }

        # endregion

    }
}
