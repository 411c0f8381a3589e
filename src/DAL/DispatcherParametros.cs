/*
 * Reads and writes the BPO parameter configuration through stored procedures. ConsultarParametros
 * maps the first row of one result table onto grouped integration settings (URLs, users,
 * passwords, tokens, keys), and AtualizarParametrosTI sends those same fields back as one flat
 * positional array. The modality exception list travels in both directions as a ';'-separated
 * string. ConsultarParametrosGerais reads two result tables, general settings with fallback values
 * plus a list of age-based risk limits, while AtualizarParametrosGerais replaces that list by
 * deleting everything and then inserting each item. Log levels use the same delete-then-insert
 * pattern, stored as API name and level pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Declares only procedure-name constants, so every method works from its arguments and the
    /// database rows it reads, with nothing carried between calls.
    /// </summary>
    internal class DispatcherParametros : DispatcherBaseJD
    {
        /// <summary>
        /// ConsultarParametros reads with the first of these and AtualizarParametrosTI writes with
        /// the second. A field added to Parametros therefore needs a column mapping in the reader
        /// and a slot at the right position in the writer's array.
        /// </summary>
        const string PROC_PARAMETROS_CONSULTAR = "JD_SP_PARAMETROS_CONSULTAR_V15";
        const string PROC_PARAMETROS_ATUALIZAR = "JD_SP_PARAMETROS_TI_ATUALIZAR_V15";

        const string PROC_PARAMETROS_GERAIS_CONSULTAR = "JD_SP_PARAMETROS_GERAIS_CONSULTAR_V15";
        const string PROC_PARAMETROS_GERAIS_ATUALIZAR = "JD_SP_PARAMETROS_GERAIS_ATUALIZAR_V14";
        /// <summary>
        /// AtualizarParametrosGerais uses these two together to replace the whole risk-by-age list:
        /// EXCLUIR first, then one INCLUIR per item.
        /// </summary>
        const string PROC_PARAMETROS_RISCOIDADE_INCLUIR = "JD_SP_PARAMETROS_RISCOIDADE_INCLUIR";
        const string PROC_PARAMETROS_RISCOIDADE_EXCLUIR = "JD_SP_PARAMETROS_RISCOIDADE_EXCLUIR";

        /// <summary>
        /// AtualizarParametrosLog calls EXCLUIR once to clear all levels and then INCLUIR once per
        /// API/level pair; ConsultarParametrosLog reads the pairs back with CONSULTAR.
        /// </summary>
        const string PROC_PARAMETROS_LOG_CONSULTAR = "JD_SP_PARAMETROS_LOG_CONSULTAR_V1";
        const string PROC_PARAMETROS_LOG_EXCLUIR = "JD_SP_PARAMETROS_LOG_EXCLUIR_V1";
        const string PROC_PARAMETROS_LOG_INCLUIR = "JD_SP_PARAMETROS_LOG_INCLUIR_V2";

        /// <summary>
        /// Consulta os parametros cadastrados no BPO
        /// </summary>
        /// <returns></returns>
        public Parametros ConsultarParametros()
        {
            // The procedure takes no inputs, but the helper takes its argument array by ref, so an
            // empty array still has to be passed.
            object[] vParametros = new object[] { };

            // Only Tables[0] is indexed, with no check, so the procedure has to return at least
            // one table even when it holds no rows.
            DataSet vRetornoBanco = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_CONSULTAR, ref vParametros);

            // Stays null when the table has no rows, so callers get null rather than an object
            // full of empty strings and must test for it.
            Parametros vParam = null;

            //Carrega as informações de parâmetros
            if (vRetornoBanco.Tables[0].Rows.Count > 0)
            {
                // Each group the mapping below assigns into is created here before any of its
                // fields are set; ContaCorrente is the one group created further down instead.
                vParam = new Parametros() { WebServiceFuncao = new ParametrosWebServiceFuncao(), SaaSiape = new ParametrosSaaSiape(), Bpo = new ParametrosBpo(), KapMug = new ParametrosKapMug(), Credilink = new ParametrosCredilink(), NaoPerturbe = new ParametrosNaoPerturbe(), Gerais = new ParametrosGerais(), Fgts = new ParametrosFgts(), Vellevik = new ParametrosVellevik(), Kdb = new ParametrosKdb(), Bigdata = new ParametrosBigData(), D4Sign = new ParametrosD4sign(), QiTech = new ParametrosQiTech(), QiSign = new ParametrosQiSign(), Unico = new ParametrosUnico(), HivePlace = new ParametrosHivePlace(), J17 = new ParametrosJ17(), Cabure = new ParametrosCabure(), PartnerOne = new ParametrosParterOne(), Peak = new ParametrosPeak(), PlayCap = new ParametrosPlayCap(), Safeweb = new ParametrosSafeweb() };

                // Any rows after the first are ignored; the table is treated as a single
                // configuration record.
                DataRow vRow = vRetornoBanco.Tables[0].Rows[0];
                // Convert.ToString turns DBNull into an empty string, so a NULL column reaches
                // every string field below as "" and never as null.
                vParam.WebServiceFuncao.URLWsAutorizador = System.Convert.ToString(vRow["PAURLWSAUT"]);
                vParam.WebServiceFuncao.UsuarioWsAutorizador = System.Convert.ToString(vRow["PAUSUWSAUT"]);
                vParam.WebServiceFuncao.TokenWsAutorizador = System.Convert.ToString(vRow["PATOKEN"]);

                vParam.SaaSiape.URLSAAExercito = System.Convert.ToString(vRow["PAURLSAA"]);
                vParam.SaaSiape.UsuarioSAAExercito = System.Convert.ToString(vRow["PAUSUSAA"]);
                vParam.SaaSiape.SenhaSAAExercito = System.Convert.ToString(vRow["PASENHASAA"]);
                vParam.SaaSiape.URLSAASiape = System.Convert.ToString(vRow["PAURLSIAPE"]);
                vParam.SaaSiape.UsuarioSAASiape = System.Convert.ToString(vRow["PAUSUSIAPE"]);
                vParam.SaaSiape.SenhaSAASiape = System.Convert.ToString(vRow["PASENHASIAPE"]);

                vParam.Bpo.NomeBancoBPO = System.Convert.ToString(vRow["PABANCOBPO"]);
                vParam.Bpo.URLBPO = System.Convert.ToString(vRow["PAURLBPO"]);
                vParam.Bpo.UsuarioBPO = System.Convert.ToString(vRow["PAUSUBPO"]);
                vParam.Bpo.SenhaBPO = System.Convert.ToString(vRow["PASENHABPO"]);
                vParam.Bpo.URLDigitalBPO = System.Convert.ToString(vRow["PAURLDIGBPO"]);

                vParam.WebServiceFuncao.URLWsFormalizacaoCartao = System.Convert.ToString(vRow["PAURLCARTAO"]);

                vParam.KapMug.URLKapMug = System.Convert.ToString(vRow["PAURLKAPMUG"]);
                vParam.KapMug.UsuarioKapMug = System.Convert.ToString(vRow["PAUSUKAPMUG"]);
                vParam.KapMug.SenhaKapMug = System.Convert.ToString(vRow["PASENHAKAPMUG"]);

                vParam.Credilink.URLCrediLink = System.Convert.ToString(vRow["PAURLCREDILINK"]);
                vParam.Credilink.UsuarioCrediLink = System.Convert.ToString(vRow["PAUSUCREDILINK"]);
                vParam.Credilink.SenhaCrediLink = System.Convert.ToString(vRow["PASENHACREDILINK"]);
                vParam.Credilink.SiglaCrediLink = System.Convert.ToString(vRow["PASIGLACREDILINK"]);

                vParam.NaoPerturbe.DiretorioArquivoNaoPerturbeCaptura = System.Convert.ToString(vRow["PADIRARQNPCAPT"]);
                vParam.NaoPerturbe.DiretorioArquivoNaoPerturbeExtracao = System.Convert.ToString(vRow["PADIRARQNPEXTRACT"]);

                // Only the exact text "S" gives true; "N", lowercase "s", blank or NULL all give
                // false. AtualizarParametrosTI writes the flag back as "S" or "N".
                vParam.WebServiceFuncao.OperadorCertificadoWsAutorizador = (System.Convert.ToString(vRow["PAOPCERTWSAUT"]) == "S") ? true : false;

                vParam.Gerais.NomeBucketAWS = System.Convert.ToString(vRow["PANMBUCKET"]);
                vParam.Gerais.DiretorioBCP = System.Convert.ToString(vRow["PADIRBCP"]);

                vParam.Fgts.UrlFGTS = System.Convert.ToString(vRow["PAURLFGTS"]);
                vParam.Fgts.FGTSClientID = System.Convert.ToString(vRow["PACLIENTIDFGTS"]);
                vParam.Fgts.FGTSClientSecret = System.Convert.ToString(vRow["PACLSECRETFGTS"]);
                vParam.Fgts.FGTSUser = System.Convert.ToString(vRow["PAUSERFGTS"]);
                vParam.Fgts.FGTSSenha = System.Convert.ToString(vRow["PASENHAFGTS"]);

                // ContaCorrente is not in the initializer above, so it has to be created here,
                // before the first assignment to one of its fields, or that assignment hits a null
                // reference.
                vParam.ContaCorrente = new ParametrosContaCorrente();
                vParam.ContaCorrente.UrlAPIBancoMaxima = System.Convert.ToString(vRow["PAURLAPIMAX"]);
                vParam.ContaCorrente.UrlAPIContaCorrente = System.Convert.ToString(vRow["PAURLAPICC"]);
                vParam.ContaCorrente.UrlAPICliente = System.Convert.ToString(vRow["PAURLAPICLI"]);
                vParam.ContaCorrente.UrlAPIPagamento = System.Convert.ToString(vRow["PAURLAPIPGTO"]);
                vParam.ContaCorrente.UsuarioToken = System.Convert.ToString(vRow["PAUSUAPIMAX"]);
                vParam.ContaCorrente.SenhaToken = System.Convert.ToString(vRow["PASENHAAPIMAX"]);
                vParam.ContaCorrente.Coligada = System.Convert.ToString(vRow["PACOLIGAPIMAX"]);
                vParam.ContaCorrente.AgenciaDebito = System.Convert.ToString(vRow["PAAGAPIMAX"]);
                vParam.ContaCorrente.ContaDebito = System.Convert.ToString(vRow["PACCAPIMAX"]);
                vParam.ContaCorrente.CodigoHistoricoDebito = System.Convert.ToString(vRow["PAHISTDEBAPIMAX"]);
                vParam.ContaCorrente.CodigoHistoricoCredito = System.Convert.ToString(vRow["PAHISTCREDAPIMAX"]);
                vParam.ContaCorrente.CodigoUsuarioTransferencia = System.Convert.ToString(vRow["PAUSUTRANSFAPIMAX"]);
                vParam.ContaCorrente.OrigemTransferencia = System.Convert.ToString(vRow["PAORIGEMAPIMAX"]);
                vParam.ContaCorrente.SistemaOrigemTransferencia = System.Convert.ToString(vRow["PASISTORIGEMAPIMAX"]);
                vParam.ContaCorrente.CodigoGerente = System.Convert.ToString(vRow["PACODGERENTE"]);
                vParam.ContaCorrente.CodigoDeposito = System.Convert.ToString(vRow["PATPDEPOSITO"]);
                vParam.ContaCorrente.CodigoModalidade = System.Convert.ToString(vRow["PACODMODALIDADE"]);

                vParam.Vellevik.URLApiVellevik = System.Convert.ToString(vRow["PAURLAPILECCA"]);
                vParam.Vellevik.TokenVellevik = System.Convert.ToString(vRow["PATOKENLECCA"]);

                // The column holds modality codes separated by ';'. For example, "101;205" becomes
                // ["101", "205"], while an empty or NULL column becomes [""], a one-element array
                // that AtualizarParametrosTI skips when it joins the list again.
                vParam.ContaCorrente.ListaExcecoesModalidade = System.Convert.ToString(vRow["PACODMODEXC"]).Split(';');

                vParam.Kdb.URLKDB = System.Convert.ToString(vRow["PAURLKDB"]);
                vParam.Kdb.ClientIDKDB = System.Convert.ToString(vRow["PACLIENTIDKDB"]);
                vParam.Kdb.UsuarioKDB = System.Convert.ToString(vRow["PAUSERKDB"]);
                vParam.Kdb.SenhaKDB = System.Convert.ToString(vRow["PASENHAKDB"]);
                vParam.Kdb.URLPWAKDB = System.Convert.ToString(vRow["PAURLPWAKDB"]);
                vParam.Kdb.ApiKeyPWAKDB = System.Convert.ToString(vRow["PAKEYPWAKDB"]);

                vParam.Bigdata.URLBigData = System.Convert.ToString(vRow["PAURLBIGDATA"]);
                vParam.Bigdata.UsuarioBigData = System.Convert.ToString(vRow["PAUSERBIGDATA"]);
                vParam.Bigdata.SenhaBigData = System.Convert.ToString(vRow["PASENHABIGDATA"]);
                vParam.Bigdata.TokenBigData = System.Convert.ToString(vRow["PATOKENBIGDATA"]);

                vParam.D4Sign.URLD4Sign = System.Convert.ToString(vRow["PAURLD4SIGN"]);
                vParam.D4Sign.APIKEYD4Sign = System.Convert.ToString(vRow["PAAPIKEYD4SIGN"]);
                vParam.D4Sign.CryptKeyD4Sign = System.Convert.ToString(vRow["PACRYPTKEYD4SIGN"]);
                vParam.D4Sign.IDCofreD4Sign = System.Convert.ToString(vRow["PAIDSAFED4SIGN"]);

                vParam.QiTech.URLQiTech = System.Convert.ToString(vRow["PAURLQITECH"]);
                vParam.QiTech.ApiKeyQiTech = System.Convert.ToString(vRow["PAAPIKEYQITECH"]);

                vParam.QiSign.URLQiSign = System.Convert.ToString(vRow["PAURLQISIGN"]);
                vParam.QiSign.ApiKeyQiSign = System.Convert.ToString(vRow["PAAPIKEYQISIGN"]);
                vParam.QiSign.ApiKeyQiSign2 = System.Convert.ToString(vRow["PAAPIKEYQISIGN2"]);

                vParam.Unico.URLUnicoAccessToken = System.Convert.ToString(vRow["PAURLUNICOACCESSTOKEN"]);
                vParam.Unico.URLUnicoApi = System.Convert.ToString(vRow["PAURLUNICOAPI"]);
                vParam.Unico.URLJWTApi = System.Convert.ToString(vRow["PAURLUNICOJWT"]);
                vParam.Unico.ApiKeyUnico = System.Convert.ToString(vRow["PAUNICOAPIK"]);
                vParam.Unico.TemplateUnico = System.Convert.ToString(vRow["PAUNICOTEMPLATE"]);
                vParam.Unico.URLUnicoApiFlow = System.Convert.ToString(vRow["PAURLUNICOAPIFLOW"]);

                vParam.HivePlace.URLHivePlace = System.Convert.ToString(vRow["PAHIVEAPI"]);
                vParam.HivePlace.HivePlaceBasicToken = System.Convert.ToString(vRow["PAHIVEBASICTK"]);
                vParam.HivePlace.HivePlaceTemplate = System.Convert.ToString(vRow["PAHIVETEMPLATE"]);

                vParam.J17.URLJ17 = System.Convert.ToString(vRow["PAJ17URL"]);
                vParam.J17.J17Usuario = System.Convert.ToString(vRow["PAJ17USER"]);
                vParam.J17.J17Senha = System.Convert.ToString(vRow["PAJ17SENHA"]);
                vParam.J17.J17ApiKey = System.Convert.ToString(vRow["PAJ17APIKEY"]);

                vParam.Cabure.UrlCabure = System.Convert.ToString(vRow["PACABUREURL"]);
                vParam.Cabure.CabureUsuario = System.Convert.ToString(vRow["PACABUREUSU"]);
                vParam.Cabure.CabureClientID = System.Convert.ToString(vRow["PACABURECLIENTID"]);

                vParam.PartnerOne.URLPartnerOne = System.Convert.ToString(vRow["PAURLPARTNERONE"]);
                vParam.PartnerOne.PartnerOneUsuario = System.Convert.ToString(vRow["PAPARTNERONEUSUARIO"]);
                vParam.PartnerOne.PartnerOneSenha = System.Convert.ToString(vRow["PAPARTNERONESENHA"]);
                vParam.PartnerOne.URLPartnerOne = System.Convert.ToString(vRow["PAURLPARTNERONE"]);
                vParam.PartnerOne.PartnerOneGrantType = System.Convert.ToString(vRow["PAPARTNERONEGRANTTYPE"]);

                vParam.Peak.UrlPeak = System.Convert.ToString(vRow["PAPEAKURL"]);
                vParam.Peak.UrlAuthPeak = System.Convert.ToString(vRow["PAPEAKAUTHURL"]);
                vParam.Peak.PeakClientId = System.Convert.ToString(vRow["PAPEAKCLIENTID"]);
                vParam.Peak.PeakClientSecret = System.Convert.ToString(vRow["PAPEAKCLIENTSECRET"]);
                vParam.Peak.PeakClientAuth = System.Convert.ToString(vRow["PAPEAKCLIENTAUTH"]);

                vParam.PlayCap.UrlPlayCap = System.Convert.ToString(vRow["PAVIACAPURL"]);

                vParam.Safeweb.URLSafeweb = System.Convert.ToString(vRow["PAURLSAFEWEB"]);
                vParam.Safeweb.APIKEYSafeweb = System.Convert.ToString(vRow["PAAPIKEYSAFEWEB"]);
            }

            // Null when no row was found; otherwise every mapped field is filled, with "" standing
            // in for NULL.
            return vParam;
        }

        /// <summary>
        /// Consulta os parametros gerais cadastrados no BPO
        /// </summary>
        /// <returns></returns>
        public Parametros ConsultarParametrosGerais()
        {
            object[] vParametros = new object[] { };

            DataSet vRetornoBanco = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_GERAIS_CONSULTAR, ref vParametros);

            // Unlike ConsultarParametros, the result is never null. With no general-settings row,
            // CodigoLiberacao and Gerais are left however the Parametros constructor set them.
            Parametros vParam = new Parametros();

            //Carrega as informações de parâmetros
            if (vRetornoBanco.Tables[0].Rows.Count > 0)
            {
                // Only the first row of the first table is used for the release codes and general
                // settings.
                DataRow vRow = vRetornoBanco.Tables[0].Rows[0];
                vParam.CodigoLiberacao = new ParametrosCodigoLiberacao();
                vParam.CodigoLiberacao.CodigoLiberacaoCliente = System.Convert.ToString(vRow["PGCODLIBCLI"]);
                vParam.CodigoLiberacao.CodigoLiberacaoClienteTransf = System.Convert.ToString(vRow["PGCODLIBCLITRANSF"]);
                vParam.CodigoLiberacao.CodigoLiberacaoTransf = System.Convert.ToString(vRow["PGCODLIBTRANSF"]);
                vParam.CodigoLiberacao.CodigoLiberacaoRefin = System.Convert.ToString(vRow["PGCODLIBREFIN"]);
                vParam.CodigoLiberacao.CodigoLiberacaoPortabilidade = System.Convert.ToString(vRow["PGCODLIBPORT"]);
                vParam.CodigoLiberacao.CodigoLiberacaoRefinPortabilidade = System.Convert.ToString(vRow["PGCODLIBRFNPORT"]);
                vParam.CodigoLiberacao.CodigoBaixaRefin = System.Convert.ToString(vRow["PGCODBXREFIN"]);

                vParam.Gerais = new ParametrosGerais();
                vParam.Gerais.TipoIntegracaoFuncaoTransfer = System.Convert.ToString(vRow["PGINTFUNCTRANSF"]);
                // Same rule as the other flags: only "S" means true, and any other value, NULL
                // included, means false.
                vParam.Gerais.IntegraBPOOnline = (System.Convert.ToString(vRow["PGBPOONLINE"]) == "S");

                vParam.Gerais.ValorMaximoCPF = System.Convert.ToDouble(vRow["PGVLRMAXCPF"]);
                vParam.Gerais.TaxaTransfer = System.Convert.ToDouble(vRow["PGTXTRANSFER"]);
                vParam.Gerais.QtdPeriodoFGTS = System.Convert.ToInt32(vRow["PGFGTSQTDPERIODS"]);
                vParam.Gerais.SaldoMinimoFGTS = System.Convert.ToDouble(vRow["PGFGTSSLDMIN"]);
                vParam.Gerais.SistemaConsultaFGTS = System.Convert.ToString(vRow["PGCONSULTAFGTS"]);

                // Zero counts as not set and becomes 10 periods: a stored 0 gives 10, while a
                // stored 6 stays 6. A negative value is kept as it is.
                if (vParam.Gerais.QtdPeriodoFGTS == 0)
                    vParam.Gerais.QtdPeriodoFGTS = 10;

                // An empty column, or a NULL one, which Convert.ToString also turns into "", falls
                // back to a fixed default label. A value made only of spaces is not empty and is
                // kept. Each column is read twice, once for the test and once for the value.
                vParam.Gerais.DescricaoEmpregador = (System.Convert.ToString(vRow["PGDSCEMPR"]) == string.Empty) ? "Empregador" : System.Convert.ToString(vRow["PGDSCEMPR"]);
                vParam.Gerais.DescricaoOrgao = (System.Convert.ToString(vRow["PGDSCORGAO"]) == string.Empty) ? "Órgão" : System.Convert.ToString(vRow["PGDSCORGAO"]);
                vParam.Gerais.DescricaoMatriz = (System.Convert.ToString(vRow["PGDSCMATRIZ"]) == string.Empty) ? "Matriz" : System.Convert.ToString(vRow["PGDSCMATRIZ"]);
                vParam.Gerais.DescricaoPromotora = (System.Convert.ToString(vRow["PGDSCPROMOTORA"]) == string.Empty) ? "Promotora" : System.Convert.ToString(vRow["PGDSCPROMOTORA"]);
                vParam.Gerais.DescricaoGerente = (System.Convert.ToString(vRow["PGDSCGERENTE"]) == string.Empty) ? "Supervisor" : System.Convert.ToString(vRow["PGDSCGERENTE"]);
                vParam.Gerais.DescricaoOperador = (System.Convert.ToString(vRow["PGDSCOPERADOR"]) == string.Empty) ? "Operador" : System.Convert.ToString(vRow["PGDSCOPERADOR"]);
                vParam.Gerais.DescricaoPontoDeVenda = (System.Convert.ToString(vRow["PGDSCPONTOVENDA"]) == string.Empty) ? "Ponto de Venda" : System.Convert.ToString(vRow["PGDSCPONTOVENDA"]);

                // Same "S" rule: any other value leaves the SIAPE restriction off.
                vParam.Gerais.BloquearVariasCPsSIAPE = (System.Convert.ToString(vRow["PGBLOQVARIASCPSSIAPE"]) == "S");

                vParam.Gerais.ChavePIXConsig = System.Convert.ToString(vRow["PGCHAVEPIXINSTITUICAO"]);
                vParam.Gerais.ChavePIXPJ = System.Convert.ToString(vRow["PGCHAVEPIXPJ"]);
                vParam.Gerais.AccountKeyPIXConsig = System.Convert.ToString(vRow["PGACCOUNTKEYPIXINSTITUICAO"]);
                vParam.Gerais.AccountKeyPIXPJ = System.Convert.ToString(vRow["PGACCOUNTKEYPJPIXINSTITUICAO"]);
            }


            //Riscoidade
            if (vRetornoBanco.Tables[1].Rows.Count > 0)
            {
                // Tables[1] holds the risk-by-age limits and is indexed with no check, so the
                // procedure has to return this second table even when it is empty. The list is
                // created only when rows exist; otherwise LimitesRiscoMaximo keeps whatever the
                // constructor gave it.
                vParam.LimitesRiscoMaximo = new List<ParametroRiscoMaximo>();
                foreach (DataRow vRowRiscoIdade in vRetornoBanco.Tables[1].Rows)
                {
                    // Each row pairs a maximum age with the largest operation value allowed for
                    // it. Rows are added in the order the procedure returns them, with no sorting
                    // or duplicate removal here.
                    vParam.LimitesRiscoMaximo.Add(new ParametroRiscoMaximo()
                    {
                        IdadeMaxima = Convert.ToInt32(vRowRiscoIdade["PRIDADEMAX"]),
                        ValorMaximoOperacao = Convert.ToDouble(vRowRiscoIdade["PRVLROPERMAX"]),
                    });
                }
            }

            // The object is returned even if neither table had rows.
            return vParam;
        }

        /// <summary>
        /// Atualizar os dados de TI de parametros
        /// </summary>
        /// <param name="pParametros"></param>
        public void AtualizarParametrosTI(Parametros pParametros)
        {
            // Rebuilds the ';'-separated string that ConsultarParametros splits. A null array
            // leaves it empty, the same result as an array of only blank entries.
            string vListaModalidades = string.Empty;
            if (pParametros.ContaCorrente.ListaExcecoesModalidade != null)
            {
                for (int i = 0; i < pParametros.ContaCorrente.ListaExcecoesModalidade.Length; i++)
                {
                    // Blank and whitespace-only entries are skipped. For example, ["101", "", " ",
                    // "205"] builds "101;205;", with the trailing separator left by the loop.
                    if (!string.IsNullOrWhiteSpace(pParametros.ContaCorrente.ListaExcecoesModalidade[i]))
                    {
                        vListaModalidades += pParametros.ContaCorrente.ListaExcecoesModalidade[i] + ";";
                    }
                }
                if (!string.IsNullOrWhiteSpace(vListaModalidades))
                {
                    // Cuts the last ';', turning "101;205;" into "101;205". When every entry was
                    // blank the string is still empty, so this is skipped and Substring never gets
                    // a length of -1.
                    vListaModalidades = vListaModalidades.Substring(0, vListaModalidades.Length - 1);
                }
            }

            // The array has no names, so each value reaches the procedure by position alone; a
            // field added, removed or moved here has to move the same way in the procedure's
            // parameter list. The certificate flag is sent as "S"/"N", the form
            // ConsultarParametros reads. Every group, ContaCorrente included, must be non-null, or
            // building the array throws NullReferenceException.
            object[] vParametros = new object[] {
                pParametros.WebServiceFuncao.URLWsAutorizador, pParametros.WebServiceFuncao.UsuarioWsAutorizador, pParametros.WebServiceFuncao.TokenWsAutorizador, pParametros.WebServiceFuncao.URLWsFormalizacaoCartao, pParametros.WebServiceFuncao.OperadorCertificadoWsAutorizador ? "S" : "N",
                pParametros.SaaSiape.URLSAAExercito, pParametros.SaaSiape.UsuarioSAAExercito, pParametros.SaaSiape.SenhaSAAExercito, pParametros.SaaSiape.URLSAASiape, pParametros.SaaSiape.UsuarioSAASiape, pParametros.SaaSiape.SenhaSAASiape,
                pParametros.Bpo.NomeBancoBPO, pParametros.Bpo.URLBPO, pParametros.Bpo.UsuarioBPO, pParametros.Bpo.SenhaBPO, pParametros.Bpo.URLDigitalBPO,
                pParametros.KapMug.URLKapMug, pParametros.KapMug.UsuarioKapMug, pParametros.KapMug.SenhaKapMug,
                pParametros.Credilink.URLCrediLink, pParametros.Credilink.UsuarioCrediLink, pParametros.Credilink.SenhaCrediLink, pParametros.Credilink.SiglaCrediLink,
                pParametros.NaoPerturbe.DiretorioArquivoNaoPerturbeCaptura, pParametros.NaoPerturbe.DiretorioArquivoNaoPerturbeExtracao,
                pParametros.Gerais.NomeBucketAWS, pParametros.Gerais.DiretorioBCP,
                pParametros.Fgts.UrlFGTS, pParametros.Fgts.FGTSClientID, pParametros.Fgts.FGTSClientSecret, pParametros.Fgts.FGTSUser, pParametros.Fgts.FGTSSenha,
                pParametros.ContaCorrente.UrlAPIBancoMaxima, pParametros.ContaCorrente.UrlAPIContaCorrente, pParametros.ContaCorrente.UrlAPICliente, pParametros.ContaCorrente.UrlAPIPagamento, pParametros.ContaCorrente.UsuarioToken, pParametros.ContaCorrente.SenhaToken, pParametros.ContaCorrente.Coligada, pParametros.ContaCorrente.AgenciaDebito, pParametros.ContaCorrente.ContaDebito, pParametros.ContaCorrente.CodigoHistoricoDebito, pParametros.ContaCorrente.CodigoHistoricoCredito, pParametros.ContaCorrente.CodigoUsuarioTransferencia, pParametros.ContaCorrente.OrigemTransferencia, pParametros.ContaCorrente.SistemaOrigemTransferencia, pParametros.ContaCorrente.CodigoGerente, pParametros.ContaCorrente.CodigoDeposito, pParametros.ContaCorrente.CodigoModalidade, vListaModalidades,
                pParametros.Vellevik.URLApiVellevik, pParametros.Vellevik.TokenVellevik,
                pParametros.Kdb.URLKDB, pParametros.Kdb.ClientIDKDB, pParametros.Kdb.UsuarioKDB, pParametros.Kdb.SenhaKDB, pParametros.Kdb.URLPWAKDB, pParametros.Kdb.ApiKeyPWAKDB,
                pParametros.Bigdata.URLBigData, pParametros.Bigdata.UsuarioBigData, pParametros.Bigdata.SenhaBigData, pParametros.Bigdata.TokenBigData,
                pParametros.D4Sign.URLD4Sign, pParametros.D4Sign.APIKEYD4Sign, pParametros.D4Sign.CryptKeyD4Sign, pParametros.D4Sign.IDCofreD4Sign,
                pParametros.QiTech.URLQiTech, pParametros.QiTech.ApiKeyQiTech,
                pParametros.QiSign.URLQiSign, pParametros.QiSign.ApiKeyQiSign, pParametros.QiSign.ApiKeyQiSign2,
                pParametros.Unico.URLUnicoAccessToken, pParametros.Unico.URLUnicoApi, pParametros.Unico.URLJWTApi, pParametros.Unico.ApiKeyUnico, pParametros.Unico.TemplateUnico, pParametros.Unico.URLUnicoApiFlow,
                pParametros.HivePlace.URLHivePlace, pParametros.HivePlace.HivePlaceBasicToken, pParametros.HivePlace.HivePlaceTemplate,
                pParametros.J17.URLJ17, pParametros.J17.J17Usuario, pParametros.J17.J17Senha, pParametros.J17.J17ApiKey,
                pParametros.Cabure.UrlCabure, pParametros.Cabure.CabureUsuario, pParametros.Cabure.CabureClientID,
                pParametros.PartnerOne.URLPartnerOne, pParametros.PartnerOne.PartnerOneUsuario, pParametros.PartnerOne.PartnerOneSenha, pParametros.PartnerOne.PartnerOneGrantType,
                pParametros.Peak.UrlPeak, pParametros.Peak.UrlAuthPeak, pParametros.Peak.PeakClientId, pParametros.Peak.PeakClientSecret, pParametros.Peak.PeakClientAuth,
                pParametros.PlayCap.UrlPlayCap,
                pParametros.Safeweb.URLSafeweb, pParametros.Safeweb.APIKEYSafeweb };

            // The helper's return value is not checked, so this method reports nothing back to the
            // caller.
            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_ATUALIZAR, ref vParametros);
        }

        /// <summary>
        /// Atualiza os limites de risco por idade
        /// </summary>
        /// <param name="pParametros"></param>
        public void AtualizarParametrosGerais(List<ParametroRiscoMaximo> pParametros)
        {
            // Deletes every stored risk limit before any insert, so the table ends up matching
            // pParametros exactly. Calling twice with the same list leaves the same rows.
            object[] vParametros = new object[] { };
            vParametros = new object[] { };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_RISCOIDADE_EXCLUIR, ref vParametros);

            // With a null or empty list only the delete runs, leaving no risk limits stored.
            if (pParametros != null)
            {
                foreach (ParametroRiscoMaximo vItem in pParametros)
                {
                    // A new array is built for each item because the array goes to the helper by
                    // ref, which keeps one call's arguments apart from the next.
                    vParametros = new object[]
                    {
                        vItem.IdadeMaxima,
                        vItem.ValorMaximoOperacao
                    };

                    // Each item is inserted with its own call, so a list of n limits costs n + 1
                    // procedure calls including the delete.
                    AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_RISCOIDADE_INCLUIR, ref vParametros);
                }
            }
        }

        /// <summary>
        /// Atualiza lista de parâmetros de log
        /// </summary>
        /// <param name="pParametrosLog"></param>
        public void AtualizarParametrosLog(List<Tuple<string, int>> pParametrosLog)
        {
            var vParams = new object[] { };
            // As with the risk limits, every stored level is cleared before anything is inserted,
            // so the stored set ends up equal to the list passed in.
            AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_LOG_EXCLUIR, ref vParams);
            // As in AtualizarParametrosGerais, a null list clears every level and returns.
            if (pParametrosLog == null) return;
            foreach (var vItem in pParametrosLog)
            {
                // The tuple order is reversed here: Item2, the level, is sent first and Item1, the
                // API name, second. For example, ("X", 3) is sent as {3, "X"}, and
                // ConsultarParametrosLog reads it back as ("X", 3).
                vParams = new object[]
                {
                    vItem.Item2,
                    vItem.Item1,
                };
                AcessoTabelasJD.ExecutarRequisicao(PROC_PARAMETROS_LOG_INCLUIR, ref vParams);
            }
        }

        /// <summary>
        /// Consulta a lista de parâmetros de log
        /// </summary>
        /// <returns></returns>
        public List<Tuple<string, int>> ConsultarParametrosLog()
        {
            object[] lParametros = new object[] { };
            DataSet vDataSetLog = AcessoTabelasJD.ObterRegistros(PROC_PARAMETROS_LOG_CONSULTAR, ref lParametros);

            // Returns null when the helper gives no DataSet or no Tables. An existing but empty
            // table gives an empty list, so callers can see two different kinds of "nothing".
            if (vDataSetLog == null || vDataSetLog.Tables == null)
            {
                return null;
            }

            List<Tuple<string, int>> lRetorno = new List<Tuple<string, int>>();
            // Only the first table is read, one tuple per row, in the order returned.
            foreach (DataRow vItem in vDataSetLog.Tables[0].Rows)
            {
                // A NULL API column becomes "" through DBNull's ToString, while a NULL NIVEL makes
                // Convert.ToInt32 throw.
                lRetorno.Add(new Tuple<string, int>(
                    vItem["API"].ToString(),
                    Convert.ToInt32(vItem["NIVEL"])
                    ));
            }
            return lRetorno;
        }
    }
}
