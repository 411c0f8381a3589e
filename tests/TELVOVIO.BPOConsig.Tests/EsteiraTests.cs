/*
 * Integration tests for the workflow business objects, run against the test database. Each test
 * builds its own workflow through BoEsteira with the fixed five-activity set below, and places
 * proposals on it through a direct insert followed by BoProposta steps. The tests check workflow
 * CRUD and listing, that replacing activities is all or nothing, and the diagram's walk along
 * approval links. They also check the warnings and errors raised before a proposal is acted on,
 * and stall rules that point at proposals waiting on given activities. Names carry Chaves values
 * so that queries filtered by name can expect exactly one match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DML.Exceptions;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    /// <summary>
    /// Every test creates the workflows and proposals it reads, so tests do not depend on each
    /// other's data.
    /// </summary>
    public class EsteiraTests
    {
        // Approval path 1 -> 2 -> 3 (3 finishes); 4 is reached only by rejection; 5 has no approval activity.
        private static AtividadesEsteira Atividades() => new AtividadesEsteira
        {
            Atividade(1, "Cadastro", 1, 2, TipoAcaoProcessoEsteira.SeguirEsteira, ProcessoEsteira.BankSoftPropostaCadastro),
            Atividade(2, "Análise", 3, 3, TipoAcaoProcessoEsteira.SeguirEsteira, validaFase: true,
                      acaoRep: TipoAcaoProcessoEsteira.FinalizarEsteira),
            Atividade(3, "Aprovada", 9, 0, TipoAcaoProcessoEsteira.FinalizarEsteira),
            Atividade(4, "Reprovada", 9, 0, TipoAcaoProcessoEsteira.FinalizarEsteira),
            Atividade(5, "Sem aprovação", 5, 0, TipoAcaoProcessoEsteira.SeguirEsteira)
        };

        /// <summary>
        /// Only the number, description, phase, approval target, action, process, phase check and
        /// rejection action vary. Every activity rejects to 4, has pending target "1", uses
        /// situations APR/REP/PEN, continues the flow on pending and allows a return.
        /// </summary>
        private static AtividadeEsteira Atividade(int numero, string descricao, int fase, int aprovacao, TipoAcaoProcessoEsteira acao,
            ProcessoEsteira processo = ProcessoEsteira.NaoDefinido, bool validaFase = false,
            TipoAcaoProcessoEsteira acaoRep = TipoAcaoProcessoEsteira.SeguirEsteira) => new AtividadeEsteira
        {
            NumeroAtividade = numero, DescricaoAtividade = descricao, NumeroFase = fase, AtividadeAPR = aprovacao,
            AtividadeREP = 4, AtividadePEN = "1", SituacaoAPR = "APR", SituacaoREP = "REP", SituacaoPEN = "PEN",
            ProcessoEsteira = processo, AcaoProcessoEsteira = acao, AcaoRepProcessoEsteira = acaoRep,
            AcaoPenProcessoEsteira = TipoAcaoProcessoEsteira.SeguirEsteira, ValidaFase = validaFase, PermiteRetornoFluxo = true
        };

        /// <summary>
        /// The workflow is inserted first because the activities are stored under the code
        /// IncluirEsteira returns. The activity write is recorded as user "teste".
        /// </summary>
        private static int CriarEsteira(string nome)
        {
            var bo = new BoEsteira();
            int codigo = bo.IncluirEsteira(new Esteira { NomeEsteira = nome });
            bo.AtualizarAtividadesEsteira(codigo, "teste", Atividades());
            return codigo;
        }

        // No Bo creates a bare proposal on a given workflow, so the row is inserted directly; its steps go
        // through BoProposta.
        private static int CriarProposta(int codigoEsteira, int atividade)
        {
            // The value returned by the insert is used as the proposal number, with @p0 bound to
            // the workflow code.
            int numero = BancoTeste.Executar("INSERT INTO PROPOSTA (PRCODEST) VALUES (@p0)", codigoEsteira);
            // Without this step the proposal has no activity, and
            // ConsultarAtividadeEsteiraProposta could not report 2 as the tests expect.
            MoverProposta(numero, atividade);
            return numero;
        }

        /// <summary>
        /// Records an in-progress Aprovar step on the given activity. The arguments 0 and 1 and
        /// process NaoDefinido are the same for every move.
        /// </summary>
        private static void MoverProposta(int numero, int atividade) =>
            new BoProposta().IncluirEsteiraProposta(numero, TipoSituacaoProposta.Andamento, 0, 1, atividade,
                                                    TipoAcaoEsteira.Aprovar, ProcessoEsteira.NaoDefinido);

        [Fact]
        public void IncluiAlteraConsultaEListaEsteira()
        {
            var bo = new BoEsteira();
            // Adding Chaves.Numero keeps this name apart from other workflows built with the same
            // suffix.
            string nome = "Esteira " + Chaves.Sufixo + "-" + Chaves.Numero();
            int codigo = bo.IncluirEsteira(new Esteira { NomeEsteira = nome });
            Assert.Equal(nome, bo.ConsultarEsteira(codigo).NomeEsteira);

            bo.AlterarEsteira(new Esteira { CodigoEsteira = codigo, NomeEsteira = nome + " alterada" });
            Assert.Contains(bo.ConsultarListaEsteiras(), e => e.CodigoEsteira == codigo && e.NomeEsteira == nome + " alterada");
            // The count by the exact altered name must be 1.
            Assert.Equal(1, bo.ConsultarEsteira_QtdListaPaginada(0, nome + " alterada"));
            // Searching by the original name still finds the renamed row, so the paged filter
            // accepts a partial name; page 0 with size 10.
            Assert.Equal(codigo, Assert.Single(bo.ConsultarEsteira_ListaPaginada(0, nome, 0, 10)).CodigoEsteira);
            // The CSV data set exposes the workflow code in column CODIGO_ESTEIRA.
            Assert.Contains(bo.GetDataSetToCSV("teste").Tables[0].Rows.Cast<DataRow>(), r => Convert.ToInt32(r["CODIGO_ESTEIRA"]) == codigo);
        }

        [Fact]
        public void AtividadesSaoSubstituidasNumaTransacao()
        {
            var bo = new BoEsteira();
            int codigo = CriarEsteira("Atividades " + Chaves.Sufixo);
            // Activities come back ordered by number.
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, bo.ConsultarAtividadesEsteira(codigo).Select(a => a.NumeroAtividade));
            var analise = bo.ConsultarAtividadeEsteira(codigo, 2);
            // AtividadePEN "1" and PermiteRetornoFluxo true come from the helper's defaults;
            // ValidaFase true comes from activity 2's own setting.
            Assert.Equal(("Análise", 3, 3, "1", true, true),
                         (analise.DescricaoAtividade, analise.NumeroFase, analise.AtividadeAPR, analise.AtividadePEN, analise.ValidaFase, analise.PermiteRetornoFluxo));
            Assert.Equal((TipoAcaoProcessoEsteira.FinalizarEsteira, TipoAcaoProcessoEsteira.SeguirEsteira),
                         (analise.AcaoRepProcessoEsteira, analise.AcaoPenProcessoEsteira));
            Assert.Equal(ProcessoEsteira.BankSoftPropostaCadastro, bo.ConsultarAtividadeEsteira(codigo, 1).ProcessoEsteira);

            // The second activity 1 fails: the delete of the stored ones is undone with it.
            var repetidas = new AtividadesEsteira { Atividades()[0], Atividades()[0] };
            // Throws<Exception> requires the base Exception type itself, not a subclass.
            Assert.Throws<Exception>(() => bo.AtualizarAtividadesEsteira(codigo, "teste", repetidas));
            Assert.Equal(5, bo.ConsultarAtividadesEsteira(codigo).Count);

            // Storing a one-item set leaves only activity 3, so the call replaces the stored
            // activities rather than merging into them.
            bo.AtualizarAtividadesEsteira(codigo, "teste", new AtividadesEsteira { Atividades()[2] });
            Assert.Equal(3, Assert.Single(bo.ConsultarAtividadesEsteira(codigo)).NumeroAtividade);
        }

        [Fact]
        public void GerarDiagramaEsteiraSegueOCaminhoDeAprovacao()
        {
            string nome = "Diagrama " + Chaves.Sufixo;
            int codigo = CriarEsteira(nome);
            List<AtividadeEsteira> atividades = new BoEsteira().ConsultarAtividadesEsteira(codigo);

            // Empty lines are dropped, so the indexes below count non-empty lines only.
            var linhas = BoEsteira.GerarDiagramaEsteira(atividades).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            // The second line is the title, built from the workflow code and name.
            Assert.Equal($"title {codigo} - {nome}", linhas[1]);
            // Activity 4 is reached only by rejection and 5 is never an approval target, so only
            // 1, 2 and 3 are drawn.
            Assert.Equal(new[] { ":1 - Cadastro;", ":2 - Análise;", ":3 - Aprovada;" }, linhas.Where(l => l.StartsWith(":")));
            // The fifth line is an arrow labelled with activity 1's process, turned into text by
            // ConverterDescricaoProcessoEsteira.
            Assert.Equal("-> " + ConverterDescricaoProcessoEsteira(ProcessoEsteira.BankSoftPropostaCadastro) + ";", linhas[4]);
            Assert.Equal("@enduml", linhas.Last());

            // Approval that returns to 1 through two steps: each activity is drawn once and the walk ends.
            atividades[1].AtividadeAPR = 1;
            // GerarDiagramaEsteira is static and takes the list, so the in-memory edit is redrawn
            // without storing it.
            linhas = BoEsteira.GerarDiagramaEsteira(atividades).Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { ":1 - Cadastro;", ":2 - Análise;" }, linhas.Where(l => l.StartsWith(":")));
        }

        [Fact]
        public void CriticarAcionamentoPropostaBarraCadaCasoEPassaOValido()
        {
            var bo = new BoEsteira();
            int codigo = CriarEsteira("Crítica " + Chaves.Sufixo);
            // Activity 2 is in phase 3. Only this user's grant includes "03", and phases are given
            // as two-digit strings.
            var usuarioFase3 = new Usuario { CodigoUsuario = 1, AlcadaUsuario = new AlcadaUsuario { Fases = new[] { "01", "03" } } };
            var usuarioFase1 = new Usuario { CodigoUsuario = 1, AlcadaUsuario = new AlcadaUsuario { Fases = new[] { "01" } } };

            // Runs the check, requires a MsgWarningException, and returns its message for
            // matching.
            string Aviso(int proposta, TipoAcaoEsteira acao, Usuario usuario, int motivo = 0) =>
                Assert.Throws<MsgWarningException>(() => bo.CriticarAcionamentoProposta(proposta, acao, usuario, motivo)).Message;

            // No proposal has number -1, so lookup fails first.
            Assert.Equal("Proposta não localizada", Aviso(-1, TipoAcaoEsteira.Aprovar, usuarioFase3));

            int proposta = CriarProposta(codigo, 2);
            Assert.Equal(2, bo.ConsultarAtividadeEsteiraProposta(proposta).NumeroAtividade);
            // Rejecting with reason 7 on activity 2, the activity built with FinalizarEsteira as
            // its rejection action, gives the finished-proposal warning.
            Assert.Contains("Proposta Finalizada", Aviso(proposta, TipoAcaoEsteira.Reprovar, usuarioFase3, 7));
            // Pendenciar with reason 0 is refused for lack of a refusal reason.
            Assert.Contains("Motivo de Recusa", Aviso(proposta, TipoAcaoEsteira.Pendenciar, usuarioFase3));
            Assert.Contains("não pode atuar nesta fase", Aviso(proposta, TipoAcaoEsteira.Aprovar, usuarioFase1));
            // A user with no AlcadaUsuario at all gets the same phase warning as one lacking "03".
            Assert.Contains("não pode atuar nesta fase", Aviso(proposta, TipoAcaoEsteira.Aprovar, new Usuario { CodigoUsuario = 1 }));
            // A valid approval returns the proposal's current activity instead of throwing.
            Assert.Equal(2, bo.CriticarAcionamentoProposta(proposta, TipoAcaoEsteira.Aprovar, usuarioFase3).NumeroAtividade);

            // Activity 5 is phase 5 with no approval target. Here the test expects a
            // MsgErroException, not a warning.
            MoverProposta(proposta, 5);
            Assert.Throws<MsgErroException>(() => bo.CriticarAcionamentoProposta(proposta, TipoAcaoEsteira.Aprovar, usuarioFase1));
        }

        [Fact]
        public void ParametrosEsteiraApontamPropostasParadasESaoSubstituidosAoAlterar()
        {
            var bo = new BoParametrosEsteira();
            int codigo = CriarEsteira("Regras " + Chaves.Sufixo);
            int proposta = CriarProposta(codigo, 2);

            // ID 0 creates a new rule. It watches activities 2 and 5 with action Reprovar for
            // login "gestor", so the proposal at activity 2 is a match.
            bo.IncluirParametrosEsteira(0, codigo, "Parada na análise", 0, "gestor", TipoAcaoEsteira.Reprovar, new List<int> { 2, 5 }, "teste");
            // Single holds because this workflow was just created and has exactly one rule.
            var regra = bo.ConsultarListaParametrosEsteira().Single(p => p.CodigoEsteira == codigo);
            var lida = bo.ConsultarParametroEsteira(regra.IDParametroEsteira);
            Assert.Equal(("Parada na análise", "gestor", TipoAcaoEsteira.Reprovar), (lida.NomeRegra, lida.LoginAcaoEsteira, lida.AcaoEsteira));
            Assert.Equal(new[] { 2, 5 }, lida.AtividadesEsteira);
            // The stalled-proposal data set links proposal number PRNRPROP to the rule ID in
            // AEIDEST.
            Assert.Contains(bo.ConsultarPropostasParadasEsteiras().Tables[0].Rows.Cast<DataRow>(),
                            r => Convert.ToInt32(r["PRNRPROP"]) == proposta && Convert.ToInt32(r["AEIDEST"]) == regra.IDParametroEsteira);

            // Passing the existing ID replaces the rule. The old ID no longer resolves, and the
            // new rule gets a different ID.
            bo.IncluirParametrosEsteira(regra.IDParametroEsteira, codigo, "Parada na aprovação", 0, "gestor", TipoAcaoEsteira.Aprovar,
                                        new List<int> { 3 }, "teste");
            Assert.Null(bo.ConsultarParametroEsteira(regra.IDParametroEsteira));
            var nova = bo.ConsultarListaParametrosEsteira().Single(p => p.CodigoEsteira == codigo);
            Assert.Equal(new[] { 3 }, bo.ConsultarAtividadesParametroEsteira(nova.IDParametroEsteira));
            // The replacement watches only activity 3, so the proposal at activity 2 is no longer
            // listed.
            Assert.DoesNotContain(bo.ConsultarPropostasParadasEsteiras().Tables[0].Rows.Cast<DataRow>(),
                                  r => Convert.ToInt32(r["PRNRPROP"]) == proposta);

            // After deletion no rule remains for this workflow.
            bo.ExcluirParametrosEsteira(nova.IDParametroEsteira, "teste");
            Assert.DoesNotContain(bo.ConsultarListaParametrosEsteira(), p => p.CodigoEsteira == codigo);
        }
    }
}
