/*
 * Exercises business objects against the database for API and webhook logs, Do-Not-Disturb query
 * logs, system and routine parameters, the restrictive list, the dashboard and professions. Each
 * test writes rows tagged with a key from Chaves, such as a proposal number, end point or promoter
 * code, so its reads can expect exactly its own rows. Reads go back through the same business
 * object or through raw SQL with BoUtil.ObterRegistros or BancoTeste. Linha is the shared check
 * that a result holds one row in its first table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using NLog;
using NLog.Config;
using NLog.Targets;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class LogsParametrosTests
    {
        /// <summary>
        /// Returns the only row of the first table. Assert.Single fails the test when the table is
        /// empty or has more than one row, so each caller also checks that its key matched once.
        /// </summary>
        private static DataRow Linha(DataSet ds) => Assert.Single(ds.Tables[0].Rows.Cast<DataRow>());

        [Fact]
        public void LogDaApiEDaApiExternaComResposta()
        {
            var bo = new BoLogAPI();
            int proposta = Chaves.Numero();
            string endPoint = "/teste/api/" + Chaves.Sufixo;

            bo.IncluirLogAPI(proposta, MetodosAPI.Post, "teste", "<xml/>");
            // Reads LOG_API directly by proposal number, the key that makes this row the only
            // match.
            var log = Linha(new BoUtil().ObterRegistros("LOG_API", "SELECT LAXML, LAMETODO FROM LOG_API WHERE LANRPROP = " + proposta));
            // LAMETODO holds the enum's numeric value, which is why MetodosAPI.Post is cast to int
            // for the comparison.
            Assert.Equal(("<xml/>", (int)MetodosAPI.Post), (Convert.ToString(log["LAXML"]), Convert.ToInt32(log["LAMETODO"])));

            // IncluirLogResponse uses the id returned for the request to attach the status and
            // body to it.
            int id = bo.IncluirLogRequest(proposta, endPoint, "POST", "teste", "{\"pedido\":1}");
            bo.IncluirLogResponse(id, 201, "{\"ok\":true}");
            // One row carries both sides, RQ columns from the request and RS columns from the
            // response. It is found by today's date range, the unique end point and the proposal.
            var linha = Linha(bo.ConsultarLogApiExterna(DateTime.Today, DateTime.Today, endPoint, proposta));
            Assert.Equal(id, Convert.ToInt32(linha["RQIDREQ"]));
            Assert.Equal("{\"pedido\":1}", linha["RQBODY"]);
            Assert.Equal(201, Convert.ToInt32(linha["RSSTATUS"]));
            Assert.Equal("{\"ok\":true}", linha["RSBODY"]);
        }

        [Fact]
        public void GerarIDRequestDaUmIdNovoQueOAlvoNLogPreenche()
        {
            var bo = new BoLogAPI();
            // Only ordering is checked: a later call must return a larger id.
            int id1 = bo.GerarIDRequest(), id2 = bo.GerarIDRequest();
            Assert.True(id2 > id1);

            string endPoint = "/teste/nlog/" + Chaves.Sufixo;
            DatabaseTarget alvo = bo.RetornaConfiguracoesDatabase("teste");
            // Each event property is bound to a parameter named p plus its name, for example
            // IdRequisicao to pIdRequisicao, through an event-properties layout. pBody takes the
            // rendered message.
            foreach (var nome in new[] { "IdRequisicao", "NumeroProposta", "EndPoint", "Method", "LoginUsuario" })
                alvo.Parameters.Add(new DatabaseParameterInfo("p" + nome, "${event-properties:item=" + nome + "}"));
            alvo.Parameters.Add(new DatabaseParameterInfo("pBody", "${message}"));
            var configuracao = new LoggingConfiguration();
            configuracao.AddRuleForAllLevels(alvo);
            // A separate LogFactory keeps this configuration out of the global LogManager. Flush
            // makes the database write happen before the query below.
            using (var fabrica = new LogFactory(configuracao))
            {
                var evento = new LogEventInfo(LogLevel.Info, "teste", "corpo " + id2);
                evento.Properties["IdRequisicao"] = id2;
                evento.Properties["NumeroProposta"] = 0;
                evento.Properties["EndPoint"] = endPoint;
                evento.Properties["Method"] = "GET";
                evento.Properties["LoginUsuario"] = "teste";
                fabrica.GetLogger("teste").Log(evento);
                fabrica.Flush();
            }

            // The row logged just now is expected even with DateTime.MinValue for both dates, so
            // those dates do not narrow this search. Proposal 0 matches the NumeroProposta set on
            // the event.
            var linha = Linha(bo.ConsultarLogApiExterna(DateTime.MinValue, DateTime.MinValue, endPoint, 0));
            Assert.Equal(id2, Convert.ToInt32(linha["RQIDREQ"]));
            Assert.Equal("corpo " + id2, linha["RQBODY"]);
        }

        [Fact]
        public void WebHookAchadoPorPropostaEPorIdDepoisDeTrocarAProposta()
        {
            var bo = new BoLogAPI();
            int proposta = Chaves.Numero();
            // The webhook is logged first with proposal 0. The returned id is the only link used
            // afterwards to set the real proposal.
            int id = bo.IncluirLogWebHook(0, "/teste/webhook", "evento " + proposta);

            bo.LogWebHookAlterarNroProposta(id, proposta);

            // Both lookups see the change. By proposal, the row's LWIDREQ equals the id; by id,
            // the object's NumeroProposta and Body come back from the database.
            Assert.Equal(id, Convert.ToInt32(Linha(bo.ConsultarLogWebHookProposta(proposta))["LWIDREQ"]));
            var log = bo.ConsultarLogWebHookIDRequisicao(id);
            Assert.Equal(proposta, log.NumeroProposta);
            Assert.Equal("evento " + proposta, log.Body);
        }

        [Fact]
        public void LogNaoPerturbeNoRelatorioDaPromotora()
        {
            var bo = new BoLogNaoPerturbe();
            int promotora = Chaves.Numero();
            // Two queries for one promoter, from the origins CONSIGWEB and APIPROPOSTA.
            bo.IncluirLogConsultaNaoPerturbe("999990001", "TP", "11", "12345678909", "CONSIGWEB", "teste", promotora);
            bo.IncluirLogConsultaNaoPerturbe("999990002", "TC", "21", "12345678909", "APIPROPOSTA", "teste", promotora);

            // The star origin returns both rows, while naming APIPROPOSTA leaves only the second
            // phone number.
            Assert.Equal(2, bo.ConsultarRelatorioDeConsultas(promotora, DateTime.Today, DateTime.Today, "*").Tables[0].Rows.Count);
            Assert.Equal("999990002", Linha(bo.ConsultarRelatorioDeConsultas(promotora, DateTime.Today, DateTime.Today, "APIPROPOSTA"))["LNTELEFONE"]);
        }

        [Fact]
        public void ParametrosGravadosELidosInteiros()
        {
            var bo = new BoParametros();
            // Every section that ConsultarParametros fills, each text given a value of its own.
            var p = new Parametros();
            // Reflection sets every string property of each named section to its property name
            // plus the suffix, so a value swapped between two fields would fail the comparison
            // below.
            foreach (var secao in "WebServiceFuncao SaaSiape Bpo KapMug Credilink NaoPerturbe Fgts ContaCorrente Vellevik Kdb Bigdata D4Sign QiTech QiSign Unico HivePlace J17 Cabure PartnerOne Peak PlayCap Safeweb".Split(' ').Select(typeof(Parametros).GetProperty))
            {
                secao.SetValue(p, Activator.CreateInstance(secao.PropertyType));
                foreach (var campo in secao.PropertyType.GetProperties().Where(c => c.PropertyType == typeof(string)))
                    campo.SetValue(secao.GetValue(p), campo.Name + Chaves.Sufixo);
            }
            // Gerais is not in the list above, so its two texts are filled by hand.
            p.Gerais = new ParametrosGerais { NomeBucketAWS = "bucket" + Chaves.Sufixo, DiretorioBCP = "/bcp" + Chaves.Sufixo };
            // The empty middle entry is dropped on the way back: 12, empty, 34 is read as 12, 34.
            p.ContaCorrente.ListaExcecoesModalidade = new[] { "12", "", "34" };
            p.WebServiceFuncao.OperadorCertificadoWsAutorizador = true;
            // Texts that ConsultarParametros does not read.
            var naoLidos = new[] { "PartnerOneApiKey", "URLUnicoAccessTokenFlow", "URLJWTApiFlow", "ApiKeyUnicoFlow", "CompanyBranchId", "URLKMargem" };

            bo.AtualizarParametrosTI(p);
            var lido = bo.ConsultarParametros();
            // Compares every non-null class-typed section that was saved with the same section
            // read back, string fields only and without naoLidos. The static Equals treats two
            // nulls as equal, and the message names the failing section and field.
            foreach (var secao in typeof(Parametros).GetProperties().Where(s => s.GetValue(p) != null && s.PropertyType.IsClass))
                foreach (var campo in secao.PropertyType.GetProperties().Where(c => c.PropertyType == typeof(string) && !naoLidos.Contains(c.Name)))
                    Assert.True(Equals(campo.GetValue(secao.GetValue(p)), campo.GetValue(secao.GetValue(lido))), secao.Name + "." + campo.Name);
            Assert.Equal(new[] { "12", "34" }, lido.ContaCorrente.ListaExcecoesModalidade);
            Assert.True(lido.WebServiceFuncao.OperadorCertificadoWsAutorizador);

            // Gives an age from 0 to 99 when Numero is not negative; for example, 123457 gives 57.
            int idade = Chaves.Numero() % 100;
            bo.AtualizarParametrosGerais(new List<ParametroRiscoMaximo> { new ParametroRiscoMaximo { IdadeMaxima = idade, ValorMaximoOperacao = 1500.5 }, new ParametroRiscoMaximo { IdadeMaxima = 80, ValorMaximoOperacao = 700 } });
            var limites = bo.ConsultarParametrosGerais().LimitesRiscoMaximo;
            // The limits come back in the order given, (idade, 1500.5) then (80, 700.0), whether
            // idade is above or below 80, so the order does not follow age. The value 700 reads
            // back as the double 700.0.
            Assert.Equal(new[] { (idade, 1500.5), (80, 700.0) }, limites.Select(l => (l.IdadeMaxima, l.ValorMaximoOperacao)));

            var niveis = new List<Tuple<string, int>> { Tuple.Create("api" + Chaves.Sufixo, 2), Tuple.Create("webhook" + Chaves.Sufixo, 4) };
            // Log levels are pairs of name and number, and they must read back equal and in the
            // same order.
            bo.AtualizarParametrosLog(niveis);
            Assert.Equal(niveis, bo.ConsultarParametrosLog());
            // Saving null clears the list, and the read then returns an empty list rather than
            // null, because Assert.Empty fails on null.
            bo.AtualizarParametrosLog(null);
            Assert.Empty(bo.ConsultarParametrosLog());
        }

        [Fact]
        public void ParametrosDaRotinaAtualizadosEListados()
        {
            var bo = new BoParametrosRotina();
            string rotina = "ROTINA" + Chaves.Sufixo;
            bo.AtualizarParametroRotina(rotina, "URL", "http://a");
            bo.AtualizarParametroRotina(rotina, "LOTE", "10");
            bo.AtualizarParametroRotina(rotina, "URL", "http://b");

            var lista = bo.ConsultarParametrosRotina(rotina);
            Assert.Equal(new[] { "URL=http://b", "LOTE=10" }, lista.Select(x => x.NomeParametro + "=" + x.Conteudo));
            Assert.Equal(2, bo.ListarParametrosRotina(rotina).Count);
        }

        [Fact]
        public void ListaRestritivaRespondeParaDocumentoListadoENaoListado()
        {
            var bo = new BoListaRestritiva();
            // D11 pads with zeros to eleven digits; for example, 4521 becomes 00000004521.
            string documento = Chaves.Numero().ToString("D11"), outro = Chaves.Numero().ToString("D11");

            // The first entry for the document reads back as Ativo, with its reason and sequence
            // 1.
            bo.IncluirListaRestritiva(documento, TipoSituacao.Ativo, "I", "teste", "fraude");
            var item = bo.ConsultaCpfCnpj(documento);
            Assert.Equal((TipoSituacao.Ativo, "fraude", 1), (item.Situacao, item.Motivo, item.NrSeq));

            // A second entry marked Inativo becomes the state that ConsultaCpfCnpj reports. A
            // document never listed gives null.
            bo.IncluirListaRestritiva(documento, TipoSituacao.Inativo, "E", "teste", "liberado");
            Assert.Equal(TipoSituacao.Inativo, bo.ConsultaCpfCnpj(documento).Situacao);
            Assert.Null(bo.ConsultaCpfCnpj(outro));
        }

        [Fact]
        public void DashboardContaAsPropostasDoMes()
        {
            // Four proposals on a day of a month no other test uses: one approved, one cancelled, one without a workflow
            // step and one under way.
            var data = Chaves.DataUnica();
            foreach (var (valor, situacao) in new[] { (100, "APR"), (25, "CAN"), (15, "AND") })
            {
                // The number returned by the insert is used as the proposal number of its workflow
                // row, at sequence 1.
                int numero = BancoTeste.Executar("INSERT IGNORE INTO PROPOSTA (PRVLRFIN, PRDTCAD) VALUES (@p0, @p1)", valor, data);
                BancoTeste.Executar("INSERT IGNORE INTO PROPOSTA_ESTEIRA (PENRPROP, PENRSEQ, PESITPROP) VALUES (@p0, 1, @p1)", numero, situacao);
            }
            BancoTeste.Executar("INSERT IGNORE INTO PROPOSTA (PRVLRFIN, PRDTCAD) VALUES (60, @p0)", data);

            var painel = new BoDashboard().ObterDashBoard("teste", data);
            // Each line is status, count and value. AND counts as Em Andamento, APR as Aprovadas,
            // CAN as Canceladas, and the proposal without a step as Cadastradas; Total is 4
            // proposals and 15+100+60+25 = 200.
            Assert.Equal(new[] { "Em Andamento 1 15", "Aprovadas 1 100", "Cadastradas 1 60", "Canceladas 1 25", "Total 4 200" },
                painel.PropostasCadastradas.Select(x => $"{x.SituacaoProposta} {x.Quantidade} {x.Valor}"));
            // Every status gets 25 although the values differ, so the percentage is 1 of 4
            // proposals, not a share of value. This list has no Total line.
            Assert.Equal(new[] { "Em Andamento 1 25", "Aprovadas 1 25", "Cadastradas 1 25", "Canceladas 1 25" },
                painel.PropostasCadastradas2.Select(x => $"{x.SituacaoProposta} {x.Quantidade} {x.Percentual}"));
        }

        [Fact]
        public void ProfissaoIncluidaPeloClienteEListada()
        {
            string descricao = "PROFISSAO " + Chaves.Sufixo;
            // Only the constructor runs here; the profession is passed by its description, with
            // Autonomo as the occupation nature.
            var cliente = new Cliente(0, "", DateTime.Today, "", DateTime.Today, "", "", "", "", default, default, default, "", false,
                "", "", NaturezaOcupacao.Autonomo, "", DateTime.Today, 0, "Outros", descricao, "", 0, 0, "", default, "",
                "", "", "", "", "", "", "", "", "", "", "", "", default, "", "", "", "", default, "", "", "", "", "",
                "", "", DateTime.Today, 0, "", "", default, null, null, "teste");
            // Both checks below use the code the constructor left in DadosEmpresa: the profession
            // list for Autonomo and a direct read of PROFISSAO.
            int codigo = cliente.DadosCliente.DadosEmpresa.CodigoProfissao;

            var util = new BoUtil();
            Assert.Contains(util.ObterListaDeProfissao(NaturezaOcupacao.Autonomo), x => x.CodigoProfissao == codigo && x.DescricaoProfissao == descricao);
            Assert.Equal(descricao, Linha(util.ObterRegistros("PROFISSAO", "SELECT PFDESCRICAO FROM PROFISSAO WHERE PFCODPROF = " + codigo))["PFDESCRICAO"]);
        }
    }
}
