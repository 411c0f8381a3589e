/*
 * Integration tests for four kinds of configuration: campaigns, required-field sets,
 * formalizations and saved filters. Each test drives a business object through insert, read,
 * update and, where the object offers it, delete, and reads back after each step to check what was
 * stored. Names come from Chaves.Sufixo, so rows from this run stay apart from earlier runs.
 * Numeric keys come from Chaves.Numero, which returns a new integer on each call, so counts and
 * Single checks scoped to a promoter or user still hold on a reused database. Later assertions in
 * each method depend on state written by earlier calls, so the order of steps matters.
 */
using System;
using System.Data;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;

namespace TELVOVIO.BPOConsig.Tests
{
    public class ConfiguracaoTests
    {
        [Fact]
        public void IncluiAlteraConsultaEListaCampanhaComTipoVisualizacaoEConfirmacao()
        {
            var bo = new BoCampanha();
            string tipoDescricao = "Tipo " + Chaves.Sufixo;
            // The insert's result is not used; the type is found again by its unique description
            // to get the Codigo the campaign needs.
            bo.IncluirTiposCampanha(tipoDescricao);
            var tipo = bo.ConsultarTiposCampanha().Single(t => t.Descricao == tipoDescricao);

            // A new promoter number means that promoter owns only this campaign, which is why the
            // paged count and list below can expect exactly one row.
            int promotora = Chaves.Numero();
            string login = "teste" + Chaves.Sufixo, nome = "Campanha " + Chaves.Sufixo;
            var hoje = DateTime.Today;
            // The validity window runs from yesterday to tomorrow, so today falls inside it and
            // the campaign shows up in ConsultarCampanhaVigente below.
            int id = bo.IncluirCampanha(promotora, nome, 10, "PDF", "PG", hoje.AddDays(-1), hoje.AddDays(1), tipo.Codigo,
                                        true, false, "aviso.pdf", login, "Descrição");
            var campanha = bo.ConsultarCampanhaCodigo(id);
            // The type description is not passed to IncluirCampanha, yet it must match the type
            // created above, so it comes from the stored type.
            Assert.Equal((nome, tipoDescricao, true, true), (campanha.Nome, campanha.DescricaoTipoCampanha, campanha.Obrigatorio, campanha.AcessoGerente));

            // The update widens the window to two days on each side, so today is still inside it.
            // It also changes the interval from 10 to 20 and swaps the two flags; the next read
            // checks each changed value.
            bo.AlterarCampanha(id, promotora, nome + " alterada", 20, "PDF", "O", hoje.AddDays(-2), hoje.AddDays(2), tipo.Codigo,
                               false, true, "aviso.pdf", login, "Descrição");
            campanha = bo.ConsultarCampanhaCodigo(id);
            Assert.Equal((nome + " alterada", 20, false, true, hoje.AddDays(2)),
                         (campanha.Nome, campanha.IntervaloExibicao, campanha.Obrigatorio, campanha.ApenasDownload, campanha.DataVigenciaFim));

            // Visualizado belongs to the login: it is false until IncluirVisualizacaoCampanha
            // records this login, then true in the current list and in the user's own list.
            Assert.False(bo.ConsultarCampanhaVigente(login).Single(c => c.ID == id).Visualizado);
            bo.IncluirVisualizacaoCampanha(id, login);
            Assert.True(bo.ConsultarCampanhaVigente(login).Single(c => c.ID == id).Visualizado);
            Assert.Contains(bo.ConsultarCampanhasUsuario(login), c => c.ID == id && c.Visualizado);

            // For the same promoter, the second argument changes the count from 1 to 0.
            Assert.Equal(1, bo.ConsultarCampanha_QtdListaPaginada(promotora, 1));
            Assert.Equal(0, bo.ConsultarCampanha_QtdListaPaginada(promotora, 2));
            Assert.Equal(id, Assert.Single(bo.ConsultarCampanha_ListaPaginada(promotora, 0, 0, 10)).ID);

            bo.IncluirConfirmacaoCampanha(id, login);
            // Zero and empty string are passed for the other arguments, and the only filter set is
            // this login. The DataSet's first table must then hold one row whose CAID is the
            // campaign ID.
            var confirmacoes = bo.ConsultarConfirmacaoDeLeitura(0, "", login, 0).Tables[0].Rows.Cast<DataRow>();
            Assert.Equal(id, Convert.ToInt32(Assert.Single(confirmacoes)["CAID"]));

            bo.ExcluirTiposCampanha(tipo.Codigo);
            // The ?? guards against ConsultarTiposCampanha returning null once no type is left,
            // since Assert.DoesNotContain throws on a null collection.
            Assert.DoesNotContain(bo.ConsultarTiposCampanha() ?? new CampanhasTipo(), t => t.Codigo == tipo.Codigo);
        }

        [Fact]
        public void CamposObrigatoriosTemDetalhesSubstituidosNumaTransacao()
        {
            var bo = new BoCamposObrigatorios();
            // CLNOMECLI must exist among the available fields before it is used as a detail below.
            Assert.Contains(bo.ConsultarListaCamposDisponiveis(), c => c.NomeCampo == "CLNOMECLI");

            string nome = "Campos " + Chaves.Sufixo;
            int id = bo.IncluirCamposObrigatorios(nome, "teste");
            Assert.Contains(bo.ConsultarListaCamposObrigatorios(), c => c.ID == id && c.Nome == nome);

            // Details are saved under the pair (set ID, 1), and every read below uses the same
            // pair.
            bo.IncluirCamposObrigatoriosDetalhes(id, 1, new CamposDisponiveis
            {
                new CampoCadCliente { NomeCampo = "CLNOMECLI", Obrigatorio = true, Exibir = true },
                new CampoCadCliente { NomeCampo = "CLEMAIL", Obrigatorio = false, Exibir = true }
            });
            var campos = bo.ConsultarCampoObrigatorio(id, 1);
            Assert.Equal(nome, campos.Nome);
            var nomeCliente = campos.CamposDisponiveis.Single(c => c.NomeCampo == "CLNOMECLI");
            // "Nome do cliente" was never passed in, so the description is filled in from stored
            // field data when the details are read.
            Assert.Equal(("Nome do cliente", true, true), (nomeCliente.DescricaoCampo, nomeCliente.Obrigatorio, nomeCliente.Exibir));
            Assert.False(campos.CamposDisponiveis.Single(c => c.NomeCampo == "CLEMAIL").Obrigatorio);

            // The same field twice fails on the second insert: the delete is undone with it.
            var repetido = new CampoCadCliente { NomeCampo = "CLRG", Obrigatorio = true, Exibir = true };
            Assert.Throws<Exception>(() => bo.IncluirCamposObrigatoriosDetalhes(id, 1, new CamposDisponiveis { repetido, repetido }));
            // The field names are sorted so the check doesn't depend on stored order; only the two
            // fields saved before the failed call remain.
            Assert.Equal(new[] { "CLEMAIL", "CLNOMECLI" },
                         bo.ConsultarCampoObrigatorio(id, 1).CamposDisponiveis.Select(c => c.NomeCampo).OrderBy(n => n));

            // An empty collection leaves no details for the pair, which shows each save removes
            // the old rows before inserting.
            bo.IncluirCamposObrigatoriosDetalhes(id, 1, new CamposDisponiveis());
            Assert.Empty(bo.ConsultarCampoObrigatorio(id, 1).CamposDisponiveis);
        }

        [Fact]
        public void IncluiEAlteraFormalizacaoComSuasTags()
        {
            var bo = new BoFormalizacao();
            string nome = "Formalização " + Chaves.Sufixo;
            // An ID of 0 creates the formalization and returns its new ID, and the two tags are
            // stored with it.
            int id = bo.IncluirFormalizacao(0, nome, "CCB", "PDF", "tpl-1", "pasta-1", true, false, true,
                new FormalizacaoTAGs { new FormalizacaoTAG { Chave = "NOME" }, new FormalizacaoTAG { Chave = "CPF" } }, "teste");

            var formalizacao = bo.ConsultarFormalizacao(id);
            Assert.Equal((nome, "tpl-1", "pasta-1", true, false, true),
                         (formalizacao.NomeFormalizacao, formalizacao.IDTemplate, formalizacao.IDPasta, formalizacao.CapturarSelfie,
                          formalizacao.CapturarDocumentoIdentificacao, formalizacao.CapturarLiveness));
            // The tags are sorted before comparing because the order they are stored in is not
            // asserted.
            Assert.Equal(new[] { "CPF", "NOME" }, formalizacao.TAGs.Select(t => t.Chave).OrderBy(c => c));
            Assert.Contains(bo.ConsultarListaFormalizacao(), f => f.IDFormalizacao == id && f.NomeFormalizacao == nome);

            // A positive ID updates (the folder stays) and replaces the tags.
            Assert.Equal(id, bo.IncluirFormalizacao(id, nome + " alterada", "CCB", "PDF", "tpl-2", "pasta-2", false, true, false,
                new FormalizacaoTAGs { new FormalizacaoTAG { Chave = "VALOR" } }, "teste"));
            formalizacao = bo.ConsultarFormalizacao(id);
            Assert.Equal((nome + " alterada", "tpl-2", "pasta-1", false, true),
                         (formalizacao.NomeFormalizacao, formalizacao.IDTemplate, formalizacao.IDPasta, formalizacao.CapturarSelfie,
                          formalizacao.CapturarDocumentoIdentificacao));
            // Only VALOR is left after the update, so the old tags were replaced rather than
            // merged.
            Assert.Equal("VALOR", Assert.Single(formalizacao.TAGs).Chave);
        }

        [Fact]
        public void IncluiConsultaAlteraEExcluiFiltroDoUsuario()
        {
            var bo = new BoFiltro();
            // A new number is used as the user code, so no filter from an earlier run belongs to
            // this user.
            int usuario = Chaves.Numero();
            bo.IncluirFiltro(new Filtro { Titulo = "Meu filtro", Tipo = TiposConsig.TipoFiltro.PropostasEsteira,
                                          Filtros = "CPF=123", CodigoUsuario = usuario, DataCadastro = DateTime.Today });

            var filtro = Assert.Single(bo.ConsultarFiltro(usuario, TiposConsig.TipoFiltro.PropostasEsteira));
            Assert.Equal(("Meu filtro", "CPF=123", TiposConsig.TipoFiltro.PropostasEsteira), (filtro.Titulo, filtro.Filtros, filtro.Tipo));
            // A filter type with no rows for this user gives null, not an empty list; the same
            // null is expected after deletion below.
            Assert.Null(bo.ConsultarFiltro(usuario, TiposConsig.TipoFiltro.NaoDefinido));

            filtro.Titulo = "Outro título";
            filtro.Filtros = "CPF=456";
            // AlterarFiltro receives the instance that was read back, and the next read shows the
            // same single row with both fields changed.
            bo.AlterarFiltro(filtro);
            filtro = Assert.Single(bo.ConsultarFiltro(usuario, TiposConsig.TipoFiltro.PropostasEsteira));
            Assert.Equal(("Outro título", "CPF=456"), (filtro.Titulo, filtro.Filtros));

            bo.ExcluirFiltro(filtro);
            Assert.Null(bo.ConsultarFiltro(usuario, TiposConsig.TipoFiltro.PropostasEsteira));
        }
    }
}
