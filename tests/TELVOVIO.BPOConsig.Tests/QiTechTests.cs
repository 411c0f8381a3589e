/*
 * Exercises the QiTech business object against the database, covering rebates, margin checks, the
 * error map and error translation, and reading the JSON parameters. Each test first writes rows
 * through BoQiTech or BancoTeste.Executar, then reads them back to check them, sometimes through a
 * second BoQiTech built with the other constructor. Names and keys are built from Chaves values so
 * a test finds its own rows by filter. The FGTS list test depends on GravarParametrosGerais
 * storing the general parameters before the list is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using Status = TELVOVIO.BPOConsig.DML.TiposConsig.StatusConsultaMargemQiTech;

namespace TELVOVIO.BPOConsig.Tests
{
    public class QiTechTests
    {
        /// <summary>
        /// Pads the number to at least eleven digits with leading zeros, so 42 becomes
        /// "00000000042".
        /// </summary>
        private static string Cpf() => Chaves.Numero().ToString("D11");

        /// <summary>
        /// Builds a spread detail with a percentage amount paid to the bank, valid for proposals
        /// from 100 to pMaximo. Only the amount differs between tests, and passing 1e15 makes that
        /// detail fail to be written.
        /// </summary>
        private static QiTechRebateDetalhes Detalhe(double pValor, double pMaximo = 10000) => new QiTechRebateDetalhes
        {
            FeeType = TiposConsig.QiTechRebateFeeType.Spread,
            AmountType = TiposConsig.QiTechRebateAmountType.Percentage,
            Amount = pValor,
            Destinatario = TiposConsig.QiTechRebateDestination.Banco,
            ValorMinimoProposta = 100,
            ValorMaximoProposta = pMaximo
        };

        [Fact]
        public void RebateIncluiListaEAtualizaDetalhesNumaTransacao()
        {
            var bo = new BoQiTech();
            string nome = "Rebate " + Chaves.Sufixo + Chaves.Numero();

            // Passing 0 as the id makes AtualizarRebate include a new rebate and return its id;
            // later calls with that id update it instead.
            int id = bo.AtualizarRebate(0, nome, "teste", new List<QiTechRebateDetalhes> { Detalhe(1.5), Detalhe(2.5) });
            var rebate = bo.QiTechConsultarRebate(id);
            Assert.Equal(nome, rebate.NomeRebate);
            // The details read back in the order they were given.
            Assert.Equal(new[] { 1.5, 2.5 }, rebate.RegraDetalhes.Select(d => d.Amount));
            Assert.Equal(TiposConsig.QiTechRebateDestination.Banco, rebate.RegraDetalhes[0].Destinatario);

            // An update renames and replaces the details.
            Assert.Equal(id, bo.AtualizarRebate(id, nome + " B", "teste", new List<QiTechRebateDetalhes> { Detalhe(3) }));
            rebate = bo.QiTechConsultarRebate(id);
            Assert.Equal(nome + " B", rebate.NomeRebate);
            Assert.Equal(3, Assert.Single(rebate.RegraDetalhes).Amount);

            // A detail that fails rolls back the rename, the deletion and the details already written.
            var erro = Assert.Throws<Exception>(() => bo.AtualizarRebate(id, nome + " C", "teste",
                new List<QiTechRebateDetalhes> { Detalhe(4), Detalhe(1e15) }));
            // The failure reaches the caller as a plain Exception whose message starts with this
            // prefix.
            Assert.StartsWith("Erro na atualização dos Rebates: ", erro.Message);
            rebate = bo.QiTechConsultarRebate(id);
            // The name and the single detail of amount 3 are those from before the failed call, so
            // the rename, deletion and first detail were all undone.
            Assert.Equal(nome + " B", rebate.NomeRebate);
            Assert.Equal(3, Assert.Single(rebate.RegraDetalhes).Amount);

            // With only the name filter, the list holds just this rebate.
            Assert.Equal(id, Assert.Single(bo.QiTechListaRebates(pNomeRebate: nome)).IDRebate);
            bo.AtualizarStatusRebate(id, TiposConsig.QiTechRebateStatus.Desativado);
            // After deactivation, filtering by Ativo with id 0 and the name finds nothing.
            Assert.Empty(bo.QiTechListaRebates(TiposConsig.QiTechRebateStatus.Ativo, 0, nome));
            // Filtering by Desativado and the id returns the rebate with its new status.
            Assert.Equal(TiposConsig.QiTechRebateStatus.Desativado,
                Assert.Single(bo.QiTechListaRebates(TiposConsig.QiTechRebateStatus.Desativado, id)).Status);
        }

        [Fact]
        public void RebateVinculadoATabelaFinanceiraEARegraDeCessao()
        {
            var bo = new BoQiTech("BPOCONSIG");
            // A rebate can be included with an empty detail list; it reads back with no details
            // and no links.
            int id = bo.AtualizarRebate(0, "Rebate vinculo " + Chaves.Sufixo, "teste", new List<QiTechRebateDetalhes>());
            Assert.Empty(bo.QiTechConsultarRebate(id).RegraDetalhes);
            Assert.False(bo.ExisteRebateVinculadoATabFin(id));
            Assert.False(bo.ExisteRebateVinculadoARegraDistribuicaoCessao(id));

            // Points a financial table row at the rebate through TFIDREB; the table code is "W10"
            // plus a number.
            BancoTeste.Executar("INSERT INTO TABELAFINANC (TFCATEG, TFCODPROM, TFCODEMPR, TFCODTAB, TFPRAZO, TFIDREB, TFDTCAD, TFDTALT) " +
                "VALUES (0, 0, 0, @p0, 12, @p1, NOW(), NOW())", "W10" + Chaves.Numero(), id);
            // Includes a cession distribution whose single detail carries the rebate id, which
            // creates the second link.
            new BoDistribuicaoCessao().AtualizarDistribuicaoCessao(0, "Distrib rebate " + Chaves.Sufixo, "teste",
                new List<DistribuicaoCessaoDetalhes> { new DistribuicaoCessaoDetalhes { DiasRecorrencia = 30, NumeroCessao = "C1", IDRebate = id } });

            Assert.True(bo.ExisteRebateVinculadoATabFin(id));
            Assert.True(bo.ExisteRebateVinculadoARegraDistribuicaoCessao(id));
        }

        [Fact]
        public void ConsultaMargemIncluiAtualizaEConsulta()
        {
            var bo = new BoQiTech("BPOCONSIG");
            string cpf = Cpf(), chave = "K" + Chaves.Sufixo + Chaves.Numero();

            // A new check starts as Aguardando with an empty response JSON.
            int id = bo.IncluirConsultaMargem("teste", cpf, "FGTS", chave, 0, 0);
            var consulta = bo.QiTechConsultarMargem(chave);
            Assert.Equal(id, consulta.ID);
            Assert.Equal(Status.Aguardando, consulta.StatusConsulta);
            Assert.Equal("", consulta.JSONResposta);

            bo.AtualizarConsultaMargem(chave, "{\"a\":1}", Status.Sucesso);
            // Read through a fresh BoQiTech to show the update was stored, not just held by the
            // first instance.
            consulta = new BoQiTech().QiTechConsultarMargem(chave);
            Assert.Equal(Status.Sucesso, consulta.StatusConsulta);
            Assert.Equal("{\"a\":1}", consulta.JSONResposta);

            // Each of these four calls updates one column by id; the tuple below checks all of
            // them together, plus the login given at include.
            bo.AtualizarConsultaMargemID(id, "{\"b\":2}");
            bo.AtualizarStatusConsultaMargem(id, Status.PropostaDigitada);
            bo.AtualizarConsultaMargemIDMapaErro(id, 77);
            bo.AtualizarConsultaMargemProposta(id, 123);
            consulta = bo.QiTechConsultarMargem(chave);
            Assert.Equal(("{\"b\":2}", Status.PropostaDigitada, 77, (int?)123, "teste"),
                (consulta.JSONResposta, consulta.StatusConsulta, consulta.IDMapaErro, consulta.NumeroProposta, consulta.Login));

            // The CPF's checks leave out the excluded ones.
            int idExcluida = bo.IncluirConsultaMargemComResposta("teste", cpf, "FGTS", chave + "X", 0, 0, "{}", Status.Erro);
            // Both checks on the CPF come back, and both sides are sorted because the order is not
            // fixed.
            Assert.Equal(new[] { idExcluida, id }.OrderBy(x => x), bo.QiTechConsultarMargemCPF(cpf, "FGTS").Select(c => c.ID).OrderBy(x => x));
            bo.AtualizarStatusConsultaMargem(idExcluida, Status.Excluido);
            // After the second check is marked Excluido, only the first remains, even with an
            // empty product filter.
            Assert.Equal(id, Assert.Single(bo.QiTechConsultarMargemCPF(cpf, "")).ID);
        }

        [Fact]
        public void ListaDeConsultasMostraAguardandoErroSemPeriodoESaldoDaJanela()
        {
            // Stores QtdPeriodoFGTS = 1 before the list reads the parameters.
            GravarParametrosGerais(1);
            var bo = new BoQiTech();
            string login = "teste" + Chaves.Numero(), k = "L" + Chaves.Sufixo + Chaves.Numero();
            // Builds one period with a due date the given number of days ahead. The invariant
            // culture keeps a '.' decimal point in the amount whatever the machine's locale.
            string Periodo(int dias, double valor) =>
                "{\"due_date\":\"" + DateTime.Today.AddDays(dias).ToString("yyyy-MM-dd") + "\",\"amount\":" + valor.ToString(System.Globalization.CultureInfo.InvariantCulture) + "}";

            // Four checks for one login: one waiting (A), one failed (E), one successful without
            // periods (V), and one successful with three periods (S).
            bo.IncluirConsultaMargem(login, Cpf(), "FGTS", k + "A", 0, 0);
            bo.IncluirConsultaMargemComResposta(login, Cpf(), "FGTS", k + "E", 0, 0,
                "{\"status\":\"failed\",\"data\":{\"error_enumerator\":\"insufficient_balance\",\"error_description\":\"sem saldo\"}}", Status.Erro);
            bo.IncluirConsultaMargemComResposta(login, Cpf(), "FGTS", k + "V", 0, 0, "{\"data\":{\"periods\":[]}}", Status.Sucesso);
            bo.IncluirConsultaMargemComResposta(login, Cpf(), "FGTS", k + "S", 0, 0,
                "{\"data\":{\"periods\":[" + Periodo(30, 100.5) + "," + Periodo(300, 50.25) + "," + Periodo(400, 1000) + "]}}", Status.Sucesso);

            Assert.Equal(4, bo.ConsultarMargemUsuario_QtdeListaPaginada(login, DateTime.Today, Status.Todos, ""));
            // Only V and S were stored as Sucesso.
            Assert.Equal(2, bo.ConsultarMargemUsuario_QtdeListaPaginada(login, DateTime.MinValue, Status.Sucesso, ""));
            var lista = bo.ConsultarMargemUsuario_ListaPaginada(login, DateTime.MinValue, Status.Todos, "", 0, 10).ToDictionary(c => c.Chave);
            // Starting at 1 with size 10 returns 3 of the 4 rows, so that argument skips rows
            // rather than counting pages.
            Assert.Equal(3, new BoQiTech("BPOCONSIG").ConsultarMargemUsuario_ListaPaginada(login, DateTime.MinValue, Status.Todos, "", 1, 10).Count);

            Assert.Equal(Status.Aguardando, lista[k + "A"].Status);
            // The insufficient_balance enumerator is replaced by a fixed message.
            Assert.Equal((Status.Erro, "Trabalhador não possui saldo disponível para Operação Fiduciária!"), (lista[k + "E"].Status, lista[k + "E"].Erro));
            // A successful response with an empty periods array is listed as Erro.
            Assert.Equal((Status.Erro, "Retorno não possui período."), (lista[k + "V"].Status, lista[k + "V"].Erro));
            Assert.Equal(Status.Sucesso, lista[k + "S"].Status);
            // 100.5 + 50.25 = 150.75: the 30- and 300-day periods are summed, the 1000 due in 400
            // days is not. The comparison uses six decimal places.
            Assert.Equal(150.75, lista[k + "S"].SaldoTotal, 6);
        }

        [Fact]
        public void MapaDeErrosGravaEAtualiza()
        {
            var bo = new BoQiTech();
            int id = Chaves.Numero();
            // The first call with an unused id creates the entry; the second call with the same id
            // changes it.
            bo.QiTechAtualizarMapaErros(id, "timeout", "Tempo esgotado", true, "2", 30.5);
            var erro = bo.QiTechConsultarMapaErros().Single(e => e.ID == id);
            Assert.Equal(("timeout", "Tempo esgotado", true, "2", 30.5), (erro.Erro, erro.Descricao, erro.HabilitaCache, erro.CacheDias, erro.CacheMinutos));

            bo.QiTechAtualizarMapaErros(id, "timeout", "Sem cache", false, "0", 0);
            erro = new BoQiTech("BPOCONSIG").QiTechConsultarMapaErros().Single(e => e.ID == id);
            Assert.Equal(("Sem cache", false), (erro.Descricao, erro.HabilitaCache));
        }

        [Fact]
        public void RetornaErroHumanoTraduzOErro()
        {
            // Known FGTS codes map to fixed messages, whatever the description.
            Assert.Equal("Protocolo recusado pela CEF!", BoQiTech.RetornaErroHumano("FGTS", "protocol_rejected", "x"));
            Assert.Equal("A CEF retornou erro de timeout!", BoQiTech.RetornaErroHumano("FGTS", "timeout", "x"));
            // An unknown FGTS code falls back to the given description with the "Erro consulta
            // Saldo: " prefix.
            Assert.Equal("Erro consulta Saldo: algo novo", BoQiTech.RetornaErroHumano("FGTS", "novo_erro", "algo novo"));
            // For FGTS_J17 the description is returned as it is.
            Assert.Equal("CPF sem saldo", BoQiTech.RetornaErroHumano("FGTS_J17", "qualquer", "CPF sem saldo"));
            // Any other product gets an empty string.
            Assert.Equal("", BoQiTech.RetornaErroHumano("OUTRO", "timeout", "x"));
        }

        [Fact]
        public void ParametroJsonAusenteOuIncompletoERecusado()
        {
            // Reaches the DAL method by reflection through BoQiTech's assembly and closes its
            // generic parameter with ParametrosGerais.
            var metodo = typeof(BoQiTech).Assembly.GetType("TELVOVIO.BPOConsig.DAL.DispatcherUtil")
                .GetMethod("ConsultaParametrosRotina").MakeGenericMethod(typeof(ParametrosGerais));
            // MethodInfo.Invoke wraps what the method throws in a TargetInvocationException, so
            // the message is read from InnerException.
            string Mensagem(string nome) =>
                Assert.Throws<TargetInvocationException>(() => metodo.Invoke(null, new object[] { nome })).InnerException.Message;

            string ausente = "PRW10AUSENTE" + Chaves.Sufixo;
            Assert.Equal("Parâmetro " + ausente + " não cadastrado. Favor realizar parametrização no AppAcesso.", Mensagem(ausente));

            string incompleto = "PRW10INCOMPLETO" + Chaves.Sufixo;
            // Stores JSON that carries only QtdPeriodoFGTS, leaving every text property unset.
            BancoTeste.Executar("INSERT INTO PARAMETROS_JSON (PJPRODUTO, PJNOME, PJJSON) VALUES ('Consig', @p0, @p1)",
                incompleto, "{\"QtdPeriodoFGTS\":1}");
            Assert.StartsWith("Parâmetro ParametrosGerais incompleto.", Mensagem(incompleto));
        }

        /// <summary>
        /// Stores the general parameters the FGTS list reads (every text filled, as the validation asks).
        /// </summary>
        private static void GravarParametrosGerais(int pQtdPeriodoFGTS)
        {
            var parametros = new ParametrosGerais { QtdPeriodoFGTS = pQtdPeriodoFGTS };
            // Sets each string property to its own name so none is empty when the validation
            // checks the parameters.
            foreach (var p in typeof(ParametrosGerais).GetProperties().Where(p => p.PropertyType == typeof(string)))
                p.SetValue(parametros, p.Name);
            // The upsert replaces any row already stored under this name, so each run writes the
            // value it needs.
            BancoTeste.Executar("INSERT INTO PARAMETROS_JSON (PJPRODUTO, PJNOME, PJJSON) VALUES ('Consig', 'PRCONSIGPARAMETROSGERAIS', @p0) " +
                "ON DUPLICATE KEY UPDATE PJJSON = @p0", JsonConvert.SerializeObject(parametros));
        }
    }
}
