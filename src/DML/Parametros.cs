/*
 * Groups the application's settings into one root object. Each of its properties holds a separate
 * settings class, and one holds a list of age-and-amount limits. None of the classes validate or
 * compute anything. Every member is an auto-property, so reference members start as null and
 * numbers or booleans start at zero or false. A reader therefore cannot tell an unset number from
 * a configured zero. Code that fills the root must create each group object before setting its
 * fields, and code that reads a group must null-check it first.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// The attribute covers only this class. Binary serialization also needs every non-null object
    /// it references to be serializable, and among the classes declared below only
    /// ParametroRiscoMaximo carries the attribute.
    /// </summary>
    [Serializable()]
    public class Parametros
    {

        public ParametrosContaCorrente ContaCorrente { get; set; }
        public ParametrosSafeweb Safeweb { get; set; }
        public ParametrosPlayCap PlayCap { get; set; }
        public ParametrosPeak Peak { get; set; }
        /// <summary>
        /// The property name and its type name are spelled differently. Binding by property name
        /// must use PartnerOne, while type references use ParametrosParterOne.
        /// </summary>
        public ParametrosParterOne PartnerOne { get; set; }
        public ParametrosCabure Cabure { get; set; }
        public ParametrosJ17 J17 { get; set; }
        public ParametrosHivePlace HivePlace { get; set; }
        public ParametrosUnico Unico { get; set; }
        public ParametrosQiTech QiTech { get; set; }
        public ParametrosQiSign QiSign { get; set; }
        public ParametrosD4sign D4Sign { get; set; }
        public ParametrosCaixa Caixa { get; set; }
        public ParametrosBigData Bigdata { get; set; }
        public ParametrosKdb Kdb { get; set; }
        public ParametrosVellevik Vellevik { get; set; }
        public ParametrosFgts Fgts { get; set; }
        public ParametrosNaoPerturbe NaoPerturbe { get; set; }
        public ParametrosCredilink Credilink { get; set; }
        public ParametrosKapMug KapMug { get; set; }
        public ParametrosSaaSiape SaaSiape { get; set; }
        public ParametrosBpo Bpo { get; set; }
        public ParametrosCodigoLiberacao CodigoLiberacao { get; set; }
        public ParametrosWebServiceFuncao WebServiceFuncao { get; set; }
        public ParametrosUy3 Uy3 { get; set; }
        /// <summary>
        /// Holds a single ParametroEsteira record, not the list type ParametrosEsteira, so only one
        /// rule fits here.
        /// </summary>
        public ParametroEsteira Esteira { get; set; }
        public ParametrosGerais Gerais { get; set; }
        public ParametrosEsteiraGeral EsteiraGeral { get; set; }
        /// <summary>
        /// Null until assigned. Entries keep insertion order and are not sorted or checked for
        /// duplicates, so a lookup by age has to scan the whole list.
        /// </summary>
        public System.Collections.Generic.List<ParametroRiscoMaximo> LimitesRiscoMaximo { get; set; }
        public ParametrosBackRemCons BackRemCons { get; set; }

    }

    public class ParametrosSafeweb
    {
        public string URLSafeweb { get; set; }
        public string APIKEYSafeweb { get; set; }
    }

    public class ParametrosPlayCap
    {
        public string UrlPlayCap { get; set; }
    }

    public class ParametrosPeak
    {
        public string UrlAuthPeak { get; set; }
        public string UrlPeak { get; set; }
        public string PeakClientId { get; set; }
        public string PeakClientSecret { get; set; }
        public string PeakClientAuth { get; set; }
    }

    public class ParametrosParterOne
    {
        public string URLPartnerOne { get; set; }
        public string PartnerOneUsuario { get; set; }
        public string PartnerOneSenha { get; set; }
        public string PartnerOneApiKey { get; set; }
        public string PartnerOneGrantType { get; set; }
    }

    public class ParametrosCabure
    {
        public string UrlCabure { get; set; }
        public string CabureUsuario { get; set; }
        public string CabureClientID { get; set; }
    }

    public class ParametrosJ17
    {
        public string URLJ17 { get; set; }
        public string J17Usuario { get; set; }
        public string J17Senha { get; set; }
        public string J17ApiKey { get; set; }
    }

    public class ParametrosHivePlace
    {
        public string URLHivePlace { get; set; }
        public string HivePlaceBasicToken { get; set; }
        public string HivePlaceTemplate { get; set; }
    }

    public class ParametrosUnico
    {
        /// <summary>
        /// Each base property here has a parallel property ending in Flow. The two sets are
        /// independent strings, and nothing keeps them in step.
        /// </summary>
        public string URLUnicoAccessToken { get; set; }
        public string URLUnicoAccessTokenFlow { get; set; }
        public string URLUnicoApi { get; set; }
        public string URLUnicoApiFlow { get; set; }
        public string URLJWTApi { get; set; }
        public string URLJWTApiFlow { get; set; }
        public string ApiKeyUnico { get; set; }
        public string ApiKeyUnicoFlow { get; set; }
        public string TemplateUnico { get; set; }
        public string CompanyBranchId { get; set; }
    }

    public class ParametrosQiTech
    {
        public string URLQiTech { get; set; }
        public string ApiKeyQiTech { get; set; }
    }

    public class ParametrosUy3
    {
        public string UrlUy3 { get; set; }
        public string ApiKeyUy3 { get; set; }
        /// <summary>
        /// A double that is separate from ParametrosGerais.TaxaTransfer. The two are not linked, so
        /// changing one leaves the other as it was.
        /// </summary>
        public double TaxaTransfer { get; set; }
        public string BankAccountId { get; set; }
    }

    public class ParametrosQiSign
    {
        public string URLQiSign { get; set; }
        public string ApiKeyQiSign { get; set; }
        /// <summary>
        /// A second key string stored next to ApiKeyQiSign. Each is set and read independently.
        /// </summary>
        public string ApiKeyQiSign2 { get; set; }
    }

    public class ParametrosD4sign
    {
        public string URLD4Sign { get; set; }
        public string APIKEYD4Sign { get; set; }
        public string CryptKeyD4Sign { get; set; }
        public string IDCofreD4Sign { get; set; }
    }

    public class ParametrosCaixa
    {
        public string URLApiCaixa { get; set; }
        public string ApiKeyCaixa { get; set; }
    }

    public class ParametrosBigData
    {
        public string URLBigData { get; set; }
        public string UsuarioBigData { get; set; }
        public string SenhaBigData { get; set; }
        public string TokenBigData { get; set; }
    }

    public class ParametrosKdb
    {
        public string URLKMargem { get; set; }
        public string URLKDB { get; set; }
        public string ClientIDKDB { get; set; }
        public string UsuarioKDB { get; set; }
        public string SenhaKDB { get; set; }
        public string URLPWAKDB { get; set; }
        public string ApiKeyPWAKDB { get; set; }
    }

    public class ParametrosVellevik
    {
        public string URLApiVellevik { get; set; }
        public string TokenVellevik { get; set; }
    }

    public class ParametrosFgts
    {
        public string UrlFGTS { get; set; }
        public string FGTSClientID { get; set; }
        public string FGTSClientSecret { get; set; }
        public string FGTSUser { get; set; }
        public string FGTSSenha { get; set; }
    }

    public class ParametrosNaoPerturbe
    {
        public string DiretorioArquivoNaoPerturbeCaptura { get; set; }
        public string DiretorioArquivoNaoPerturbeExtracao { get; set; }
    }

    public class ParametrosCredilink
    {
        public string URLCrediLink { get; set; }
        public string UsuarioCrediLink { get; set; }
        public string SenhaCrediLink { get; set; }
        public string SiglaCrediLink { get; set; }
    }

    public class ParametrosKapMug
    {
        public string URLKapMug { get; set; }
        public string UsuarioKapMug { get; set; }
        public string SenhaKapMug { get; set; }
    }

    public class ParametrosSaaSiape
    {
        public string URLSAASiape { get; set; }
        public string UsuarioSAASiape { get; set; }
        public string SenhaSAASiape { get; set; }
        /// <summary>
        /// A second address, user and password-named triple, parallel to the three properties above
        /// it. Nothing ties the two sets together or falls back from one to the other.
        /// </summary>
        public string URLSAAExercito { get; set; }
        public string UsuarioSAAExercito { get; set; }
        public string SenhaSAAExercito { get; set; }
    }

    public class ParametrosBpo
    {
        public string NomeBancoBPO { get; set; }
        public string URLDigitalBPO { get; set; }
        public string URLBPO { get; set; }
        public string UsuarioBPO { get; set; }
        public string SenhaBPO { get; set; }
    }

    /// <summary>
    /// Every field here is a string, including the agency, account and code values. Leading zeros
    /// therefore survive as entered, and no numeric range is checked.
    /// </summary>
    public class ParametrosContaCorrente
    {
        public string UrlAPIBancoMaxima { get; set; }
        public string UrlAPIContaCorrente { get; set; }
        public string UrlAPICliente { get; set; }
        public string UrlAPIPagamento { get; set; }
        public string UsuarioToken { get; set; }
        public string SenhaToken { get; set; }
        public string Coligada { get; set; }
        public string AgenciaDebito { get; set; }
        public string ContaDebito { get; set; }
        public string CodigoHistoricoDebito { get; set; }
        public string CodigoHistoricoCredito { get; set; }
        public string CodigoUsuarioTransferencia { get; set; }
        public string OrigemTransferencia { get; set; }
        public string SistemaOrigemTransferencia { get; set; }
        public string CodigoGerente { get; set; }
        public string CodigoDeposito { get; set; }
        public string CodigoModalidade { get; set; }
        /// <summary>
        /// Null until assigned. An empty array and null are distinct states, and callers must
        /// handle each.
        /// </summary>
        public string[] ListaExcecoesModalidade { get; set; }
    }

    /// <summary>
    /// Each property holds a code string for one operation kind. They are independent of each other
    /// and may be null.
    /// </summary>
    public class ParametrosCodigoLiberacao
    {
        public string CodigoLiberacaoCliente { get; set; }
        public string CodigoLiberacaoTransf { get; set; }
        public string CodigoLiberacaoTransfCartaSaldo { get; set; }
        public string CodigoLiberacaoRefin { get; set; }
        public string CodigoLiberacaoClienteTransf { get; set; }
        public string CodigoLiberacaoPortabilidade { get; set; }
        public string CodigoLiberacaoRefinPortabilidade { get; set; }
        public string CodigoBaixaRefin { get; set; }
    }

    public class ParametrosWebServiceFuncao
    {
        public string URLWsAutorizador { get; set; }
        public string UsuarioWsAutorizador { get; set; }
        public string TokenWsAutorizador { get; set; }
        public string URLWsFormalizacaoCartao { get; set; }
        /// <summary>
        /// Defaults to false when unset, the same value as an explicit false.
        /// </summary>
        public bool OperadorCertificadoWsAutorizador { get; set; }
    }

    public class ParametrosGerais
    {
        public string TipoIntegracaoFuncaoTransfer { get; set; }
        /// <summary>
        /// ValorMaximoCPF, TaxaTransfer and SaldoMinimoFGTS are doubles, so amounts stored here
        /// carry binary floating-point rounding. Zero is also their unset default.
        /// </summary>
        public double ValorMaximoCPF { get; set; }
        public double TaxaTransfer { get; set; }
        public bool IntegraBPOOnline { get; set; }
        public string DescricaoEmpregador { get; set; }
        public string DescricaoOrgao { get; set; }
        public string DescricaoMatriz { get; set; }
        public string DescricaoPromotora { get; set; }
        public string DescricaoGerente { get; set; }
        public string DescricaoOperador { get; set; }
        public string DescricaoPontoDeVenda { get; set; }
        /// <summary>
        /// Integer counts default to 0 when unset, and nothing here keeps them non-negative.
        /// </summary>
        public int QtdPeriodoFGTS { get; set; }
        public double SaldoMinimoFGTS { get; set; }
        public string SistemaConsultaFGTS { get; set; }
        public int QtdCelularPorCPF { get; set; }
        public bool BloquearVariasCPsSIAPE { get; set; }
        public string ChavePIXConsig { get; set; }
        public string AccountKeyPIXConsig { get; set; }
        public string ChavePIXPJ { get; set; }
        public string AccountKeyPIXPJ { get; set; }
        /// <summary>
        /// Plain strings naming storage targets. No path or name format is checked.
        /// </summary>
        public string NomeBucketAWS { get; set; }
        public string DiretorioBCP { get; set; }
    }

    /// <summary>
    /// Apart from the root, this is the only settings class in the file marked serializable, so its
    /// entries can travel inside a binary-serialized Parametros.
    /// </summary>
    [Serializable()]
    public class ParametroRiscoMaximo
    {
        /// <summary>
        /// Pairs an age ceiling with a maximum operation value. ProdRiscoMaximo has the same two
        /// fields plus a product code, and neither type converts to the other.
        /// </summary>
        public int IdadeMaxima { get; set; }
        public double ValorMaximoOperacao { get; set; }
    }

    public class ParametrosEsteiraGeral
    {
        public string UrlEsteira { get; set; }
        public string UsuarioEsteira { get; set; }
        public string SenhaEsteira { get; set; }
        /// <summary>
        /// Activity numbers default to 0, which reads the same as a value that was never set.
        /// </summary>
        public int NrAtivFormalizacao { get; set; }
        public int NrAtivAutAuxBr { get; set; }
    }

    public class ParametrosBackRemCons
    {
        /// <summary>
        /// Held as a string, so any arithmetic on the sequence needs parsing by the caller.
        /// </summary>
        public string CipSequencialArquivos { get; set; }
    }
}
