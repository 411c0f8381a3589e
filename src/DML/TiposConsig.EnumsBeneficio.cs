/*
 * Defines enumerations used across the consignment code and static converters that translate some
 * of them to and from text or integer codes. Several members carry Description and DefaultValue
 * attributes holding display text and short codes; only code that reads attributes through
 * reflection sees them, and the switch-based converters here do not consult them. The converters
 * keep no state and do not depend on one another. String-to-enum methods fall back to a
 * NaoDefinido member when the input matches no case. Enum-to-string methods fall back to an empty
 * string or "N". EspecieBeneficio needs a dedicated converter because its underlying numbers are
 * ordinals, not the three-digit codes spelled in the member names.
 */
using System;
using System.ComponentModel;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.DML
{
    public partial class TiposConsig
    {
        #region Enums

        /// <summary>
        /// Each member pairs a Description display text with a one-letter DefaultValue code (N, D,
        /// A). Code that needs the letter has to read the attribute, because the underlying numbers
        /// 0 to 2 differ from it. Nenhum is 0, so an uninitialized field of this type reads as
        /// Nenhum.
        /// </summary>
        public enum DistribuicaoCessaoStatus
        {
            [Description("Nenhum")]
            [DefaultValue("N")]
            Nenhum = 0,
            [Description("Desativado")]
            [DefaultValue("D")]
            Desativado = 1,
            [Description("Ativo")]
            [DefaultValue("A")]
            Ativo = 2,
        }

        /// <summary>
        /// Underlying values run without gaps from 0 to 61 and then jump to 107, so the numbers 62
        /// to 106 name no member. Casting such a number to this enum still succeeds and yields an
        /// unnamed value rather than an error.
        /// </summary>
        public enum LayoutConsignacao
        {
            /// <summary>
            /// Padrao is 0, which is what a new or unset LayoutConsignacao field holds.
            /// </summary>
            Padrao = 0,
            Privado = 1,
            INSS = 2,
            AuxilioBrasil = 3,
            Governo_Bahia_SAEB = 4,
            Governo_Bahia_SUPREV = 5,
            Governo_Goias = 6,
            Governo_Maranhao = 7,
            Prefeitura_Maceio = 8,
            Governador_Valadares_SAAE = 9,
            Prefeitura_Governador_Valadares = 10,
            Defensoria_Publica_Maranhao = 11,
            Prefeitura_Paranavai = 12,
            Prefeitura_Pelotas = 13,
            Prefeitura_BoaVista = 14,
            Governo_Paraiba = 15,
            Prefeitura_Manaus = 16,
            Prefeitura_JoaoPessoa = 17,
            Prefeitura_Guaruja = 18,
            Aeronautica = 19,
            Prefeitura_Uberaba = 20,
            Governo_Amazonas = 21,
            Prefeitura_Manacapuru = 22,
            Marinha = 23,
            Siape_BPO = 24,
            TJ_Bahia = 25,
            Governo_Parana = 26,
            Governo_SantaCatarina = 27,
            Exercito_BPO = 28,
            Governo_MatoGrossoDoSul = 29,
            Prefeitura_CampoGrande = 30,
            Prefeitura_Campinas = 31,
            CAMPREV = 32,
            Governo_MatoGrosso = 33,
            Unicamp = 34,
            Prefeitura_SaoPaulo = 35,
            SEFAZ_SaoPaulo = 36,
            TJ_SaoPaulo = 37,
            Governo_Minas_Gerais = 38,
            Exercito = 39,
            Siape = 40,
            FGTS = 41,
            CorpoBombeiros_Militar_MG = 42,
            Policia_Militar_MG = 43,
            Instituto_Previdencia_Servidores_MG = 44,
            Defensoria_Publica_MG = 45,
            Instituto_Previdencia_Militares_MG = 46,
            IMPCG = 47,
            SPPREV = 48,
            IPREM = 49,
            Prefeitura_Apresentacao = 50,
            PMSP = 51,
            PMESP = 52,
            Metro_SaoPaulo = 53,
            ITAMBE = 54,
            Governo_Pernambuco = 55,
            Prefeitura_DuqueCaxias = 56,
            Prefeitura_BarraMansa = 57,
            Siape_QiTech = 58,
            FGTS_QiTech = 59,
            Exercito_QiTech = 60,
            /// <summary>
            /// Only the members from here on carry Description and DefaultValue attributes, e.g.
            /// GOVSP for Governo_SaoPaulo. An attribute lookup on any earlier member finds no
            /// attribute.
            /// </summary>
            [Description("Gov SP")]
            [DefaultValue("GOVSP")]
            Governo_SaoPaulo = 61,
            /// <summary>
            /// Prefeitura_Curitiba takes 107, well past 61. A range check such as value &lt;= 61
            /// would therefore miss it and the two members after it.
            /// </summary>
            [Description("Pref Curitiba - PR")]
            [DefaultValue("PREFCURITIBA")]
            Prefeitura_Curitiba = 107,
            [Description("FGTS - J17")]
            [DefaultValue("FGTS_J17")]
            FGTS_J17 = 108,
            [Description("Exército - UY3")]
            [DefaultValue("EXERC_UY3")]
            Exercito_UY3 = 109

        };

        /// <summary>
        /// Each member carries only a DefaultValue code, with no Description. The codes differ from
        /// the member names, e.g. TelaConsignado holds UCCONSIGNADO, so comparing a stored code
        /// with the member name would not match.
        /// </summary>
        public enum OrigemProposta
        {
            /// <summary>
            /// NaoDefinido is 0, the value of an unset field of this type.
            /// </summary>
            [DefaultValue("NAODEFINIDO")]
            NaoDefinido = 0,
            [DefaultValue("UCCONSIGNADO")]
            TelaConsignado = 1,
            [DefaultValue("UCCP")]
            TelaCP = 2,
            [DefaultValue("UCRETENCAO")]
            TelaRetencao = 3,
            [DefaultValue("UCFGTS")]
            TelaFGTS = 4,
            [DefaultValue("UCAUXILIOBRASIL")]
            TelaAuxilioBrasil = 5,
            /// <summary>
            /// The Ws members use WS-prefixed codes, while the Tela members use UC-prefixed codes.
            /// </summary>
            [DefaultValue("WSPROPOSTACONSIG")]
            WsPropostaConsignado = 6,
            [DefaultValue("WSPROPOSTAFGTS")]
            WsPropostaFGTS = 7
        };

        /// <summary>
        /// NaoDefinido is 0, so an unset value stays distinct from every verb, which start at 1.
        /// The numbering follows no HTTP ordering, e.g. Get is 5.
        /// </summary>
        public enum MetodosAPI
        {
            NaoDefinido = 0,
            Post = 1,
            Put = 2,
            Patch = 3,
            Delete = 4,
            Get = 5
        };

        /// <summary>
        /// Numbering starts at 1 and no member has the value 0. default(EstadoCivil), the value of
        /// an unset field, is therefore 0, matches no named member, and makes Enum.IsDefined return
        /// false.
        /// </summary>
        public enum EstadoCivil
        {
            Casado = 1,
            Solteiro = 2,
            Divorciado = 3,
            Viuvo = 4,
            Desquitado = 5,
            Companheiro = 6
        };

        /// <summary>
        /// Underlying values are consecutive ordinals from 0 to 49, not the codes in the names:
        /// Especie010 is 7 and Especie093 is 49. Casting a numeric code directly gives the wrong
        /// member, e.g. (EspecieBeneficio)10 is Especie013. Convert the three-digit text through
        /// ConverterEspecieBeneficio instead.
        /// </summary>
        public enum EspecieBeneficio
        {
            NaoDefinido = 0,
            Especie001 = 1,
            Especie002 = 2,
            Especie003 = 3,
            Especie004 = 4,
            Especie005 = 5,
            Especie006 = 6,
            /// <summary>
            /// Ordinals and codes diverge here: no members exist for codes 007 to 009, so
            /// Especie010 takes the next ordinal, 7.
            /// </summary>
            Especie010 = 7,
            Especie011 = 8,
            Especie012 = 9,
            Especie013 = 10,
            Especie015 = 11,
            Especie021 = 12,
            Especie022 = 13,
            Especie025 = 14,
            Especie027 = 15,
            Especie028 = 16,
            Especie029 = 17,
            Especie030 = 18,
            Especie031 = 19,
            Especie032 = 20,
            Especie033 = 21,
            Especie034 = 22,
            Especie036 = 23,
            Especie040 = 24,
            Especie042 = 25,
            Especie043 = 26,
            Especie044 = 27,
            Especie045 = 28,
            Especie046 = 29,
            Especie047 = 30,
            Especie048 = 31,
            Especie049 = 32,
            Especie051 = 33,
            Especie055 = 34,
            Especie057 = 35,
            Especie068 = 36,
            Especie072 = 37,
            Especie076 = 38,
            Especie079 = 39,
            Especie080 = 40,
            Especie082 = 41,
            Especie083 = 42,
            Especie084 = 43,
            Especie085 = 44,
            Especie086 = 45,
            Especie087 = 46,
            Especie088 = 47,
            Especie092 = 48,
            Especie093 = 49
        };

        /// <summary>
        /// NaoDefinido (0) marks an unset value, and members 1 to 10 follow with no gaps.
        /// </summary>
        public enum NaturezaOcupacao
        {
            NaoDefinido = 0,
            Assalariado = 1,
            Autonomo = 2,
            Profissional_Liberal = 3,
            Aposentado = 4,
            Pensionista = 5,
            Empresario = 6,
            Funcionario_Publico = 7,
            Agricultores = 8,
            Sacerdote = 9,
            Capitalista = 10
        };

        /// <summary>
        /// Nao_Definido (0) is the unset state. It is kept apart from Nao_Averbado (2), which is a
        /// stated outcome rather than the absence of one.
        /// </summary>
        public enum BPOSituacaoAverbacao
        {
            Nao_Definido = 0,
            Averbado = 1,
            Nao_Averbado = 2
        };

        #endregion Enums

        #region Métodos

        /// <summary>
        /// Maps a three-digit, zero-padded code to its member by exact, case-sensitive string
        /// comparison. Input must be padded: "010" yields Especie010, but "10", " 010" and "0010"
        /// match no case and yield NaoDefinido. A null argument matches no case either and returns
        /// NaoDefinido without throwing, as do unlisted codes such as "007".
        /// </summary>
        public static EspecieBeneficio ConverterEspecieBeneficio(String pEspecieBeneficio)
        {
            // Starting at NaoDefinido makes that the result for any input skipped by every case,
            // since the switch has no default branch.
            EspecieBeneficio uRetorno = TiposConsig.EspecieBeneficio.NaoDefinido;

            switch (pEspecieBeneficio)
            {
                // Each case pairs a code with the member of the same name, one case for each
                // Especie member. Because the enum numbers are ordinals, supporting a new code
                // means adding an enum member, a case here, and a description case in
                // ConverterDescricaoEspecieBeneficio.
                case "001":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie001;
                    break;
                case "002":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie002;
                    break;
                case "003":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie003;
                    break;
                case "004":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie004;
                    break;
                case "005":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie005;
                    break;
                case "006":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie006;
                    break;
                // The jump from "006" to "010" mirrors the enum: "010" maps to Especie010, whose
                // underlying value is 7, not 10.
                case "010":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie010;
                    break;
                case "011":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie011;
                    break;
                case "012":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie012;
                    break;
                case "013":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie013;
                    break;
                case "015":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie015;
                    break;
                case "021":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie021;
                    break;
                case "022":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie022;
                    break;
                case "025":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie025;
                    break;
                case "027":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie027;
                    break;

                case "028":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie028;
                    break;
                case "029":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie029;
                    break;
                case "030":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie030;
                    break;
                case "031":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie031;
                    break;
                case "032":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie032;
                    break;
                case "033":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie033;
                    break;
                case "034":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie034;
                    break;
                case "036":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie036;
                    break;
                case "040":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie040;
                    break;
                case "042":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie042;
                    break;
                case "043":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie043;
                    break;
                case "044":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie044;
                    break;
                case "045":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie045;
                    break;
                case "046":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie046;
                    break;
                case "047":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie047;
                    break;
                case "048":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie048;
                    break;
                case "049":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie049;
                    break;
                case "051":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie051;
                    break;
                case "055":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie055;
                    break;
                case "057":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie057;
                    break;
                case "068":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie068;
                    break;
                case "072":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie072;
                    break;
                case "076":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie076;
                    break;
                case "079":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie079;
                    break;
                case "080":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie080;
                    break;
                case "082":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie082;
                    break;
                case "083":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie083;
                    break;
                case "084":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie084;
                    break;
                case "085":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie085;
                    break;
                case "086":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie086;
                    break;
                case "087":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie087;
                    break;
                case "088":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie088;
                    break;
                case "092":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie092;
                    break;
                case "093":
                    uRetorno = TiposConsig.EspecieBeneficio.Especie093;
                    break;
            }

            // The result is always a named member of EspecieBeneficio, never an unnamed number,
            // because every path assigns either the initial NaoDefinido or a listed member.
            return uRetorno;
        }

        /// <summary>
        /// Returns the Portuguese description for a member through a switch with one case for each
        /// Especie member. NaoDefinido, or a number cast into the enum that names no member, hits
        /// no case and returns String.Empty. Callers therefore get an empty string, not null or an
        /// exception.
        /// </summary>
        public static String ConverterDescricaoEspecieBeneficio(EspecieBeneficio pEspecieBeneficio)
        {
            String uRetorno = String.Empty;


            switch (pEspecieBeneficio)
            {
                // Example: ConverterEspecieBeneficio("001") gives Especie001, and passing that
                // result here returns the text below. Chaining the two methods turns a raw code
                // into display text, and an unknown code ends as String.Empty.
                case TiposConsig.EspecieBeneficio.Especie001:
                    uRetorno = "Por morte do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie002:
                    uRetorno = "Pensão por morte por acidente do trabalho do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie003:
                    uRetorno = "Pensão por morte do empregador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie004:
                    uRetorno = "Por invalidez do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie005:
                    uRetorno = "Aposentadoria por invalidez, por acidente do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie006:
                    uRetorno = "Por invalidez do empregador rural";
                    break;
                case TiposConsig.EspecieBeneficio.Especie010:
                    uRetorno = "Auxílio-doença por acidente do trabalho do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie011:
                    uRetorno = "Renda mensal vitalícia por invalidez do trabalhador rural (Lei 6179/74)";
                    break;
                case TiposConsig.EspecieBeneficio.Especie012:
                    uRetorno = "Renda mensal vitalícia por idade do trabalhador rural (Lei 6179/74)";
                    break;
                case TiposConsig.EspecieBeneficio.Especie013:
                    uRetorno = "Auxílio-doença do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie015:
                    uRetorno = "Auxílio-reclusão do trabalhador rural";
                    break;

                case TiposConsig.EspecieBeneficio.Especie021:
                    uRetorno = "Por morte previdenciária (LOPS)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie022:
                    uRetorno = "Por morte de ex-combatente";
                    break;

                case TiposConsig.EspecieBeneficio.Especie025:
                    uRetorno = "Auxílio-reclusão (LOPS)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie027:
                    uRetorno = "Por morte do de servidor público federal com dupla aposentadoria";
                    break;

                case TiposConsig.EspecieBeneficio.Especie028:
                    uRetorno = "Por morte, do Regime Geral (Decreto 20465/31)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie029:
                    uRetorno = "Por morte de ex-combatente marítimo (Lei 1756/52)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie030:
                    uRetorno = "Renda mensal vitalícia por invalidez (Lei 6179/74)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie031:
                    uRetorno = "Auxílio-doença previdenciário (LOPS)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie032:
                    uRetorno = "Por invalidez previdenciária (LOPS)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie033:
                    uRetorno = "Por invalidez de aeronauta";
                    break;

                case TiposConsig.EspecieBeneficio.Especie034:
                    uRetorno = "Por invalidez de ex-combatente marítimo (Lei 1.756/52)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie036:
                    uRetorno = "Auxílio-acidente";
                    break;

                case TiposConsig.EspecieBeneficio.Especie040:
                    uRetorno = "Renda mensal vitalícia por idade (Lei 6179/74)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie042:
                    uRetorno = "Por tempo de contribuição previdenciária";
                    break;

                case TiposConsig.EspecieBeneficio.Especie043:
                    uRetorno = "Por tempo de contribuição de ex-combatente";
                    break;

                case TiposConsig.EspecieBeneficio.Especie044:
                    uRetorno = "Por tempo de contribuição de aeronauta";
                    break;

                case TiposConsig.EspecieBeneficio.Especie045:
                    uRetorno = "Por tempo de contribuição de jornalista profissional";
                    break;

                case TiposConsig.EspecieBeneficio.Especie046:
                    uRetorno = "Por tempo de contribuição especial";
                    break;

                case TiposConsig.EspecieBeneficio.Especie047:
                    uRetorno = "Abono de permanência em serviço 25%";
                    break;

                case TiposConsig.EspecieBeneficio.Especie048:
                    uRetorno = "Abono de permanência em serviço 20%";
                    break;

                case TiposConsig.EspecieBeneficio.Especie049:
                    uRetorno = "Por tempo de contribuição ordinária";
                    break;

                case TiposConsig.EspecieBeneficio.Especie051:
                    uRetorno = "Aposentadoria por invalidez (Extinto Plano Básico)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie055:
                    uRetorno = "Por morte (Extinto Plano Básico)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie057:
                    uRetorno = "Por tempo de contribuição de professores (EC/CF 18/81)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie068:
                    uRetorno = "Pecúlio especial de aposentado";
                    break;

                case TiposConsig.EspecieBeneficio.Especie072:
                    uRetorno = "Por tempo de contribuição de ex-combatente marítimo (Lei 1756/52)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie076:
                    uRetorno = "Salário-família estatutário da RFFSA (Lei 956/69)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie079:
                    uRetorno = "Abono de servidor aposentado pela autarquia empregadora (Lei 1756/52)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie080:
                    uRetorno = "Salário-maternidade";
                    break;

                case TiposConsig.EspecieBeneficio.Especie082:
                    uRetorno = "Por tempo de contribuição (Ex-SASSE)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie083:
                    uRetorno = "Aposentadoria por invalidez (Ex-SASSE)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie084:
                    uRetorno = "Por morte (Ex-SASSE)";
                    break;

                case TiposConsig.EspecieBeneficio.Especie085:
                    uRetorno = "Pensão mensal vitalícia do seringueiro (Lei 7986/89)";
                    break;
                case TiposConsig.EspecieBeneficio.Especie086:
                    uRetorno = "Pensão mensal vitalícia do dependente do seringueiro (Lei 7986/89)";
                    break;
                case TiposConsig.EspecieBeneficio.Especie087:
                    uRetorno = "Amparo Assistencial ao portador de deficiência (LOAS)";
                    break;
                case TiposConsig.EspecieBeneficio.Especie088:
                    uRetorno = "Amparo Assistencial ao idoso (LOAS)";
                    break;
                case TiposConsig.EspecieBeneficio.Especie092:
                    uRetorno = "Aposentadoria por invalidez por acidente do trabalho";
                    break;

                // Especie093 is the last case and carries the highest ordinal, 49.
                case TiposConsig.EspecieBeneficio.Especie093:
                    uRetorno = "Pensão por morte por acidente do trabalho";
                    break;
            }

            // Never null: the result is either one case's literal or the initial String.Empty.
            return uRetorno;
        }

        /// <summary>
        /// Turns a TipoAutenticacaoFormalizacao member into its uppercase text code. NaoDefinido,
        /// and any member without a case here, falls through to "N".
        /// </summary>
        public static String ConverterTipoAutenticacaoFormalizacao(TipoAutenticacaoFormalizacao pEnum)
        {
            // The reverse overload below has no case for "N" and maps it to NaoDefinido.
            // NaoDefinido therefore survives a round trip: it becomes "N" and comes back as
            // NaoDefinido.
            String uRetorno = "N";

            switch (pEnum)
            {
                case TipoAutenticacaoFormalizacao.Token:
                    uRetorno = "TOKEN";
                    break;

                case TipoAutenticacaoFormalizacao.Padrao:
                    uRetorno = "PADRAO";
                    break;

                // The Unico_ members map to codes that keep the UNICO_ prefix and uppercase the
                // rest, e.g. Unico_IdDocSign gives UNICO_IDDOCSIGN. The reverse overload expects
                // exactly these spellings.
                case TipoAutenticacaoFormalizacao.Unico_Message:
                    uRetorno = "UNICO_MESSAGE";
                    break;

                case TipoAutenticacaoFormalizacao.Unico_IdDocSign:
                    uRetorno = "UNICO_IDDOCSIGN";
                    break;

                case TipoAutenticacaoFormalizacao.Unico_IdTokenSign:
                    uRetorno = "UNICO_IDTOKENSIGN";
                    break;
            }

            return uRetorno;
        }

        /// <summary>
        /// Reverse overload, chosen by argument type: text in, member out. Matching is exact and
        /// case-sensitive, so "token" and "TOKEN " yield NaoDefinido, as do null and "N". Each of
        /// the five codes produced by the overload above converts back to the member it came from.
        /// </summary>
        public static TipoAutenticacaoFormalizacao ConverterTipoAutenticacaoFormalizacao(String pTipo)
        {
            TipoAutenticacaoFormalizacao uRetorno = TipoAutenticacaoFormalizacao.NaoDefinido;

            switch (pTipo)
            {
                case "TOKEN":
                    uRetorno = TipoAutenticacaoFormalizacao.Token;
                    break;

                case "PADRAO":
                    uRetorno = TipoAutenticacaoFormalizacao.Padrao;
                    break;

                case "UNICO_MESSAGE":
                    uRetorno = TipoAutenticacaoFormalizacao.Unico_Message;
                    break;

                case "UNICO_IDDOCSIGN":
                    uRetorno = TipoAutenticacaoFormalizacao.Unico_IdDocSign;
                    break;

                case "UNICO_IDTOKENSIGN":
                    uRetorno = TipoAutenticacaoFormalizacao.Unico_IdTokenSign;
                    break;
            }

            return uRetorno;
        }

        /// <summary>
        /// Converts a stored integer to the enum by a plain cast. The cast does no lookup among the
        /// named members, so whether the number names a member is not checked here. Use
        /// Enum.IsDefined where a named member is required.
        /// </summary>
        public static TipoClubeBeneficios ConverterTipoClubeBeneficios(Int32 pTipo)
        {
            try
            {
                return (TipoClubeBeneficios)pTipo;
            }
            catch
            {
                return TipoClubeBeneficios.NaoDefinido;
            }
        }

        /// <summary>
        /// Inverse of the overload above: returns the member's underlying number. For a member
        /// whose value fits in Int32, converting to a number and back yields the same member.
        /// </summary>
        public static Int32 ConverterTipoClubeBeneficios(TipoClubeBeneficios pTipo)
        {
            try
            {
                return (Int32)pTipo;
            }
            catch
            {
                return (Int32)0;
            }
        }

        #endregion Métodos
    }
}
