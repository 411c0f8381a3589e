/*
 * Defines the enumerations of the consignment domain as nested types of the partial class
 * TiposConsig, plus a static extension class that exposes TiposConsig's conversion methods as
 * instance-style calls. Many members carry a DefaultValue attribute holding a letter code, a word
 * or a number, and some carry a Description with display text. Both attributes can only be reached
 * through reflection and are separate from the numeric value. Apart from
 * PermiteAlteracaoDadosClientes, each extension method forwards its argument to the TiposConsig
 * static method of the same name, so its result and its handling of unknown input are that
 * method's.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    public partial class TiposConsig
    {
        #region Enums

        /// <summary>
        /// Values run from 0 to 11 with no gaps. Because Nao_Definido is 0, it is what an
        /// uninitialized field of this type holds.
        /// </summary>
        public enum SAASituacaoAverbacao
        {
            Nao_Definido = 0,
            Averbado = 1,
            Nao_Averbado = 2,
            Averbado_Parcialmente = 3,
            Aguardando_Liberacao_Margem = 4,
            Excluido_E_Nao_Averbado = 5,
            Cancelado = 6,
            Erro_Monitoramento_Margem = 7,
            Monitoramento_Suspenso = 8,
            Erro_Exclusao_Emprestimo = 9,
            Aguardando_Processamento = 10,
            Aguardando_Liberacao_Portabilidade = 11
        }

        /// <summary>
        /// Each member's DefaultValue is a one-letter code. The letters and the numbers are
        /// independent, so one cannot be derived from the other without a lookup: Feminino is 2 but
        /// has code F.
        /// </summary>
        public enum Sexo
        {
            [DefaultValue("N")]
            NaoDefinido = 0,
            [DefaultValue("M")]
            Masculino = 1,
            [DefaultValue("F")]
            Feminino = 2
        }

        /// <summary>
        /// This set is smaller than SAASituacaoAverbacao and numbered differently. Cancelado is 3
        /// here but 6 there, so a value must not be cast from one enum to the other.
        /// </summary>
        public enum SituacaoAverbacao
        {
            Nao_Definido = 0,
            Averbado = 1,
            Registrado = 2,
            Cancelado = 3
        }

        public enum StatusConsultaMargemQiTech
        {
            [Description("Todos")]
            [DefaultValue("T")]
            Todos = 0,

            [Description("Aguardando retorno")]
            [DefaultValue("A")]
            Aguardando = 1,

            [Description("Sucesso")]
            [DefaultValue("S")]
            Sucesso = 2,

            [Description("Proposta Digitada")]
            [DefaultValue("P")]
            PropostaDigitada = 3,

            [Description("Erro")]
            [DefaultValue("E")]
            Erro = 4,

            [Description("Excluído")]
            [DefaultValue("X")]
            Excluido = 5
        }

        public enum StatusFormalizacao
        {
            NaoDefinido = 0,
            Aprovada = 1,
            ComPendencia = 2,
            Reprovada = 3
        }

        /// <summary>
        /// NaoDefinido is 0, so an unset field of this type reads as no action rather than as
        /// Aprovar.
        /// </summary>
        public enum TipoAcaoEsteira
        {
            NaoDefinido = 0,
            Aprovar = 1,
            Reprovar = 2,
            Pendenciar = 3,
            RetornarFluxo = 4
        }

        /// <summary>
        /// The numeric order and the letter codes do not line up: FinalizarEsteira is 0 with code
        /// F, and SeguirEsteira is 1 with code A. Number and code therefore need an explicit
        /// mapping.
        /// </summary>
        public enum TipoAcaoProcessoEsteira
        {
            [DefaultValue("F")]
            FinalizarEsteira = 0,
            [DefaultValue("A")]
            SeguirEsteira = 1,
            [DefaultValue("P")]
            PararEsteira = 2
        }

        public enum TipoAcaoRetencao
        {
            NaoDefinido = 0,
            InformarSaldo = 1,
            ReterContrato = 2
        }

        /// <summary>
        /// Each code is the member name in upper case without the underscores' effect on letters,
        /// so Unico_IdDocSign gives UNICO_IDDOCSIGN. The Description repeats the member name,
        /// except for NaoDefinido, whose Description is Não Definido.
        /// </summary>
        public enum TipoAutenticacaoFormalizacao
        {
            [Description("Não Definido")]
            [DefaultValue("NAODEFINIDO")]
            NaoDefinido = 0,
            [Description("Padrao")]
            [DefaultValue("PADRAO")]
            Padrao = 1,
            [Description("Token")]
            [DefaultValue("TOKEN")]
            Token = 2,
            [Description("Unico_Message")]
            [DefaultValue("UNICO_MESSAGE")]
            Unico_Message = 3,
            [Description("Unico_IdDocSign")]
            [DefaultValue("UNICO_IDDOCSIGN")]
            Unico_IdDocSign = 4,
            [Description("Unico_IdTokenSign")]
            [DefaultValue("UNICO_IDTOKENSIGN")]
            Unico_IdTokenSign = 5
        }

        /// <summary>
        /// No member means undefined here, and Loja is 0, so an unset field reads as Loja.
        /// </summary>
        public enum TipoBeneficiarioProposta
        {
            Loja = 0,
            Terceiro = 1,
            Cliente = 2,
            Refin = 3
        }

        public enum TipoBloqueioProposta
        {
            NaoDefinido = 0,
            Consignado = 1,
            Retencao = 2
        }

        public enum TipoCalculoOperacao
        {
            NaoDefinido = 0,
            Taxa_E_VlrSol_OU_VlrParc = 1,
            VlrSol_E_VlrParc = 2,
            VlrSol_E_Taxa = 3,
            VlrParc_E_Taxa = 4
        }

        /// <summary>
        /// Each calculation source has a short letter code and a display name. WSFuncaoSistemas is
        /// 0, so a zero-initialized field selects it, with code FS. Values run from 0 to 9.
        /// </summary>
        public enum TipoCalculoSimulacao
        {
            [DefaultValue("FS")]
            [Description("WS Função Sistemas")]
            WSFuncaoSistemas = 0,

            [DefaultValue("BKS")]
            [Description("BankSoft")]
            BankSoft = 1,

            [DefaultValue("BPO")]
            [Description("BPO")]
            BPO = 2,

            [DefaultValue("CRS")]
            [Description("Cartos")]
            Cartos = 3,

            [DefaultValue("CX")]
            [Description("Caixa")]
            Caixa = 4,

            [DefaultValue("QIT")]
            [Description("QiTech")]
            QiTech = 5,

            [DefaultValue("J17")]
            [Description("J17")]
            J17 = 6,

            [DefaultValue("BKF")]
            [Description("WS BankSoft FGTS")]
            WsBankSoftFGTS = 7,

            [DefaultValue("PEK")]
            [Description("Peak")]
            Peak = 8,

            [DefaultValue("UY3")]
            [Description("UY3")]
            UY3 = 9,
        }

        /// <summary>
        /// BPO is 0, so default(TipoCliente) is BPO.
        /// </summary>
        public enum TipoCliente
        {
            BPO = 0,
            INVESTPREV = 1,
            MAXIMA = 2,
            MASTER = 3,
            KOVR = 4
        }

        /// <summary>
        /// Here DefaultValue holds an int equal to the member's own value, not a string code as in
        /// most enums of this file.
        /// </summary>
        public enum TipoClubeBeneficios
        {
            [Description("Não Definido")]
            [DefaultValue(0)]
            NaoDefinido = 0,
            [Description("Consignado")]
            [DefaultValue(1)]
            Consignado = 1,
            [Description("Empresarial")]
            [DefaultValue(2)]
            Empresarial = 2
        }

        /// <summary>
        /// No member is 0, so default(TipoConsultaEmpregadorPromotora) is an unnamed value, and
        /// Enum.IsDefined returns false for it.
        /// </summary>
        public enum TipoConsultaEmpregadorPromotora
        {
            Empregador = 1,
            Promotora = 2
        }

        /// <summary>
        /// Values start at 1. A zero-initialized TipoConta is therefore 0, which matches no member.
        /// </summary>
        public enum TipoConta
        {
            CCIndividual = 1,
            CPIndividual = 2,
            ContaSalario = 3,
            CCConjunta = 4,
            CPConjunta = 5,
            ContaInvestimento = 6
        }

        /// <summary>
        /// Values run from 0 to 57 with no gaps, and Nao_Definido is the zero value.
        /// </summary>
        public enum TipoDocumento
        {
            Nao_Definido = 0,
            RG = 1,
            RGFrente = 2,
            RGVerso = 3,
            CPF = 4,
            CNH = 5,
            CNHFrente = 6,
            CNHVerso = 7,
            Comprovante_Endereco = 8,
            Comprovante_Renda = 9,
            Comprovante_Pagamento = 10,
            Peculio = 11,
            Extrato_Bancario = 12,
            Comprovante_Averbacao = 13,
            Boleto_Bancario = 14,
            TermoDePortabilidade = 15,
            CCB = 16,
            Carta_TED = 17,
            Audio_Gravacao = 18,
            Texto_Cliente = 19,
            Selfie = 20,
            VideoCliente = 21,
            TermoDeAdesao = 22,
            FichaCadastral = 23,
            AutorizacaoDescontoFolha = 24,
            AutorizacaoSaqueViaCartao = 25,
            CalculoManual = 26,
            ExtratoConsignacoes = 27,
            Outros = 28,
            CNHDigital = 29,
            CRMFrente = 30,
            CRMVerso = 31,
            IdentidadeMilitarFrente = 32,
            IdentidadeMilitarVerso = 33,
            Comprovante_Imposto_Renda = 34,
            CertidaoCasamento = 35,
            CertidaoObito = 36,
            Passaporte = 37,
            CartaoCNPJ = 38,
            ContratoSocial = 39,
            CarteiraTrabalho = 40,
            Pac = 41,
            CTPS = 42,
            IdentidadeClasse = 43,
            CertidaoNascimento = 44,
            AssinaturaDigital = 45,
            TAD = 46,
            TermoConsentimento = 47,
            Voucher = 48,
            PropostaContrato = 49,
            PropostaSeguro = 50,
            PropostaGarantia = 51,
            RNEFrente = 52,
            RNEVerso = 53,
            CORENFrente = 54,
            CORENVerso = 55,
            /// <summary>
            /// Only CCB_NaoAssinada and CIN carry a Description and a DefaultValue, and each
            /// DefaultValue equals the member's own number. Reading those attributes from any
            /// earlier member yields none.
            /// </summary>
            [Description("CCB - Não Assinada")]
            [DefaultValue(56)]
            CCB_NaoAssinada = 56,
            [Description("CIN - Carteira de Identidade Nacional")]
            [DefaultValue(57)]
            CIN = 57
        }

        /// <summary>
        /// Values run from 0 to 6, so an unset field reads as Proposta_Cadastro.
        /// </summary>
        public enum TipoEmail
        {
            Proposta_Cadastro = 0,
            Proposta_Integracao_DUT_Cliente = 1,
            Proposta_Integracao_DUT_Loja = 2,
            Cliente_DUT_Enviado = 3,
            Promotora_DUT_Reprovado_Cliente = 4,
            Promotora_DUT_Reprovado_Loja = 5,
            Promotora_DUT_Aprovado_ClienteLoja = 6               
        }

        /// <summary>
        /// Starts at 1, so zero is not a named address type.
        /// </summary>
        public enum TipoEndereco
        {
            Residencial = 1,
            Comercial = 2,
            Cobranca = 3
        }

        public enum TipoEnvioFormalizacao
        {
            NaoDefinido = 0,
            SMS = 1,
            WhatsApp = 2
        }

        /// <summary>
        /// PDF is 0, so an unset field reads as PDF. Outros is 9, not 0.
        /// </summary>
        public enum TipoExtensaoArquivo
        {
            PDF = 0,
            JPG = 1,
            JPEG = 2,
            GIF = 3,
            MP3 = 4,
            MP4 = 5,
            XLSX = 6,
            PNG = 7,
            GSM = 8,
            Outros = 9
        }

        public enum TipoFiltro
        {
            NaoDefinido = 0,
            PropostasEsteira = 1
        }

        public enum TipoFormalizacao
        {
            NaoDefinido = 0,
            Fisica = 1,
            Digital = 2
        }

        /// <summary>
        /// Isento is 0, so an unset field reads as Isento.
        /// </summary>
        public enum TipoIOC
        {
            Isento = 0,
            Decreto2219 = 1
        }

        /// <summary>
        /// Starts at 1, and Outros is 4, so zero has no name.
        /// </summary>
        public enum TipoInstalacao
        {
            Industrial = 1,
            Comercial = 2,
            Residencial = 3,
            Outros = 4
        }

        public enum TipoIntegracaoFuncaoTransfer
        {
            Margem = 0,
            Transfer = 1
        }

        public enum TipoMotivo
        {
            NaoDefinido = 0,
            Recusa = 1,
            Pendencia = 2
        }

        public enum TipoMovimentoHistoricoProposta
        {
            NaoDefinido = 0,
            RecalculoDePortabilidade = 1
        }

        /// <summary>
        /// Outros is 0, so an unset field reads as Outros.
        /// </summary>
        public enum TipoOperadora
        {
            Outros = 0,
            Claro = 1,
            Vivo = 2,
            TIM = 3,
            Oi = 4,
            Nextel = 5,
        }

        /// <summary>
        /// NaoDefinido has a Description but no DefaultValue, so looking up its code attribute
        /// finds nothing, unlike Fisica (F) and Juridica (J).
        /// </summary>
        public enum TipoPessoa
        {
            [Description("Não Definido")]
            NaoDefinido = 0,
            [Description("Física")]
            [DefaultValue("F")]
            Fisica = 1,
            [Description("Jurídica")]
            [DefaultValue("J")]
            Juridica = 2
        }

        /// <summary>
        /// Each DefaultValue repeats the member's own number as an int.
        /// </summary>
        public enum TipoProduto
        {
            [DefaultValue(0)]
            NaoDefinido = 0,
            [DefaultValue(1)]
            EmprestimoConsignado = 1,
            [DefaultValue(2)]
            CartaoConsignado = 2,
            [DefaultValue(3)]
            FGTS = 3,
            [DefaultValue(4)]
            CreditoPessoal = 4,
            [DefaultValue(5)]
            Portabilidade = 5,
            [DefaultValue(6)]
            ClubeBeneficios = 6
        }

        /// <summary>
        /// Each DefaultValue is the member's number written as a string, for example Transfer is 5
        /// with code "5". Values jump from 10 to 51 and 24, and ClubeBeneficios (24) is declared
        /// after TransferEspecialPos (51). Enum.GetValues lists members in numeric order, so 24
        /// comes before 51 there.
        /// </summary>
        public enum TipoProposta
        {
            [Description("Não Definido")]
            [DefaultValue("0")]
            NaoDefinido = 0,
            [Description("Empréstimo Novo")]
            [DefaultValue("1")]
            Nova = 1,
            [Description("Refinanciamento")]
            [DefaultValue("2")]
            Refinanciamento = 2,
            [Description("Portabilidade")]
            [DefaultValue("3")]
            Portabilidade = 3,
            [Description("Portabilidade com Refin")]
            [DefaultValue("4")]
            RefinPortabilidade = 4,
            [Description("Transfer")]
            [DefaultValue("5")]
            Transfer = 5,
            [Description("Transfer com Refin")]
            [DefaultValue("6")]
            RefinTransfer = 6,
            [Description("Retenção")]
            [DefaultValue("7")]
            Retencao = 7,
            [Description("Refinanciamento de Portabilidade - Pós")]
            [DefaultValue("8")]
            RefinPortabilidadePos = 8,
            [Description("Refin Transfer Pós")]
            [DefaultValue("9")]
            RefinTransferPos = 9,
            [Description("Crédito Pessoal")]
            [DefaultValue("10")]
            CreditoPessoal = 10,
            [Description("Transfer Especial - Pós")]
            [DefaultValue("51")]
            TransferEspecialPos = 51,
            [Description("Clube de Benefícios")]
            [DefaultValue("24")]
            ClubeBeneficios = 24
        }

        /// <summary>
        /// Outros is declared last but has value 0. An unset field therefore reads as Outros, and
        /// Enum.GetValues lists it first.
        /// </summary>
        public enum TipoResidencia
        {
            Propria = 1,
            Alugada = 2,
            De_Familiares = 3,
            Da_Empresa = 4,
            Financiada = 5,
            Hotel = 6,
            Outros = 0
        }

        public enum TipoRetencaoLoja
        {
            NaoDefinido = 0,
            Propria = 1,
            Terceiro = 2,
        }

        public enum TipoSituacao
        {
            Ativo = 0,
            Inativo = 1,
            Pendente = 2,
            Todos = 3
        }

        /// <summary>
        /// Values run from 1 to 10 with three-letter codes, for example Integrado is 4 with code
        /// INT. Zero is unnamed, so a zero-initialized field matches no situation.
        /// </summary>
        [Serializable]
        public enum TipoSituacaoProposta
        {
            [DefaultValue("CAD")]
            Cadastro = 1,
            [DefaultValue("AND")]
            Andamento = 2,
            [DefaultValue("APR")]
            Aprovado = 3,
            [DefaultValue("INT")]
            Integrado = 4,
            [DefaultValue("REP")]
            Reprovado = 5,
            [DefaultValue("CAN")]
            Cancelado = 6,
            [DefaultValue("PEN")]
            Pendente = 7,
            [DefaultValue("SIM")]
            Simulacao = 8,
            [DefaultValue("LIB")]
            Liberado = 9,
            [DefaultValue("TOT")]
            Total = 10,
        }

        /// <summary>
        /// Each member pairs a three-letter code with an English Description. For example
        /// InformarSaldo_PV is 5, with code ATD and text report pv balance. The codes PEN, APR and
        /// REP match those of TipoSituacaoProposta, but the numbers differ: Aprovado is 2 here and
        /// 3 there.
        /// </summary>
        [Serializable]
        public enum TipoSituacaoPropostaRetencao
        {
            [DefaultValue("PEN")]
            [Description("pending")]
            Pendente = 1,
            [DefaultValue("APR")]
            [Description("processed")]
            Aprovado = 2,
            [DefaultValue("REP")]
            [Description("recused")]
            Recusado = 3,
            [DefaultValue("EXP")]
            [Description("expired")]
            Expirado = 4,
            [DefaultValue("ATD")]
            [Description("report pv balance")]
            InformarSaldo_PV = 5
        }

        /// <summary>
        /// Starts at 1, so zero is not a named phone type.
        /// </summary>
        public enum TipoTelefone
        {
            Residencial = 1,
            Comercial = 2,
            Celular = 3,
            Recado = 4,
            Referencia = 5
        }

        /// <summary>
        /// Fixo is 0, so an unset field reads as Fixo.
        /// </summary>
        public enum TipoValor
        {
            Fixo = 0,
            Percentual = 1
        }
        #endregion Enums


    }

    /// <summary>
    /// Extension methods over TiposConsig's enums and over raw strings and ints. They let code
    /// write value.ConverterX() in place of TiposConsig.ConverterX(value).
    /// </summary>
    public static class TiposConsigExtensions
    {
        /// <summary>
        /// Returns true only when pProcesso is one of the five listed stages; every other value
        /// gives false. A new array is built on each call.
        /// </summary>
        public static bool PermiteAlteracaoDadosClientes(this TiposConsig.ProcessoEsteira pProcesso)
        {
            return new[] {TiposConsig.ProcessoEsteira.BankSoftAguardaAprovacaoExterna
                            , TiposConsig.ProcessoEsteira.BankSoftFormalizacao
                            , TiposConsig.ProcessoEsteira.QiSignFormalizacao
                            , TiposConsig.ProcessoEsteira.UnicoFormalizacao
                            , TiposConsig.ProcessoEsteira.HivePlaceFormalizacao}.Any(p => p == pProcesso);
        }

        #region Conversores (extensão)

        /// <summary>
        /// The result and any exception come from TiposConsig.ConverterDescricaoTipoProposta.
        /// </summary>
        public static string ConverterDescricaoTipoProposta(this TiposConsig.TipoProposta pTipo) => TiposConsig.ConverterDescricaoTipoProposta(pTipo);

        /// <summary>
        /// As an extension on string, it can be called on any string, including a null reference,
        /// which is passed on unchanged to TiposConsig.
        /// </summary>
        public static TiposConsig.LayoutConsignacao ConverterLayoutConsignacao(this string pLayout) => TiposConsig.ConverterLayoutConsignacao(pLayout);

        /// <summary>
        /// Together with the next overload, this converts in both directions. The receiver type
        /// picks the one that runs: an enum value gives a string, and a string gives an enum.
        /// </summary>
        public static string ConverterProcessoEsteira(this TiposConsig.ProcessoEsteira pProcesso) => TiposConsig.ConverterProcessoEsteira(pProcesso);

        public static TiposConsig.ProcessoEsteira ConverterProcessoEsteira(this string pProcesso) => TiposConsig.ConverterProcessoEsteira(pProcesso);

        public static string ConverterSituacaoAverbacao(this TiposConsig.SituacaoAverbacao pEnum) => TiposConsig.ConverterSituacaoAverbacao(pEnum);

        /// <summary>
        /// Same two-way pattern as ConverterProcessoEsteira: enum to string here, string to enum in
        /// the next overload.
        /// </summary>
        public static string ConverterTipoAcaoEsteira(this TiposConsig.TipoAcaoEsteira pTipoAcaoEsteira) => TiposConsig.ConverterTipoAcaoEsteira(pTipoAcaoEsteira);

        public static TiposConsig.TipoAcaoEsteira ConverterTipoAcaoEsteira(this string pTipoAcaoEsteira) => TiposConsig.ConverterTipoAcaoEsteira(pTipoAcaoEsteira);

        /// <summary>
        /// Only the string-to-enum direction is exposed for TipoAutenticacaoFormalizacao.
        /// </summary>
        public static TiposConsig.TipoAutenticacaoFormalizacao ConverterTipoAutenticacaoFormalizacao(this string pTipo) => TiposConsig.ConverterTipoAutenticacaoFormalizacao(pTipo);

        public static string ConverterTipoBeneficiarioProposta(this TiposConsig.TipoBeneficiarioProposta pTipoBeneficiario) => TiposConsig.ConverterTipoBeneficiarioProposta(pTipoBeneficiario);

        public static TiposConsig.TipoBeneficiarioProposta ConverterTipoBeneficiarioProposta(this string pTipoBeneficiario) => TiposConsig.ConverterTipoBeneficiarioProposta(pTipoBeneficiario);

        public static string ConverterTipoBloqueioProposta(this TiposConsig.TipoBloqueioProposta pEnum) => TiposConsig.ConverterTipoBloqueioProposta(pEnum);

        public static TiposConsig.TipoBloqueioProposta ConverterTipoBloqueioProposta(this string pTipo) => TiposConsig.ConverterTipoBloqueioProposta(pTipo);

        /// <summary>
        /// For TipoConta the pair goes through int, not string. Since the reverse overload extends
        /// int, any int, including 0, can call ConverterTipoConta.
        /// </summary>
        public static int ConverterTipoConta(this TiposConsig.TipoConta pTipoConta) => TiposConsig.ConverterTipoConta(pTipoConta);

        public static TiposConsig.TipoConta ConverterTipoConta(this int pTipoConta) => TiposConsig.ConverterTipoConta(pTipoConta);

        /// <summary>
        /// Here the enum-to-int direction is named ConverterTipoDocumentoInt instead of overloading
        /// ConverterTipoDocumento.
        /// </summary>
        public static TiposConsig.TipoDocumento ConverterTipoDocumento(this int pTipoDocumento) => TiposConsig.ConverterTipoDocumento(pTipoDocumento);

        public static int ConverterTipoDocumentoInt(this TiposConsig.TipoDocumento pTipoDocumento) => TiposConsig.ConverterTipoDocumentoInt(pTipoDocumento);

        public static string ConverterTipoEnvioFormalizacao(this TiposConsig.TipoEnvioFormalizacao pEnum) => TiposConsig.ConverterTipoEnvioFormalizacao(pEnum);

        public static TiposConsig.TipoEnvioFormalizacao ConverterTipoEnvioFormalizacao(this string pTipo) => TiposConsig.ConverterTipoEnvioFormalizacao(pTipo);

        /// <summary>
        /// Only the string-to-enum direction exists for file extensions; the string is passed on
        /// unchanged.
        /// </summary>
        public static TiposConsig.TipoExtensaoArquivo ConverterTipoExtensaoArquivo(this string pExtensao) => TiposConsig.ConverterTipoExtensaoArquivo(pExtensao);

        public static string ConverterTipoFormalizacao(this TiposConsig.TipoFormalizacao pEnum) => TiposConsig.ConverterTipoFormalizacao(pEnum);

        public static TiposConsig.TipoFormalizacao ConverterTipoFormalizacao(this string pTipo) => TiposConsig.ConverterTipoFormalizacao(pTipo);

        /// <summary>
        /// Only the enum-to-int direction exists for this enum.
        /// </summary>
        public static int ConverterTipoMovimentoHistoricoProposta(this TiposConsig.TipoMovimentoHistoricoProposta pCodigoMovimento) => TiposConsig.ConverterTipoMovimentoHistoricoProposta(pCodigoMovimento);

        /// <summary>
        /// Only the string-to-enum direction exists for TipoPessoa.
        /// </summary>
        public static TiposConsig.TipoPessoa ConverterTipoPessoa(this string pTipo) => TiposConsig.ConverterTipoPessoa(pTipo);

        /// <summary>
        /// TipoProposta has this int pair as well as ConverterDescricaoTipoProposta for its display
        /// text.
        /// </summary>
        public static int ConverterTipoProposta(this TiposConsig.TipoProposta pTipo) => TiposConsig.ConverterTipoProposta(pTipo);

        public static TiposConsig.TipoProposta ConverterTipoProposta(this int pTipo) => TiposConsig.ConverterTipoProposta(pTipo);

        /// <summary>
        /// The string-to-enum overload that follows also accepts a null receiver and forwards it as
        /// is.
        /// </summary>
        public static string ConverterTipoSituacaoProposta(this TiposConsig.TipoSituacaoProposta pTipoSituacaoProposta) => TiposConsig.ConverterTipoSituacaoProposta(pTipoSituacaoProposta);

        public static TiposConsig.TipoSituacaoProposta ConverterTipoSituacaoProposta(this string pTipoSituacaoProposta) => TiposConsig.ConverterTipoSituacaoProposta(pTipoSituacaoProposta);

        #endregion Conversores (extensão)
    }
}
