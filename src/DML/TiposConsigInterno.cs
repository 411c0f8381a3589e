/*
 * Translates between the consignment enums and the string or integer codes used for them
 * elsewhere, through static, stateless lookups on the partial class TiposConsig. LayoutConsignacao
 * is converted one way only, to three separate forms: a short code, a display label and a numeric
 * agreement code held as a string. The averbação situation, the conveyor action and the retention
 * action each get a pair of overloads that convert in opposite directions. Every method first sets
 * a fallback value and returns it when no branch matches, so unknown input never throws. Nothing
 * is shared between calls, and the methods can be called in any order.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// DML = Data Model Layer, Camada que define os modelos de objetos utilizados como retorno pelo BPO <para />
    /// Descrição: Tipos específicos do módulo de Consignados
    /// </summary>
    public partial class TiposConsig
    {
        #region Enumeradores e Tipos

        /// <summary>
        /// Converte as enumarações LayoutConsignacao em String
        /// </summary>
        public static string ConverterLayoutConsignacao(LayoutConsignacao pLayout)
        {
            // "PADR" is both Padrao's own code and the fallback for any value the switch does not
            // list, such as a new enum member without a case or an integer cast to
            // LayoutConsignacao outside the enum. A "PADR" result therefore cannot tell Padrao
            // apart from an unknown layout. Check the enum value before calling if that difference
            // matters.
            string vRetorno = "PADR";

            // The switch has no default branch, so unmatched values leave vRetorno at "PADR". Each
            // case assigns one fixed literal. The codes range from 4 characters ("PADR") to 14
            // ("PREFBARRAMANSA"), and nothing here pads or truncates them.
            switch (pLayout)
            {
                // Padrao is listed even though it equals the initial value, so its code does not
                // rely on the fallback. Changing the initial value alone would not change Padrao's
                // result.
                case LayoutConsignacao.Padrao:
                    vRetorno = "PADR";
                    break;

                case LayoutConsignacao.Privado:
                    vRetorno = "PRIVADO";
                    break;

                case LayoutConsignacao.INSS:
                    vRetorno = "INSS";
                    break;

                case LayoutConsignacao.AuxilioBrasil:
                    vRetorno = "AUXBRASIL";
                    break;

                case LayoutConsignacao.Governo_Bahia_SAEB:
                    vRetorno = "GOVBASAEB";
                    break;

                case LayoutConsignacao.Governo_Bahia_SUPREV:
                    vRetorno = "GOVBASUPR";
                    break;

                case LayoutConsignacao.Governo_Goias:
                    vRetorno = "GOVGO";
                    break;

                case LayoutConsignacao.Governo_Maranhao:
                    vRetorno = "GOVMA";
                    break;

                case LayoutConsignacao.Prefeitura_Maceio:
                    vRetorno = "PREFMACEIO";
                    break;

                case LayoutConsignacao.Governador_Valadares_SAAE:
                    vRetorno = "GOVVALSAAE";
                    break;

                case LayoutConsignacao.Prefeitura_Governador_Valadares:
                    vRetorno = "PREFGOVVAL";
                    break;

                case LayoutConsignacao.Defensoria_Publica_Maranhao:
                    vRetorno = "DEFPUBMAR";
                    break;

                case LayoutConsignacao.Prefeitura_Paranavai:
                    vRetorno = "PREFPRVAI";
                    break;

                case LayoutConsignacao.Prefeitura_Pelotas:
                    vRetorno = "PREFPELOT";
                    break;

                case LayoutConsignacao.Prefeitura_BoaVista:
                    vRetorno = "PREFBOAVIS";
                    break;

                case LayoutConsignacao.Governo_Paraiba:
                    vRetorno = "GOVPB";
                    break;

                case LayoutConsignacao.Prefeitura_Manaus:
                    vRetorno = "PREFMANAUS";
                    break;

                case LayoutConsignacao.Prefeitura_JoaoPessoa:
                    vRetorno = "PREFJPESS";
                    break;

                case LayoutConsignacao.Prefeitura_Guaruja:
                    vRetorno = "PREFGUARUJ";
                    break;

                case LayoutConsignacao.Aeronautica:
                    vRetorno = "AERONAUTIC";
                    break;

                case LayoutConsignacao.Prefeitura_Uberaba:
                    vRetorno = "PREFUBERAB";
                    break;

                case LayoutConsignacao.Governo_Amazonas:
                    vRetorno = "GOVAM";
                    break;

                case LayoutConsignacao.Prefeitura_Manacapuru:
                    vRetorno = "PREFMANAC";
                    break;

                case LayoutConsignacao.Marinha:
                    vRetorno = "MARINHA";
                    break;

                // Siape_BPO gets "SIAPEBPO", which is distinct from Siape ("SIAP") and
                // Siape_QiTech ("SIAPE_QI"). The code alone therefore tells which of the three
                // SIAPE variants was chosen.
                case LayoutConsignacao.Siape_BPO:
                    vRetorno = "SIAPEBPO";
                    break;

                case LayoutConsignacao.TJ_Bahia:
                    vRetorno = "TJBAHIA";
                    break;

                case LayoutConsignacao.Governo_Parana:
                    vRetorno = "GOVPR";
                    break;

                case LayoutConsignacao.Governo_SantaCatarina:
                    vRetorno = "GOVSC";
                    break;

                // Exercito_BPO gets "EXERCBPO", while Exercito gets "EXER" and the promoter
                // variants get "EXERC_QI" and "EXERC_UY3". All four army variants stay
                // distinguishable by code.
                case LayoutConsignacao.Exercito_BPO:
                    vRetorno = "EXERCBPO";
                    break;

                case LayoutConsignacao.Governo_MatoGrossoDoSul:
                    vRetorno = "GOVMS";
                    break;

                // This is one of the few codes longer than ten characters ("PREFCAMPOGRD", 12).
                // The others are "PREFAPRESENT", "PREFCURITIBA", "PREFDUQCAXIAS" and
                // "PREFBARRAMANSA".
                case LayoutConsignacao.Prefeitura_CampoGrande:
                    vRetorno = "PREFCAMPOGRD";
                    break;

                case LayoutConsignacao.Prefeitura_Campinas:
                    vRetorno = "PREFCAMPI";
                    break;

                case LayoutConsignacao.CAMPREV:
                    vRetorno = "CAMPREV";
                    break;

                case LayoutConsignacao.Governo_MatoGrosso:
                    vRetorno = "GOVMT";
                    break;

                case LayoutConsignacao.Unicamp:
                    vRetorno = "UNICAMP";
                    break;

                // Prefeitura_SaoPaulo ("PREFSP") and PMSP ("PMSP") are separate members with
                // separate codes. The switch does not treat one as an alias of the other.
                case LayoutConsignacao.Prefeitura_SaoPaulo:
                    vRetorno = "PREFSP";
                    break;

                case LayoutConsignacao.SEFAZ_SaoPaulo:
                    vRetorno = "SEFAZSP";
                    break;

                case LayoutConsignacao.TJ_SaoPaulo:
                    vRetorno = "TJSP";
                    break;

                case LayoutConsignacao.Governo_Minas_Gerais:
                    vRetorno = "GOVMG";
                    break;

                case LayoutConsignacao.Exercito:
                    vRetorno = "EXER";
                    break;

                case LayoutConsignacao.Siape:
                    vRetorno = "SIAP";
                    break;

                // FGTS gets "FGTS", and its promoter variants get "FGTS_QI" and "FGTS_J17". These
                // remain distinct from the base layout.
                case LayoutConsignacao.FGTS:
                    vRetorno = "FGTS";
                    break;

                case LayoutConsignacao.CorpoBombeiros_Militar_MG:
                    vRetorno = "CBMMG";
                    break;

                case LayoutConsignacao.Policia_Militar_MG:
                    vRetorno = "PMMG";
                    break;

                case LayoutConsignacao.Instituto_Previdencia_Servidores_MG:
                    vRetorno = "IPSMG";
                    break;

                case LayoutConsignacao.Defensoria_Publica_MG:
                    vRetorno = "DPMG";
                    break;

                case LayoutConsignacao.Instituto_Previdencia_Militares_MG:
                    vRetorno = "IPMMG";
                    break;

                case LayoutConsignacao.IMPCG:
                    vRetorno = "IMPCG";
                    break;

                case LayoutConsignacao.SPPREV:
                    vRetorno = "SPPREV";
                    break;

                case LayoutConsignacao.IPREM:
                    vRetorno = "IPREM";
                    break;

                case LayoutConsignacao.Prefeitura_Apresentacao:
                    vRetorno = "PREFAPRESENT";
                    break;

                case LayoutConsignacao.PMSP:
                    vRetorno = "PMSP";
                    break;

                case LayoutConsignacao.PMESP:
                    vRetorno = "PMESP";
                    break;

                case LayoutConsignacao.Metro_SaoPaulo:
                    vRetorno = "METROSP";
                    break;

                case LayoutConsignacao.ITAMBE:
                    vRetorno = "ITAMBE";
                    break;

                case LayoutConsignacao.Governo_Pernambuco:
                    vRetorno = "GOPE";
                    break;

                case LayoutConsignacao.Prefeitura_DuqueCaxias:
                    vRetorno = "PREFDUQCAXIAS";
                    break;

                case LayoutConsignacao.Prefeitura_BarraMansa:
                    vRetorno = "PREFBARRAMANSA";
                    break;

                case LayoutConsignacao.Governo_SaoPaulo:
                    vRetorno = "GOVSP";
                    break;

                case LayoutConsignacao.Prefeitura_Curitiba:
                    vRetorno = "PREFCURITIBA";
                    break;

                //Promotoras
                case LayoutConsignacao.Siape_QiTech:
                    // The promoter cases below add an underscore and a suffix to the base code,
                    // e.g. Siape_QiTech gives "SIAPE_QI". This keeps each one distinct from the
                    // plain and BPO layouts of the same body.
                    vRetorno = "SIAPE_QI";
                    break;

                case LayoutConsignacao.FGTS_QiTech:
                    vRetorno = "FGTS_QI";
                    break;

                case LayoutConsignacao.Exercito_QiTech:
                    vRetorno = "EXERC_QI";
                    break;

                case LayoutConsignacao.FGTS_J17:
                    vRetorno = "FGTS_J17";
                    break;

                // This is the last case. Any later LayoutConsignacao member needs a case here and
                // a branch in the description chain. It also needs a branch in
                // ConverterConvenioLayoutConsignacao if it has an agreement code. Otherwise each
                // method returns its own default ("PADR", "Padrão" or "0").
                case LayoutConsignacao.Exercito_UY3:
                    vRetorno = "EXERC_UY3";
                    break;
            }

            // The result is either a matched literal or "PADR". It is never null or empty.
            return vRetorno;
        }

        /// <summary>
        /// Converte as enumarações LayoutConsignacao em String
        /// </summary>
        public static string ConverterDescricaoLayoutConsignacao(LayoutConsignacao pLayout)
        {
            // This follows the same pattern as the code converter: "Padrão" is both Padrao's label
            // and the fallback for any layout without a branch. A "Padrão" result does not prove
            // the input was Padrao.
            string vRetorno = "Padrão";

            #region Validações de código por por convênio

            // The if/else chain stops at the first match, and each member appears in only one
            // branch, so branch order affects only how many comparisons run, not the result.
            // Labels contain accents and spaces, e.g. Governo_Goias gives "Gov Goiás" and
            // Prefeitura_Curitiba gives "Pref Curitiba - PR". They are meant for display and are
            // not interchangeable with the short codes.
            if (pLayout == LayoutConsignacao.Padrao) { vRetorno = "Padrão"; }
            else if (pLayout == LayoutConsignacao.Privado) { vRetorno = "Privado"; }
            else if (pLayout == LayoutConsignacao.INSS) { vRetorno = "INSS"; }
            else if (pLayout == LayoutConsignacao.AuxilioBrasil) { vRetorno = "Auxílio Brasil"; }
            else if (pLayout == LayoutConsignacao.Governo_Bahia_SAEB) { vRetorno = "Gov Bahia SAEB"; }
            else if (pLayout == LayoutConsignacao.Governo_Bahia_SUPREV) { vRetorno = "Gov Bahia SUPREV"; }
            else if (pLayout == LayoutConsignacao.Governo_Goias) { vRetorno = "Gov Goiás"; }
            else if (pLayout == LayoutConsignacao.Governo_Maranhao) { vRetorno = "Gov Maranhão"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Maceio) { vRetorno = "Pref Maceio"; }
            else if (pLayout == LayoutConsignacao.Governador_Valadares_SAAE) { vRetorno = "Pref Gov Valadares SAAE"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Governador_Valadares) { vRetorno = "Pref Governador Valadares"; }
            else if (pLayout == LayoutConsignacao.Defensoria_Publica_Maranhao) { vRetorno = "Defensoria Publica Maranhão"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Paranavai) { vRetorno = "Pref Paranavaí"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Pelotas) { vRetorno = "Pref Pelotas"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_BoaVista) { vRetorno = "Pref Boa Vista"; }
            else if (pLayout == LayoutConsignacao.Governo_Paraiba) { vRetorno = "Gov Paraíba"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Manaus) { vRetorno = "Pref Manaus"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_JoaoPessoa) { vRetorno = "Pref João Pessoa"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Guaruja) { vRetorno = "Pref Guarujá"; }
            else if (pLayout == LayoutConsignacao.Aeronautica) { vRetorno = "Aeronáutica"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Uberaba) { vRetorno = "Pref Uberaba"; }
            else if (pLayout == LayoutConsignacao.Governo_Amazonas) { vRetorno = "Gov Amazonas"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Manacapuru) { vRetorno = "Pref Manacapuru"; }
            else if (pLayout == LayoutConsignacao.Marinha) { vRetorno = "Marinha"; }
            else if (pLayout == LayoutConsignacao.Siape_BPO) { vRetorno = "SIAPE - BPO"; }
            else if (pLayout == LayoutConsignacao.TJ_Bahia) { vRetorno = "TJ Bahia"; }
            else if (pLayout == LayoutConsignacao.Governo_Parana) { vRetorno = "Gov Paraná"; }
            else if (pLayout == LayoutConsignacao.Governo_SantaCatarina) { vRetorno = "Gov Santa Catarina"; }
            else if (pLayout == LayoutConsignacao.Exercito_BPO) { vRetorno = "Exercito - BPO"; }
            else if (pLayout == LayoutConsignacao.Governo_MatoGrossoDoSul) { vRetorno = "Gov Mato Grosso do Sul"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_CampoGrande) { vRetorno = "Pref Campo Grande"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Campinas) { vRetorno = "Pref Campinas"; }
            else if (pLayout == LayoutConsignacao.CAMPREV) { vRetorno = "CAMPREV"; }
            else if (pLayout == LayoutConsignacao.Governo_MatoGrosso) { vRetorno = "Gov Mato Grosso"; }
            else if (pLayout == LayoutConsignacao.Unicamp) { vRetorno = "UNICAMP"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_SaoPaulo) { vRetorno = "Pref São Paulo"; }
            else if (pLayout == LayoutConsignacao.SEFAZ_SaoPaulo) { vRetorno = "SEFAZ - São Paulo"; }
            else if (pLayout == LayoutConsignacao.TJ_SaoPaulo) { vRetorno = "TJ - São Paulo"; }
            else if (pLayout == LayoutConsignacao.Governo_Minas_Gerais) { vRetorno = "Gov Minas Gerais"; }
            else if (pLayout == LayoutConsignacao.Exercito) { vRetorno = "Exército"; }
            else if (pLayout == LayoutConsignacao.Siape) { vRetorno = "SIAPE"; }
            else if (pLayout == LayoutConsignacao.FGTS) { vRetorno = "FGTS"; }
            else if (pLayout == LayoutConsignacao.CorpoBombeiros_Militar_MG) { vRetorno = "MG - Corpo de Bombeiros"; }
            else if (pLayout == LayoutConsignacao.Policia_Militar_MG) { vRetorno = "MG - Polícia Militar"; }
            else if (pLayout == LayoutConsignacao.Instituto_Previdencia_Servidores_MG) { vRetorno = "MG - Inst Prev Servidores"; }
            else if (pLayout == LayoutConsignacao.Defensoria_Publica_MG) { vRetorno = "MG - Defensoria Publica"; }
            else if (pLayout == LayoutConsignacao.Instituto_Previdencia_Militares_MG) { vRetorno = "MG - Inst Prev Militares"; }
            else if (pLayout == LayoutConsignacao.IMPCG) { vRetorno = "IMPCG"; }
            else if (pLayout == LayoutConsignacao.SPPREV) { vRetorno = "SPPREV"; }
            else if (pLayout == LayoutConsignacao.IPREM) { vRetorno = "IPREM"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Apresentacao) { vRetorno = "Pref Apresentação"; }
            else if (pLayout == LayoutConsignacao.PMSP) { vRetorno = "PMSP"; }
            else if (pLayout == LayoutConsignacao.PMESP) { vRetorno = "PMESP"; }
            else if (pLayout == LayoutConsignacao.Metro_SaoPaulo) { vRetorno = "Metro - SP"; }
            else if (pLayout == LayoutConsignacao.ITAMBE) { vRetorno = "ITAMBE"; }
            else if (pLayout == LayoutConsignacao.Governo_Pernambuco) { vRetorno = "Gov Pernambuco"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_DuqueCaxias) { vRetorno = "Pref Duque de Caxias"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_BarraMansa) { vRetorno = "Pref Barra Mansa"; }
            else if (pLayout == LayoutConsignacao.Governo_SaoPaulo) { vRetorno = "Gov SP"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Curitiba) { vRetorno = "Pref Curitiba - PR"; }

            //Promotoras
            else if (pLayout == LayoutConsignacao.Siape_QiTech) { vRetorno = "Siape - QiTech"; }
            else if (pLayout == LayoutConsignacao.FGTS_QiTech) { vRetorno = "FGTS - QiTech"; }
            else if (pLayout == LayoutConsignacao.Exercito_QiTech) { vRetorno = "Exército - QiTech"; }
            else if (pLayout == LayoutConsignacao.Exercito_UY3) { vRetorno = "Exército - UY3"; }
            else if (pLayout == LayoutConsignacao.FGTS_J17) { vRetorno = "FGTS - J17"; }

            #endregion

            // The label is returned as written in the branch, or "Padrão". It is never null.
            return vRetorno;
        }

        /// <summary>
        /// Converte as enumarações LayoutConsignacao em CodigoConvenio
        /// </summary>
        public static string ConverterConvenioLayoutConsignacao(LayoutConsignacao pLayout)
        {
            // "0" is Padrao's agreement code and also the result for every layout the chain does
            // not list. These include Privado, INSS, AuxilioBrasil, Exercito, Siape,
            // Governo_SaoPaulo, Prefeitura_Curitiba, Siape_QiTech, FGTS_QiTech, Exercito_QiTech
            // and FGTS_J17. A "0" result therefore does not identify Padrao.
            string vRetorno = "0";

            #region Validações de código por por convênio

            // The codes are string literals, not derived from the enum's numeric values, so
            // reordering or renumbering LayoutConsignacao leaves them unchanged. They are not
            // contiguous: after "35" the chain continues at "38", and after "52" come "54", "60"
            // and "61". Branch order also differs from code order, e.g. PMESP ("52") is tested
            // after Governo_Pernambuco ("51"). For example, Metro_SaoPaulo returns "49" and
            // Exercito_UY3 returns "61".
            if (pLayout == LayoutConsignacao.Padrao) { vRetorno = "0"; }
            else if (pLayout == LayoutConsignacao.Governo_Bahia_SAEB) { vRetorno = "1"; }
            else if (pLayout == LayoutConsignacao.Governo_Bahia_SUPREV) { vRetorno = "2"; }
            else if (pLayout == LayoutConsignacao.Governo_Goias) { vRetorno = "3"; }
            else if (pLayout == LayoutConsignacao.Governo_Maranhao) { vRetorno = "4"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Maceio) { vRetorno = "5"; }
            else if (pLayout == LayoutConsignacao.Governador_Valadares_SAAE) { vRetorno = "6"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Governador_Valadares) { vRetorno = "7"; }
            else if (pLayout == LayoutConsignacao.Defensoria_Publica_Maranhao) { vRetorno = "8"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Paranavai) { vRetorno = "9"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Pelotas) { vRetorno = "10"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_BoaVista) { vRetorno = "11"; }
            else if (pLayout == LayoutConsignacao.Governo_Paraiba) { vRetorno = "12"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Manaus) { vRetorno = "13"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_JoaoPessoa) { vRetorno = "14"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Guaruja) { vRetorno = "15"; }
            else if (pLayout == LayoutConsignacao.Aeronautica) { vRetorno = "16"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Uberaba) { vRetorno = "17"; }
            else if (pLayout == LayoutConsignacao.Governo_Amazonas) { vRetorno = "18"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Manacapuru) { vRetorno = "19"; }
            else if (pLayout == LayoutConsignacao.Marinha) { vRetorno = "20"; }
            else if (pLayout == LayoutConsignacao.Siape_BPO) { vRetorno = "21"; }
            else if (pLayout == LayoutConsignacao.TJ_Bahia) { vRetorno = "22"; }
            else if (pLayout == LayoutConsignacao.Governo_Parana) { vRetorno = "23"; }
            else if (pLayout == LayoutConsignacao.Governo_SantaCatarina) { vRetorno = "24"; }
            else if (pLayout == LayoutConsignacao.Exercito_BPO) { vRetorno = "25"; }
            else if (pLayout == LayoutConsignacao.Governo_MatoGrossoDoSul) { vRetorno = "26"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_CampoGrande) { vRetorno = "27"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Campinas) { vRetorno = "28"; }
            else if (pLayout == LayoutConsignacao.CAMPREV) { vRetorno = "29"; }
            else if (pLayout == LayoutConsignacao.Governo_MatoGrosso) { vRetorno = "30"; }
            else if (pLayout == LayoutConsignacao.Unicamp) { vRetorno = "31"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_SaoPaulo) { vRetorno = "32"; }
            else if (pLayout == LayoutConsignacao.SEFAZ_SaoPaulo) { vRetorno = "33"; }
            else if (pLayout == LayoutConsignacao.TJ_SaoPaulo) { vRetorno = "34"; }
            else if (pLayout == LayoutConsignacao.Governo_Minas_Gerais) { vRetorno = "35"; }
            else if (pLayout == LayoutConsignacao.FGTS) { vRetorno = "38"; }
            else if (pLayout == LayoutConsignacao.CorpoBombeiros_Militar_MG) { vRetorno = "39"; }
            else if (pLayout == LayoutConsignacao.Policia_Militar_MG) { vRetorno = "40"; }
            else if (pLayout == LayoutConsignacao.Instituto_Previdencia_Servidores_MG) { vRetorno = "41"; }
            else if (pLayout == LayoutConsignacao.Defensoria_Publica_MG) { vRetorno = "42"; }
            else if (pLayout == LayoutConsignacao.Instituto_Previdencia_Militares_MG) { vRetorno = "43"; }
            else if (pLayout == LayoutConsignacao.IMPCG) { vRetorno = "44"; }
            else if (pLayout == LayoutConsignacao.SPPREV) { vRetorno = "45"; }
            else if (pLayout == LayoutConsignacao.IPREM) { vRetorno = "46"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_Apresentacao) { vRetorno = "47"; }
            else if (pLayout == LayoutConsignacao.PMSP) { vRetorno = "48"; }
            else if (pLayout == LayoutConsignacao.Metro_SaoPaulo) { vRetorno = "49"; }
            else if (pLayout == LayoutConsignacao.ITAMBE) { vRetorno = "50"; }
            else if (pLayout == LayoutConsignacao.Governo_Pernambuco) { vRetorno = "51"; }
            else if (pLayout == LayoutConsignacao.PMESP) { vRetorno = "52"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_DuqueCaxias) { vRetorno = "54"; }
            else if (pLayout == LayoutConsignacao.Prefeitura_BarraMansa) { vRetorno = "60"; }
            else if (pLayout == LayoutConsignacao.Exercito_UY3) { vRetorno = "61"; }

            #endregion

            // The code is returned as a string even though every value is numeric. A caller
            // comparing it with integers has to parse it; the fallback "0" parses to 0.
            return vRetorno;
        }

        /// <summary>
        /// Converter situação de averbação de c/c para s/c
        /// </summary>
        /// <param name="pSitAverbacao"></param>
        /// <returns></returns>
        public static SAASituacaoAverbacao ConverterSaaSituacaoAverbacao(int pSitAverbacao)
        {
            // extra do .NET.. estabelece que atributos com default 0 são automaticamente o Enum com valor 0, que neste caso era o APTOCONESTEIRA
            SAASituacaoAverbacao vRetorno = SAASituacaoAverbacao.Nao_Definido;

            // Each branch compares against a member cast to int, so the accepted integers are
            // exactly the numeric values declared for the eleven listed members. The result
            // matches a plain cast for those values. Any other integer becomes Nao_Definido
            // instead of an undefined enum value: a negative, a number no member declares, or
            // Nao_Definido's own value. For example, passing (int)SAASituacaoAverbacao.Cancelado
            // returns Cancelado.
            if (pSitAverbacao == (int)SAASituacaoAverbacao.Averbado)
            {
                // Averbado is tested first. If two listed members ever shared a numeric value, the
                // earlier branch would decide the result.
                vRetorno = SAASituacaoAverbacao.Averbado;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Nao_Averbado)
            {
                vRetorno = SAASituacaoAverbacao.Nao_Averbado;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Averbado_Parcialmente)
            {
                vRetorno = SAASituacaoAverbacao.Averbado_Parcialmente;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Aguardando_Liberacao_Margem)
            {
                vRetorno = SAASituacaoAverbacao.Aguardando_Liberacao_Margem;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Excluido_E_Nao_Averbado)
            {
                vRetorno = SAASituacaoAverbacao.Excluido_E_Nao_Averbado;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Cancelado)
            {
                vRetorno = SAASituacaoAverbacao.Cancelado;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Erro_Monitoramento_Margem)
            {
                vRetorno = SAASituacaoAverbacao.Erro_Monitoramento_Margem;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Monitoramento_Suspenso)
            {
                vRetorno = SAASituacaoAverbacao.Monitoramento_Suspenso;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Erro_Exclusao_Emprestimo)
            {
                vRetorno = SAASituacaoAverbacao.Erro_Exclusao_Emprestimo;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Aguardando_Processamento)
            {
                vRetorno = SAASituacaoAverbacao.Aguardando_Processamento;
            }
            else if (pSitAverbacao == (int)SAASituacaoAverbacao.Aguardando_Liberacao_Portabilidade)
            {
                vRetorno = SAASituacaoAverbacao.Aguardando_Liberacao_Portabilidade;
            }

            // The method never throws. The result is Nao_Definido or one of the eleven listed
            // members.
            return vRetorno;
        }

        /// <summary>
        /// Converter situação de averbação de s/c para c/c
        /// </summary>
        /// <param name="pSitAverbacao"></param>
        /// <returns></returns>
        public static int ConverterSaaSituacaoAverbacao(SAASituacaoAverbacao pSitAverbacao)
        {
            // The fallback is the literal 0, not (int)Nao_Definido, so it does not follow that
            // member's declared value. It is returned for Nao_Definido and for any value outside
            // the eleven listed members, such as an integer cast to the enum.
            int vRetorno = 0;

            // Each branch returns the member's own numeric value, so for listed members the result
            // equals (int)pSitAverbacao. Converting a listed member to int and back through the
            // int overload yields the same member, e.g. Cancelado, then (int)Cancelado, then
            // Cancelado.
            if(pSitAverbacao==SAASituacaoAverbacao.Averbado)
            {
                vRetorno = (int)SAASituacaoAverbacao.Averbado;
            }
            else if(pSitAverbacao == SAASituacaoAverbacao.Nao_Averbado)
            {
                vRetorno = (int)SAASituacaoAverbacao.Nao_Averbado;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Averbado_Parcialmente)
            {
                vRetorno = (int)SAASituacaoAverbacao.Averbado_Parcialmente;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Aguardando_Liberacao_Margem)
            {
                vRetorno = (int)SAASituacaoAverbacao.Aguardando_Liberacao_Margem;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Excluido_E_Nao_Averbado)
            {
                vRetorno = (int)SAASituacaoAverbacao.Excluido_E_Nao_Averbado;
            }
            else if(pSitAverbacao== SAASituacaoAverbacao.Cancelado)
            {
                vRetorno = (int)SAASituacaoAverbacao.Cancelado;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Erro_Monitoramento_Margem)
            {
                vRetorno = (int)SAASituacaoAverbacao.Erro_Monitoramento_Margem;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Monitoramento_Suspenso)
            {
                vRetorno = (int)SAASituacaoAverbacao.Monitoramento_Suspenso;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Erro_Exclusao_Emprestimo)
            {
                vRetorno = (int)SAASituacaoAverbacao.Erro_Exclusao_Emprestimo;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Aguardando_Processamento)
            {
                vRetorno = (int)SAASituacaoAverbacao.Aguardando_Processamento;
            }
            else if (pSitAverbacao == SAASituacaoAverbacao.Aguardando_Liberacao_Portabilidade)
            {
                vRetorno = (int)SAASituacaoAverbacao.Aguardando_Liberacao_Portabilidade;
            }

                // The result is either a listed member's declared value or 0.
                return vRetorno;
        }

        /// <summary>
        /// Converter ação da esteira string para enum
        /// </summary>
        /// <param name="pTipoAcaoEsteira"></param>
        /// <returns></returns>
        public static TipoAcaoEsteira ConverterTipoAcaoEsteira(string pTipoAcaoEsteira)
        {
            // NaoDefinido is returned for null, for the empty string and for every string other
            // than the four exact codes.
            TipoAcaoEsteira vRetorno = TipoAcaoEsteira.NaoDefinido;

            // String == compares ordinally and case-sensitively, and accepts null without
            // throwing. So "apr", "APR " with a trailing space, or null all give NaoDefinido.
            // Normalise the input before calling if its source may vary in case or spacing.
            if (pTipoAcaoEsteira == "APR")
            {
                vRetorno = TipoAcaoEsteira.Aprovar;
            }
            else if (pTipoAcaoEsteira == "REP")
            {
                vRetorno = TipoAcaoEsteira.Reprovar;
            }
            else if (pTipoAcaoEsteira == "PEN")
            {
                vRetorno = TipoAcaoEsteira.Pendenciar;
            }
            else if (pTipoAcaoEsteira == "RET")
            {
                vRetorno = TipoAcaoEsteira.RetornarFluxo;
            }

            // For the four recognised codes, passing the result to the enum overload returns the
            // same code, e.g. "PEN", then Pendenciar, then "PEN".
            return vRetorno;
        }

        /// <summary>
        /// Converter ação da esteira enum para string
        /// </summary>
        /// <param name="pTipoAcaoEsteira"></param>
        /// <returns></returns>
        public static string ConverterTipoAcaoEsteira(TipoAcaoEsteira pTipoAcaoEsteira)
        {
            // The fallback is string.Empty rather than null, so callers can use the result without
            // a null check. Passing it back to the string overload returns NaoDefinido, which
            // keeps the undefined case consistent in both directions.
            string vRetorno = string.Empty;

            // These literals must match those in the string overload exactly. Changing a code on
            // one side only would break the round trip, e.g. Aprovar would no longer come back
            // from "APR".
            if (pTipoAcaoEsteira==TipoAcaoEsteira.Aprovar)
            {
                vRetorno = "APR";
            }
            else if (pTipoAcaoEsteira == TipoAcaoEsteira.Reprovar)
            {
                vRetorno = "REP";
            }
            else if (pTipoAcaoEsteira == TipoAcaoEsteira.Pendenciar)
            {
                vRetorno = "PEN";
            }
            else if (pTipoAcaoEsteira == TipoAcaoEsteira.RetornarFluxo)
            {
                vRetorno = "RET";
            }

            // The result is one of "APR", "REP", "PEN", "RET" or the empty string.
            return vRetorno;
        }

        /// <summary>
        /// Converter ação retenção int para enum
        /// </summary>
        /// <param name="pTipoAcaoRetencao"></param>
        /// <returns></returns>
        public static TipoAcaoRetencao ConverterTipoAcaoRetencao(int pTipoAcaoRetencao)
        {
            // The literals 1 and 2 are compared directly instead of enum casts, so this mapping
            // does not depend on the numeric values declared in TipoAcaoRetencao. Zero, negatives
            // and anything above 2 give NaoDefinido.
            TipoAcaoRetencao vRetorno = TipoAcaoRetencao.NaoDefinido;

            // The result is ReterContrato for 1 and InformarSaldo for 2. No other integer maps to
            // a defined action.
            if (pTipoAcaoRetencao == 1)
            {
                vRetorno = TipoAcaoRetencao.ReterContrato;
            }
            else if (pTipoAcaoRetencao == 2)
            {
                vRetorno = TipoAcaoRetencao.InformarSaldo;
            }

            return vRetorno;
        }

        /// <summary>
        /// Converter ação retenção enum para int
        /// </summary>
        /// <param name="pTipoAcaoRetencao"></param>
        /// <returns></returns>
        public static int ConverterTipoAcaoRetencao(TipoAcaoRetencao pTipoAcaoRetencao)
        {
            // The fallback 0 is returned for NaoDefinido and for any other unlisted value. The int
            // overload maps 0 back to NaoDefinido, so NaoDefinido, ReterContrato and InformarSaldo
            // all survive a round trip, e.g. InformarSaldo, then 2, then InformarSaldo.
            int vRetorno = 0;

            // The integers here must stay equal to those tested in the int overload. Changing 1 or
            // 2 on one side only would make the pair disagree.
            if (pTipoAcaoRetencao == TipoAcaoRetencao.ReterContrato)
            {
                vRetorno = 1;
            }
            else if (pTipoAcaoRetencao == TipoAcaoRetencao.InformarSaldo)
            {
                vRetorno = 2;
            }

            // The result is 0, 1 or 2, with 0 meaning no recognised action.
            return vRetorno;
        }
        #endregion
    }//end
}//end
