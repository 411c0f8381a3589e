/*
 * Models a customer as a serializable object graph. Cliente owns the personal data, two
 * references, two bank accounts and the spouse data, and the nested classes RG, Empresa,
 * DadosBancarios, Conjuge and DadosPessoais hold those parts. Each reference-typed part is created
 * by its getter on first read, so callers can write deep paths such as
 * DadosCliente.DadosEmpresa.Renda on a fresh instance without null checks. The long constructor
 * fills the graph through those getters and upper-cases name-like text with
 * Converter.NullToStringUpper. For a free-typed "Outros" job title, it gets the profession code
 * from DAL.DispatcherCliente.IncluirProfissao before storing it.
 */
using System;
using TELVOVIO.Util;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// The attribute covers Cliente only. Each nested class carries its own Serializable attribute
    /// because nested types do not inherit it, and every type in a serialized graph needs it.
    /// </summary>
    [Serializable]

    public class Cliente
    {
        #region VARIÁVEIS
        /// <summary>
        /// Backs CodigoCliente; the field and property names differ, and this value is separate
        /// from _codigoProponente.
        /// </summary>
        private int _codigo;
        private int _codigoProponente;
        /// <summary>
        /// Created on first read of DadosCliente, as are _referenciaBancaria, _contaDigital and
        /// _dadosConjuge. A null here only means the part was never read or was set to null.
        /// </summary>
        private DadosPessoais _dadosCliente;
        #region INFORMACOES COMPLEMENTARES
        //Referencias
        private string _nomeRef1;
        private string _dddRef1;
        private string _foneRef1;
        private string _nomeRef2;
        private string _dddRef2;
        private string _foneRef2;
        //Referencia Bancaria
        private DadosBancarios _referenciaBancaria;
        /// <summary>
        /// Same DadosBancarios shape as _referenciaBancaria but a separate instance, filled from
        /// the Digital group of constructor parameters.
        /// </summary>
        private DadosBancarios _contaDigital;
        //Dados do Conjuge
        private Conjuge _dadosConjuge;
        #endregion

        #endregion

        #region PROPRIEDADES
        public int CodigoCliente
        {
            get { return _codigo; }
            set { _codigo = value; }
        }
        public int CodigoProponente
        {
            get { return _codigoProponente; }
            set { _codigoProponente = value; }
        }

        /// <summary>
        /// The first read creates an empty DadosPessoais and keeps it. Later reads return that same
        /// object, so changes made through it stay on this Cliente.
        /// </summary>
        public DadosPessoais DadosCliente
        {
            get
            {
                if (_dadosCliente == null) _dadosCliente = new DadosPessoais();

                return _dadosCliente;
            }
            // Assigning null is allowed. The next read then creates a new empty DadosPessoais, so
            // data on the old instance is no longer reachable from here.
            set { _dadosCliente = value; }
        }
        //Ref1
        public string NomeRef1
        {
            get { return _nomeRef1; }
            set { _nomeRef1 = value; }
        }
        /// <summary>
        /// The DDD and phone number of each reference are kept as separate strings, with no format
        /// or length check.
        /// </summary>
        public string DDDRef1
        {
            get { return _dddRef1; }
            set { _dddRef1 = value; }
        }
        public string FoneRef1
        {
            get { return _foneRef1; }
            set { _foneRef1 = value; }
        }
        //Ref2
        public string NomeRef2
        {
            get { return _nomeRef2; }
            set { _nomeRef2 = value; }
        }
        public string DDDRef2
        {
            get { return _dddRef2; }
            set { _dddRef2 = value; }
        }
        public string FoneRef2
        {
            get { return _foneRef2; }
            set { _foneRef2 = value; }
        }

        /// <summary>
        /// Código Externo para Referências em Sistemas Externos
        /// </summary>
        public string ChaveExterna { get; set; }
        /// <summary>
        /// A second free-text external identifier, independent of ChaveExterna; the constructor
        /// below sets neither of them.
        /// </summary>
        public string IDExterno { get; set; }

        //Referencia Bancaria
        public DadosBancarios ReferenciaBancaria
        {
            // Same lazy pattern as DadosCliente: a new DadosBancarios has its TipoConta at the
            // enum's default value and its strings null.
            get
            {
                if (_referenciaBancaria == null) _referenciaBancaria = new DadosBancarios();

                return _referenciaBancaria;
            }
            set { _referenciaBancaria = value; }
        }
        public DadosBancarios ContaDigital
        {
            get
            {
                // Kept apart from _referenciaBancaria; reading one of the two properties never
                // creates the other.
                if (_contaDigital == null) _contaDigital = new DadosBancarios();

                return _contaDigital;
            }
            set { _contaDigital = value; }
        }

        //Dados do Conjuge
        public Conjuge DadosConjuge
        {
            // On a newly created Conjuge, DataNascimentoConjuge is DateTime.MinValue and
            // RendaConjuge is 0 until set.
            get
            {
                if (_dadosConjuge == null) _dadosConjuge = new Conjuge();

                return _dadosConjuge;
            }
            set { _dadosConjuge = value; }
        }
        #endregion

        #region SUB CLASSES
        /// <summary>
        /// DataEmissao is a non-nullable DateTime, so an unknown issue date shows as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [Serializable]
        public class RG
        {
            private string _numero;
            private DateTime _dataEmissao;
            private string _locEmissao;
            private string _ufEmissao;

            public string Numero
            {
                get { return _numero; }
                set { _numero = value; }
            }
            public DateTime DataEmissao
            {
                get { return _dataEmissao; }
                set { _dataEmissao = value; }
            }
            public string LocalEmissao
            {
                get { return _locEmissao; }
                set { _locEmissao = value; }
            }
            public string UFEmissao
            {
                get { return _ufEmissao; }
                set { _ufEmissao = value; }
            }
        }
        /// <summary>
        /// Reached through DadosPessoais.DadosEmpresa. It has no lazy parts of its own, so each
        /// string here stays null until assigned.
        /// </summary>
        [Serializable]
        public class Empresa
        {
            private string _cnpj;
            private string _nomeEmpresa;
            private DateTime _dataAdmissao;
            private int _codigoProfissao;
            private string _descricaoProfissao;
            private string _cargo;
            /// <summary>
            /// Income amounts are doubles, so sums of them can carry binary rounding; nothing here
            /// rejects negative values.
            /// </summary>
            private double _renda;
            private double _outrasRendas;
            private string _numeroBeneficio;
            private TiposConsig.NaturezaOcupacao _naturezaOcupacao;


            /// <summary>
            /// Stored exactly as given; no digit or check-digit validation happens here.
            /// </summary>
            public string CNPJ
            {
                get { return _cnpj; }
                set { _cnpj = value; }
            }

            public string NomeEmpresa
            {
                get { return _nomeEmpresa; }
                set { _nomeEmpresa = value; }
            }

            public DateTime DataAdmissao
            {
                get { return _dataAdmissao; }
                set { _dataAdmissao = value; }
            }
            /// <summary>
            /// Filled either from the caller's profession code or from the code returned by
            /// IncluirProfissao, depending on the branch the constructor takes.
            /// </summary>
            public int CodigoProfissao
            {
                get { return _codigoProfissao; }
                set { _codigoProfissao = value; }
            }
            public string DescricaoProfissao
            {
                get { return _descricaoProfissao; }
                set { _descricaoProfissao = value; }
            }
            public string Cargo
            {
                get { return _cargo; }
                set { _cargo = value; }
            }
            public double Renda
            {
                get { return _renda; }
                set { _renda = value; }
            }
            public double OutrasRendas
            {
                get { return _outrasRendas; }
                set { _outrasRendas = value; }
            }
            public string NumeroBeneficio
            {
                get { return _numeroBeneficio; }
                set { _numeroBeneficio = value; }
            }
            public TiposConsig.EspecieBeneficio EspecieBeneficio { get; set; }
            public string MatriculaInstituidor { get; set; }
            /// <summary>
            /// Four parallel, independent string slots; the constructor maps pIdentificadorMargem
            /// through pIdentificadorMargem4 onto them one to one.
            /// </summary>
            public string IdentificadorMargem { get; set; }
            public string IdentificadorMargem2 { get; set; }
            public string IdentificadorMargem3 { get; set; }
            public string IdentificadorMargem4 { get; set; }
            public string CodigoAverbacao { get; set; }
            /// <summary>
            /// Kept as free text; no month-year format is parsed or enforced.
            /// </summary>
            public string MesAno_ContraCheque { get; set; }
            /// <summary>
            /// When the constructor takes the "Outros" branch, this value also goes through
            /// TiposConsig.ConverterNaturezaOcupacao and is passed to IncluirProfissao.
            /// </summary>
            public TiposConsig.NaturezaOcupacao NaturezaOcupacao
            {
                get { return _naturezaOcupacao; }
                set { _naturezaOcupacao = value; }
            }
        }

        /// <summary>
        /// One bank account. Cliente uses it twice, for ReferenciaBancaria and ContaDigital, with
        /// identical fields.
        /// </summary>
        [Serializable]
        public class DadosBancarios
        {
            private TiposConsig.TipoConta _tipoConta;
            private string _numeroBanco;
            private string _agencia;
            private string _conta;
            /// <summary>
            /// The account number and its DV are kept in separate strings; nothing here recomputes
            /// or checks the DV.
            /// </summary>
            private string _dvConta;


            public TiposConsig.TipoConta TipoConta
            {
                get { return _tipoConta; }
                set { _tipoConta = value; }
            }
            public string NumeroBanco
            {
                get { return _numeroBanco; }
                set { _numeroBanco = value; }
            }
            public string Agencia
            {
                get { return _agencia; }
                set { _agencia = value; }
            }
            public string Conta
            {
                get { return _conta; }
                set { _conta = value; }
            }
            public string DVConta
            {
                get { return _dvConta; }
                set { _dvConta = value; }
            }
        }

        /// <summary>
        /// Once DadosConjuge has been read, Cliente always holds a Conjuge, so a null check cannot
        /// tell an empty Conjuge from a missing spouse.
        /// </summary>
        [Serializable]
        public class Conjuge
        {
            private string _nomeConjuge;
            private string _cpfConjuge;
            private DateTime _dataNascimentoConjuge;
            private string _rgConjuge;
            private double _rendaConjuge;


            public string NomeConjuge
            {
                get { return _nomeConjuge; }
                set { _nomeConjuge = value; }
            }
            public string CPFConjuge
            {
                get { return _cpfConjuge; }
                set { _cpfConjuge = value; }
            }
            public DateTime DataNascimentoConjuge
            {
                get { return _dataNascimentoConjuge; }
                set { _dataNascimentoConjuge = value; }
            }
            public string RGConjuge
            {
                get { return _rgConjuge; }
                set { _rgConjuge = value; }
            }

            public double RendaConjuge
            {
                get { return _rendaConjuge; }
                set { _rendaConjuge = value; }
            }
        }

        /// <summary>
        /// Its five object-valued parts (Registro, DadosEmpresa, Enderecos, Telefones and
        /// DadosCadastro) are each created on first read, following the same pattern as Cliente's
        /// getters.
        /// </summary>
        [Serializable]
        public class DadosPessoais
        {
            private string _nomeCliente;
            /// <summary>
            /// Backs TipoPessoa. The Cliente constructor does not set it, so it keeps the enum
            /// default unless assigned later.
            /// </summary>
            private TiposConsig.TipoPessoa _tipoPesso;
            private string _cpf;
            private DateTime _dataNascimento;
            private RG _rg;
            private string _cidadeNatal;
            private string _ufNatal;
            private TiposConsig.Sexo _sexo;
            private TiposConsig.EstadoCivil _estadoCivil;
            private TiposConsig.TipoResidencia _tipoResidencia;
            private string _tempoResidencia;
            private string _nomePai;
            private string _nomeMae;
            private Empresa _empresa;
            private Enderecos _enderecos;
            private Telefones _telefones;
            private BaseCadastro _dadosCadastro;
            private string _email;
            public string NomeCliente
            {
                get { return _nomeCliente; }
                set { _nomeCliente = value; }
            }
            public TiposConsig.TipoPessoa TipoPessoa
            {
                get { return _tipoPesso; }
                set { _tipoPesso = value; }
            }
            /// <summary>
            /// Stored as given; the Cliente constructor does not set it.
            /// </summary>
            public string CPF
            {
                get { return _cpf; }
                set { _cpf = value; }
            }
            public DateTime DataNascimento
            {
                get { return _dataNascimento; }
                set { _dataNascimento = value; }
            }
            public RG Registro
            {
                get
                {
                    // Creating the RG on first read lets the constructor assign Registro.Numero
                    // and the fields next to it directly.
                    if (_rg == null) _rg = new RG();
                    return _rg;
                }
                set { _rg = value; }
            }
            public string CidadeNatal
            {
                get { return _cidadeNatal; }
                set { _cidadeNatal = value; }
            }
            public string UFNatal
            {
                get { return _ufNatal; }
                set { _ufNatal = value; }
            }
            public TiposConsig.Sexo Sexo
            {
                get { return _sexo; }
                set { _sexo = value; }
            }
            public TiposConsig.EstadoCivil EstadoCivil
            {
                get { return _estadoCivil; }
                set { _estadoCivil = value; }
            }
            public TiposConsig.TipoResidencia TipoResidencia
            {
                get { return _tipoResidencia; }
                set { _tipoResidencia = value; }
            }
            public string TempoResidencia
            {
                get { return _tempoResidencia; }
                set { _tempoResidencia = value; }
            }
            public string NomePai
            {
                get { return _nomePai; }
                set { _nomePai = value; }
            }
            public string NomeMae
            {
                get { return _nomeMae; }
                set { _nomeMae = value; }
            }
            public Empresa DadosEmpresa
            {
                get
                {
                    // Created on first read, so chains such as DadosEmpresa.NomeEmpresa = ...
                    // never reach a null Empresa.
                    if (_empresa == null) _empresa = new Empresa();

                    return _empresa;
                }
                set { _empresa = value; }
            }
            public Enderecos Enderecos
            {
                get
                {
                    // The constructor replaces this whole object with pEnderecos. If that argument
                    // is null, this getter later produces an empty Enderecos.
                    if (_enderecos == null) _enderecos = new Enderecos();

                    return _enderecos;
                }
                set { _enderecos = value; }
            }
            public Telefones Telefones
            {
                get
                {
                    // Same as Enderecos: the constructor assigns pTelefones directly, and a null
                    // there becomes an empty Telefones on the next read.
                    if (_telefones == null) _telefones = new Telefones();

                    return _telefones;
                }
                set { _telefones = value; }
            }
            public BaseCadastro DadosCadastro
            {
                get
                {
                    // The constructor sets only UsuarioAlteracao on this object, which it creates
                    // through this getter.
                    if (_dadosCadastro == null) _dadosCadastro = new BaseCadastro();

                    return _dadosCadastro;
                }
                set { _dadosCadastro = value; }
            }
            public string Email
            {
                get { return _email; }
                set { _email = value; }
            }
            public string RamoAtividade { get; set; }
            public TiposConsig.TipoInstalacao TipoInstalacao { get; set; }
            /// <summary>
            /// PossuiCNH defaults to false and TipoInstalacao to the enum default.
            /// </summary>
            public Boolean PossuiCNH { get; set; }
        }
        #endregion

        #region CONSTRUTOR

        /// <summary>
        /// Construtor da Classe Default
        /// </summary>
        public Cliente()
        {
        }

        /// <summary>
        /// Construtor Alternativo da Classe Para Inserção
        /// </summary>
        public Cliente(int pCodigoCliente, string pNomeCliente, DateTime pDataNascimento, string pRG, DateTime pDtEmissao,
                        string pLocalEmissao, string pUFEmissao, string pCidadeNatal, string pUFNatal,
                        TiposConsig.Sexo pSexo, TiposConsig.EstadoCivil pEstadoCivil, TiposConsig.TipoResidencia pTipoResidencia, string pTempoResidencia, Boolean pPossuiCNH,
                        string pNomePai, string pNomeMae, TiposConsig.NaturezaOcupacao pNaturezaOcupacao, string pEmpresa, DateTime pDataAdmissao,
                        int pCodigoProfissao, string pCargo1, string pCargo2, string pCNPJEmpresa, double pRenda, double pOutrasRendas,
                        string pNumeroBeneficio, TiposConsig.EspecieBeneficio pEspecieBeneficio, string pMatriculaInstituidor
                    , string pIdentificadorMargem
                    , string pIdentificadorMargem2
                    , string pIdentificadorMargem3
                    , string pIdentificadorMargem4
                    , string pCodigoAverbacao
                    , string pMesAnoContraCheque
                    , string pNomeRef1, string pDDDRef1, string pFoneRef1,
                        string pNomeRef2, string pDDDRef2, string pFoneRef2,
                        TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pConta, string pContaDV,
                        TiposConsig.TipoConta pTipoContaDigital, string pBancoDigital, string pAgenciaDigital, string pContaDigital, string pContaDVDigital,
                        string pNomeConjuge, string pCPFConjuge, string pRGConjuge, DateTime pDtNascConjuge, double pRendaConjuge,
                        string pEmail, string pRamoAtividade, TiposConsig.TipoInstalacao pTipoInstalacao, Enderecos pEnderecos, Telefones pTelefones,
                        string pLoginAlteracao)
        {
            // Every assignment runs through the lazy getters, so each nested part is created at
            // its first use here. CodigoProponente, ChaveExterna, IDExterno, CPF and TipoPessoa
            // are not set and keep their defaults.
            CodigoCliente = pCodigoCliente;
            // Names, the birth city, the company name, the job title and the spouse name go
            // through Converter.NullToStringUpper. Codes, phones, account data, e-mail and
            // document numbers are stored unchanged.
            DadosCliente.NomeCliente = Converter.NullToStringUpper(pNomeCliente);
            DadosCliente.DataNascimento = pDataNascimento;
            // pRG fills only Registro.Numero; the issue date, place and UF come from the next
            // three parameters.
            DadosCliente.Registro.Numero = pRG;
            DadosCliente.Registro.DataEmissao = pDtEmissao;
            DadosCliente.Registro.LocalEmissao = pLocalEmissao;
            DadosCliente.Registro.UFEmissao = pUFEmissao;
            DadosCliente.CidadeNatal = Converter.NullToStringUpper(pCidadeNatal);
            DadosCliente.UFNatal = pUFNatal;
            DadosCliente.Sexo = pSexo;
            DadosCliente.EstadoCivil = pEstadoCivil;
            DadosCliente.TipoResidencia = pTipoResidencia;
            DadosCliente.TempoResidencia = pTempoResidencia;
            DadosCliente.NomePai = Converter.NullToStringUpper(pNomePai);
            DadosCliente.NomeMae = Converter.NullToStringUpper(pNomeMae);
            DadosCliente.PossuiCNH = pPossuiCNH;
            DadosCliente.DadosEmpresa.NaturezaOcupacao = pNaturezaOcupacao;
            DadosCliente.DadosEmpresa.NomeEmpresa = Converter.NullToStringUpper(pEmpresa);
            DadosCliente.DadosEmpresa.DataAdmissao = pDataAdmissao;

            // The comparison with "Outros" is exact and case-sensitive. For example, pCargo1
            // "Outros" with pCargo2 "Soldador" takes this branch. With pCargo2 "   ", the
            // IsNullOrWhiteSpace test fails, so the else branch runs and stores "Outros" as the
            // title and pCodigoProfissao as the code.
            if (pCargo1 == "Outros" && !string.IsNullOrWhiteSpace(pCargo2))
            {
                DAL.DispatcherCliente DALCliente = new DAL.DispatcherCliente();
                // This call runs inside the constructor, so this path depends on
                // DAL.DispatcherCliente, and any exception it throws leaves the constructor with
                // no Cliente produced. pCodigoProfissao is ignored here, and the returned code is
                // stored instead.
                Int32 codProfissao = DALCliente.IncluirProfissao(TiposConsig.ConverterNaturezaOcupacao(pNaturezaOcupacao), pCargo2);
                DadosCliente.DadosEmpresa.CodigoProfissao = codProfissao;
                // Cargo keeps the free-typed title, upper-cased, next to the code just obtained.
                DadosCliente.DadosEmpresa.Cargo = Converter.NullToStringUpper(pCargo2);
            }
            else
            {
                // Normal path: the caller's code is stored as given, and the title is only
                // upper-cased.
                DadosCliente.DadosEmpresa.CodigoProfissao = pCodigoProfissao;
                DadosCliente.DadosEmpresa.Cargo = Converter.NullToStringUpper(pCargo1);
            }
            DadosCliente.DadosEmpresa.CNPJ = pCNPJEmpresa;
            DadosCliente.DadosEmpresa.Renda = pRenda;
            DadosCliente.DadosEmpresa.OutrasRendas = pOutrasRendas;
            DadosCliente.DadosEmpresa.NumeroBeneficio = pNumeroBeneficio;
            DadosCliente.DadosEmpresa.EspecieBeneficio = pEspecieBeneficio;
            DadosCliente.DadosEmpresa.MatriculaInstituidor = pMatriculaInstituidor;
            // The four margin identifiers map one to one onto Empresa's four slots.
            DadosCliente.DadosEmpresa.IdentificadorMargem = pIdentificadorMargem;
            DadosCliente.DadosEmpresa.IdentificadorMargem2 = pIdentificadorMargem2;
            DadosCliente.DadosEmpresa.IdentificadorMargem3 = pIdentificadorMargem3;
            DadosCliente.DadosEmpresa.IdentificadorMargem4 = pIdentificadorMargem4;
            DadosCliente.DadosEmpresa.CodigoAverbacao = pCodigoAverbacao;
            DadosCliente.DadosEmpresa.MesAno_ContraCheque = pMesAnoContraCheque;
            // Reference names are upper-cased; their DDD and phone strings are not.
            this.NomeRef1 = Converter.NullToStringUpper(pNomeRef1);
            this.DDDRef1 = pDDDRef1;
            this.FoneRef1 = pFoneRef1;
            this.NomeRef2 = Converter.NullToStringUpper(pNomeRef2);
            this.DDDRef2 = pDDDRef2;
            this.FoneRef2 = pFoneRef2;
            // Both accounts are filled field by field from separate parameter groups; the Digital
            // group goes only to ContaDigital.
            ReferenciaBancaria.TipoConta = pTipoConta;
            ReferenciaBancaria.NumeroBanco = pBanco;
            ReferenciaBancaria.Agencia = pAgencia;
            ReferenciaBancaria.Conta = pConta;
            ReferenciaBancaria.DVConta = pContaDV;
            ContaDigital.TipoConta = pTipoContaDigital;
            ContaDigital.NumeroBanco = pBancoDigital;
            ContaDigital.Agencia = pAgenciaDigital;
            ContaDigital.Conta = pContaDigital;
            ContaDigital.DVConta = pContaDVDigital;
            // The spouse fields are written even when all their arguments are empty, so this
            // constructor always creates DadosConjuge.
            DadosConjuge.NomeConjuge = Converter.NullToStringUpper(pNomeConjuge);
            DadosConjuge.CPFConjuge = pCPFConjuge;
            DadosConjuge.RGConjuge = pRGConjuge;
            DadosConjuge.DataNascimentoConjuge = pDtNascConjuge;
            DadosConjuge.RendaConjuge = pRendaConjuge;
            // Email and RamoAtividade are stored without upper-casing.
            DadosCliente.Email = pEmail;
            DadosCliente.RamoAtividade = pRamoAtividade;
            DadosCliente.TipoInstalacao = pTipoInstalacao;
            // pLoginAlteracao goes only to DadosCadastro.UsuarioAlteracao.
            DadosCliente.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;
            // These two assignments replace the lazily created collections rather than adding to
            // them, so the caller's objects become this customer's addresses and phones.
            DadosCliente.Enderecos = pEnderecos;
            DadosCliente.Telefones = pTelefones;
        }

        #endregion
    }
}
