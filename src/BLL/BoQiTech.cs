/*
 * Business-layer front for FGTS balance queries, the error map and rebate tables. Almost every
 * method hands its arguments to a new DispatcherQiTech, built with the environment name this
 * instance holds, and returns the result unchanged. ConsultarMargemUsuario_ListaPaginada is the
 * only method that reshapes fetched data: it turns stored QiTechConsultaMargem rows into
 * ConsultaFGTS rows by deriving the status, a readable error and a total balance from the stored
 * JSON response. For that it uses the static RetornaErroHumano and a shared ParametrosGerais
 * loader. AtualizarRebate is the only method that groups several writes, running them inside a
 * DispatcherTransacionalJD transaction.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoQiTech
    {
        /// <summary>
        /// Environment name passed to every DispatcherQiTech this class creates; the parameterless
        /// constructor leaves it as string.Empty.
        /// </summary>
        private string nomeAmbiente = string.Empty;

        public BoQiTech()
        { }

        public BoQiTech(string pNomeAmbiente)
        {
            this.nomeAmbiente = pNomeAmbiente;
        }

        /// <summary>
        /// Records a new query without a response and returns the dispatcher's Int32 unchanged; the
        /// ComResposta variant below also stores the JSON and status in the same call.
        /// </summary>
        public Int32 IncluirConsultaMargem(string pLoginUsuario, string pCPF, string pOrigem, string pBalanceKey, Int32 pCodigoPromotora, Int32 pIDMapaErro)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.IncluirConsultaMargem(pLoginUsuario, pCPF, pOrigem, pBalanceKey, pCodigoPromotora, pIDMapaErro);
        }

        public Int32 IncluirConsultaMargemComResposta(string pLoginUsuario, string pCPF, string pOrigem, string pBalanceKey, Int32 pCodigoPromotora, Int32 pIDMapaErro, string pJSON, TiposConsig.StatusConsultaMargemQiTech pStatusConsulta)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.IncluirConsultaMargemComResposta(pLoginUsuario, pCPF, pOrigem, pBalanceKey, pCodigoPromotora, pIDMapaErro, pJSON, pStatusConsulta);
        }

        /// <summary>
        /// Targets the record by balance key, while the methods below that take pID target it by
        /// numeric ID.
        /// </summary>
        public void AtualizarConsultaMargem(string pBalanceKey, string pJSON, TiposConsig.StatusConsultaMargemQiTech pStatusConsulta)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            ds.AtualizarConsultaMargem(pBalanceKey, pJSON, pStatusConsulta);
        }

        public void AtualizarConsultaMargemID(int pID, string pJSON)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            ds.AtualizarConsultaMargemID(pID, pJSON);
        }

        public void AtualizarStatusConsultaMargem(int pID, TiposConsig.StatusConsultaMargemQiTech pStatusConsulta)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            ds.AtualizarStatusConsultaMargem(pID, pStatusConsulta);
        }

        public void AtualizarConsultaMargemIDMapaErro(Int32 pID, Int32 pIDMapaErro)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            ds.AtualizarConsultaMargemIDMapaErro(pID, pIDMapaErro);
        }

        public void AtualizarConsultaMargemProposta(Int32 pIDConsulta, Int32 pNrProp)
        {
            new DispatcherQiTech(nomeAmbiente).AtualizarConsultaMargemProposta(pIDConsulta, pNrProp);
        }

        /// <summary>
        /// Returns one record for a balance key, whereas the CPF variant below returns a list
        /// filtered by CPF and origin.
        /// </summary>
        public QiTechConsultaMargem QiTechConsultarMargem(string pBalanceKey)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.QiTechConsultarMargem(pBalanceKey);
        }

        public List<QiTechConsultaMargem> QiTechConsultarMargemCPF(string pCPF, string pOrigem)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.QiTechConsultarMargemCPF(pCPF, pOrigem);
        }

        /// <summary>
        /// Static, so one loader is shared by every BoQiTech whatever its environment name. Its
        /// factory reads general parameters through ConsultaParametrosRotina with a fixed routine
        /// name, and the paginated listing reads the result through Value.
        /// </summary>
        private static DispatcherUtil.InicializacaoPorDemanda<ParametrosGerais> parametrosGerais =
            new DispatcherUtil.InicializacaoPorDemanda<ParametrosGerais>(() =>
            {
                return DispatcherUtil.ConsultaParametrosRotina<ParametrosGerais>("PRCONSIGPARAMETROSGERAIS");
            });

        /// <summary>
        /// Fetches one page, with pStartRow and pMaxRows passed straight to the dispatcher, and
        /// maps each row to exactly one ConsultaFGTS in the same order, so the page size is kept.
        /// Status and Erro are derived from the stored JSON instead of copied as stored. SaldoTotal
        /// is filled only for successful FGTS or FGTS_J17 rows that have periods.
        /// </summary>
        public List<ConsultaFGTS> ConsultarMargemUsuario_ListaPaginada(string pUsuario, DateTime pDataConsulta, TiposConsig.StatusConsultaMargemQiTech pStatusConsulta, string pCPF, Int32 pStartRow, Int32 pMaxRows)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            List<QiTechConsultaMargem> lstQiTech = ds.ConsultarMargemUsuario_ListaPaginada(pUsuario, pDataConsulta, pStatusConsulta, pCPF, pStartRow, pMaxRows);
            List<ConsultaFGTS> lstRetorno = new List<ConsultaFGTS>();
            // Read once before the loop, so QtdPeriodoFGTS is the same for every row and the
            // parameters are loaded even when the page is empty.
            var _parametrosGerais = parametrosGerais.Value;

            foreach (var c in lstQiTech)
            {
                ConsultaFGTS con = new ConsultaFGTS();
                con.ID = c.ID;
                con.Chave = c.Balance_Key;
                con.CPF = c.CPF;
                con.Login = c.Login;
                con.NomePromotora = c.NomePromotora;
                con.NumeroProposta = c.NumeroProposta;
                con.Requisicao = c.DataRequisicao;
                con.Resposta = c.DataResposta;
                con.Status = c.StatusConsulta;
                con.OrigemConsulta = c.Origem;

                // With no response text, the row shows Aguardando whatever status was stored, and
                // neither Erro nor SaldoTotal is set.
                if (String.IsNullOrWhiteSpace(c.JSONResposta))
                {
                    con.Status = TiposConsig.StatusConsultaMargemQiTech.Aguardando;
                }
                else
                {
                    // Any stored status other than Sucesso gets a readable error; for origins
                    // other than FGTS and FGTS_J17, the status is kept and Erro stays unset.
                    if (con.Status != TiposConsig.StatusConsultaMargemQiTech.Sucesso)
                    {
                        if (c.Origem == "FGTS")
                        {
                            // FGTS rows use the already parsed Resposta object and pass its error
                            // code and description to RetornaErroHumano.
                            con.Erro = RetornaErroHumano(c.Origem, c.Resposta.data.error_enumerator, c.Resposta.data.error_description);
                        }
                        else if (c.Origem == "FGTS_J17")
                        {
                            // FGTS_J17 rows are read by deserializing the raw JSONResposta into
                            // the J17 error shape. For this origin RetornaErroHumano returns the
                            // third argument (data.error) and ignores Message.
                            var erroJ17 = JsonConvert.DeserializeObject<J17ResponseSaldoError>(c.JSONResposta);
                            con.Erro = RetornaErroHumano(c.Origem, erroJ17.Message, erroJ17.data.error);
                        }
                    }
                    else
                    {
                        if (c.Origem == "FGTS")
                        {
                            // A success without any period is downgraded to Erro, because there is
                            // nothing to sum.
                            if (c.Resposta.data.periods == null || c.Resposta.data.periods.Count <= 0)
                            {
                                con.Status = TiposConsig.StatusConsultaMargemQiTech.Erro;
                                con.Erro = "Retorno não possui período.";
                            }
                            else
                            {
                                if (c.Resposta != null && c.Resposta.data != null)
                                {
                                    // Sums amounts whose due date is strictly before today plus
                                    // QtdPeriodoFGTS years. With QtdPeriodoFGTS = 2, a period due
                                    // one year ahead is counted and one due exactly two years
                                    // ahead is not. Convert.ToDateTime parses each date with the
                                    // current culture.
                                    con.SaldoTotal = c.Resposta.data.periods
                                                   .Where(x => Convert.ToDateTime(x.due_date) < DateTime.Now.Date.AddYears(_parametrosGerais.QtdPeriodoFGTS))
                                                   .Sum(p => p.amount);
                                }
                            }
                        }
                        else if (c.Origem == "FGTS_J17")
                        {
                            // Same rule as the FGTS branch, applied to the J17 success shape
                            // deserialized from the raw JSON, with dataVencimento as the due date
                            // and valorAntecipar as the amount.
                            var j17Resposta = JsonConvert.DeserializeObject<J17ResponseConsultaSaldo>(c.JSONResposta);
                            if (j17Resposta.data.periodos == null || j17Resposta.data.periodos.Count <= 0)
                            {
                                con.Status = TiposConsig.StatusConsultaMargemQiTech.Erro;
                                con.Erro = "Retorno não possui período.";
                            }
                            else
                            {
                                con.SaldoTotal = j17Resposta.data.periodos
                                                .Where(x => Convert.ToDateTime(x.dataVencimento) < DateTime.Now.Date.AddYears(_parametrosGerais.QtdPeriodoFGTS))
                                                .Sum(p => p.valorAntecipar);
                            }
                        }
                    }
                }
                // Every fetched row is added, including those turned into Aguardando or Erro.
                lstRetorno.Add(con);
            }
            return lstRetorno;
        }

        /// <summary>
        /// Takes the same filters as ConsultarMargemUsuario_ListaPaginada without pStartRow and
        /// pMaxRows and returns the dispatcher's count unchanged.
        /// </summary>
        public Int32 ConsultarMargemUsuario_QtdeListaPaginada(string pUsuario, DateTime pDataConsulta, TiposConsig.StatusConsultaMargemQiTech pStatusConsulta, string pCPF)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.ConsultarMargemUsuario_QtdeListaPaginada(pUsuario, pDataConsulta, pStatusConsulta, pCPF);
        }

        public QiTechMapaErrosCache QiTechConsultarMapaErros()
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.QiTechConsultarMapaErros();
        }

        /// <summary>
        /// pCacheDias (string) and pCacheMinutos (double) are forwarded as given; neither is
        /// validated here.
        /// </summary>
        public void QiTechAtualizarMapaErros(int pID, string pErro, string pDescricao, bool pHabilitaCache, string pCacheDias, double pCacheMinutos)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            ds.QiTechAtualizarMapaErros(pID, pErro, pDescricao, pHabilitaCache, pCacheDias, pCacheMinutos);
        }

        /// <summary>
        /// Maps a provider error code to a Portuguese message by exact, case-sensitive comparison.
        /// For FGTS, each listed code returns its fixed text, and any other code, null included,
        /// returns the prefix plus the description. For example, code "x" with description "y"
        /// gives "Erro consulta Saldo: y". For FGTS_J17 the description is returned as given and
        /// the code is not read. Any other origin, null included, returns an empty string.
        /// </summary>
        public static string RetornaErroHumano(string pOrigemConsulta, string pErrorEnumerator, string pErrorDescription)
        {
            if (pOrigemConsulta == "FGTS")
            {
                if (pErrorEnumerator == "unauthorized_institution")
                {
                    return "Instituição não autorizada!";
                }
                else if (pErrorEnumerator == "inexistent_anniversary_membership")
                {
                    return "Trabalhador não possui adesão ao saque aniversário vigente na data corrente!";
                }
                else if (pErrorEnumerator == "on_locked_date_range")
                {
                    return "Operação não permitida na data atual!";
                }
                else if (pErrorEnumerator == "insufficient_balance")
                {
                    return "Trabalhador não possui saldo disponível para Operação Fiduciária!";
                }
                else if (pErrorEnumerator == "processing_pending_changes")
                {
                    return "Operação não permitida por pendência no processo de pagamento de saque-aniversário!";
                }
                else if (pErrorEnumerator == "invalid_given_period")
                {
                    return "Uma ou mais datas de previsão do saque informadas não conferem com as previstas no sistema!";
                }
                else if (pErrorEnumerator == "anniversary_membership_egress")
                {
                    return "Trabalhador com solicitação de retorno para saque rescisão. Isso precisa ser cancelado pelo mesmo para possibilitar a solicitação de garantia!";
                }
                else if (pErrorEnumerator == "protocol_removed")
                {
                    return "Protocolo removido na CEF!";
                }
                else if (pErrorEnumerator == "protocol_rejected")
                {
                    return "Protocolo recusado pela CEF!";
                }
                else if (pErrorEnumerator == "protocol_in_process")
                {
                    return "Protocolo está em processamento na CEF!";
                }
                else if (pErrorEnumerator == "timeout")
                {
                    return "A CEF retornou erro de timeout!";
                }
                else if (pErrorEnumerator == "unexpected_error")
                {
                    return "A CEF retornou erro inesperado!";
                }
                else if (pErrorEnumerator == "period_rejected")
                {
                    return "Período da reserva recusado pela CEF!";
                }
                else if (pErrorEnumerator == "deletion_request")
                {
                    return "A solicitação de desaverbação foi realizada antes da conclusão da reserva!";
                }
                else if (pErrorEnumerator == "rate_limit_exceeded")
                {
                    return "Número máximo de requisições por segundo na CEF foi excedido!";
                }
                else if (pErrorEnumerator == "misformatted_error")
                {
                    return "A CEF retornou um erro mal formatado!";
                }
                else if (pErrorEnumerator == "unlisted_error")
                {
                    return "A CEF retornou um erro que não está listado!";
                }
                else
                {
                    return "Erro consulta Saldo: " + pErrorDescription;
                }
            }
            else if (pOrigemConsulta == "FGTS_J17")
            {
                return pErrorDescription;
            }

            return "";
        }

        #region Rebate
        /// <summary>
        /// The defaults are forwarded unchanged, so a call with no arguments sends Nenhum, 0 and an
        /// empty name to the dispatcher.
        /// </summary>
        public List<QiTechRebate> QiTechListaRebates(TiposConsig.QiTechRebateStatus pStatus = TiposConsig.QiTechRebateStatus.Nenhum, int pId = 0, string pNomeRebate = "")
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.QiTechListaRebates(pStatus, pId, pNomeRebate);
        }

        public QiTechRebate QiTechConsultarRebate(int pIDRebate)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.QiTechConsultarRebate(pIDRebate);
        }

        /// <summary>
        /// Saves a rebate name and its full detail list as one unit and returns the rebate id. A
        /// positive pIdRebate renames that rebate and replaces its details. Zero or negative
        /// creates a new rebate and writes the details under the id IncluirRebate returns. An empty
        /// list leaves the rebate with no details; a null list fails in the loop and is rolled back
        /// like any other error.
        /// </summary>
        public int AtualizarRebate(int pIdRebate, String pNomeRebate, string pUsuario, List<QiTechRebateDetalhes> pRebate)
        {
            DispatcherQiTech dsRebate = new DispatcherQiTech(nomeAmbiente);
            DispatcherTransacionalJD dsTransac = new DispatcherTransacionalJD(nomeAmbiente);
            // The QiTech dispatcher is registered before BeginTrans, and every write below goes
            // through it between BeginTrans and Commit.
            dsTransac.AddDispatcher(dsRebate);
            dsTransac.BeginTrans();
            try
            {
                int idRebate = pIdRebate;
                if (pIdRebate > 0)
                {
                    dsRebate.AtualizarNomeRebate(pIdRebate, pNomeRebate);
                    // The old details are deleted before the loop, so the new list replaces the
                    // stored details instead of adding to them.
                    dsRebate.ExcluirRebateDetalhes(pIdRebate, pUsuario);
                }
                else
                {
                    idRebate = dsRebate.IncluirRebate(pNomeRebate);
                }
                foreach (QiTechRebateDetalhes rbt in pRebate)
                {
                    dsRebate.AtualizarRebate(idRebate, rbt);
                }
                dsTransac.Commit();
                return idRebate;
            }
            catch (Exception ex)
            {
                // Any failure, including one from Commit, calls Rollback and then throws a plain
                // Exception whose message is the prefix plus the original message. The original
                // exception is not attached as the inner exception.
                dsTransac.Rollback();
                throw new Exception(String.Concat("Erro na atualização dos Rebates: ", ex.Message));
            }
        }

        public void AtualizarStatusRebate(int pIdRebate, TiposConsig.QiTechRebateStatus pStatus)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            ds.AtualizarStatusRebate(pIdRebate, pStatus);
        }

        /// <summary>
        /// Returns the dispatcher's bool unchanged; like the check below, it opens its own
        /// dispatcher outside any transaction.
        /// </summary>
        public bool ExisteRebateVinculadoATabFin(int pIdRebate)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.ExisteRebateVinculadoATabFin(pIdRebate);
        }

        public bool ExisteRebateVinculadoARegraDistribuicaoCessao(int pIdRebate)
        {
            DispatcherQiTech ds = new DispatcherQiTech(nomeAmbiente);
            return ds.ExisteRebateVinculadoARegraDistribuicaoCessao(pIdRebate);
        }
        #endregion
    }
}
