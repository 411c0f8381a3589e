/*
 * Integration tests for financing tables (BoTabelaFinanciamento) and release histories
 * (BoTabelaLiberacoes). Table tests cover insert, lookups by ID, code, rate and term, update,
 * delete by ID and by key, and list inserts that replace the stored set and roll back on failure.
 * History tests insert sets per proposal type, promoter and employer, read them back by code and
 * by type, and show that a new set replaces the old one inside a transaction. Promoter and
 * employer values come from Chaves, so queries on those keys only see rows this test inserted.
 */
using System;
using System.Linq;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;

namespace TELVOVIO.BPOConsig.Tests
{
    public class TabelaFinanciamentoTests
    {
        /// <summary>
        /// Every table in these tests uses category 1.
        /// </summary>
        private const int Categoria = 1;

        /// <summary>
        /// Only code, term and rate vary. The coefficient is read back and compared exactly, so its
        /// stored precision is checked too.
        /// </summary>
        private static TabelaFinanciamento Tabela(string pCodigo, int pPrazo, double pTaxa) => new TabelaFinanciamento
        {
            CodigoTabela = pCodigo,
            NomeTabela = "Tabela " + pCodigo,
            Prazo = pPrazo,
            Coeficiente = 0.03512345,
            Taxa = pTaxa,
            ValorTC = 50,
            PorcentagemComissao = 2.5,
            IntegracaoOnline = true,
            TipoDeCalculo = TiposConsig.TipoCalculoOperacao.VlrSol_E_Taxa,
            TipoFormalizacao = TiposConsig.TipoFormalizacao.Digital,
            NumeroCessao = "C1",
            ExibirTabelaSimulacao = true
        };

        [Fact]
        public void IncluiConsultaAlteraEExcluiTabelasFinanciamento()
        {
            var bo = new BoTabelaFinanciamento();
            // The promoter goes to the API as a string, the employer as an int.
            string promotora = Chaves.Numero().ToString();
            int empregador = Chaves.Numero();
            string codigo = "T" + Chaves.Sufixo;

            // Two tables share one code and differ in term and rate.
            bo.IncluirListaTabelaFinanciamento(Categoria, promotora, empregador, "teste",
                new TabelasFinanciamento { Tabela(codigo, 24, 1.8), Tabela(codigo, 48, 1.9) });
            var tabelas = bo.ConsultarTabelasFinanciamento(Categoria, promotora, empregador);
            // Tables come back ordered by term.
            Assert.Equal(new[] { 24, 48 }, tabelas.Select(t => t.Prazo));
            var tabela = tabelas[0];
            Assert.Equal(promotora, tabela.CodigoPromotora);
            Assert.Equal(0.03512345, tabela.Coeficiente);
            Assert.Equal(1.8, tabela.Taxa);
            // Ativo is never set by the helper, yet it reads true, so an insert marks tables
            // active.
            Assert.True(tabela.IntegracaoOnline && tabela.Ativo && tabela.ExibirTabelaSimulacao);
            Assert.Equal(TiposConsig.TipoFormalizacao.Digital, tabela.TipoFormalizacao);
            // The user argument of the insert is stored as UsuarioCadastro.
            Assert.Equal("teste", tabela.UsuarioCadastro);

            Assert.Equal("Tabela " + codigo, bo.ConsultarDescricaoTabela(tabela.ID));
            // Both terms share one code, and this list returns a single entry for it.
            Assert.Equal(codigo, Assert.Single(bo.ConsultarListaTabelasFinanciamento(Categoria, promotora, empregador)).CodigoTabela);
            // Filtering by rate 1.9 leaves only the 48-month table; filtering by code returns
            // both.
            Assert.Equal(48, Assert.Single(bo.ConsultarPrazoTabelasConsignado(Categoria, promotora, empregador, 1.9)).Prazo);
            Assert.Equal(2, bo.ConsultarPrazoTabelasConsignado(Categoria, promotora, empregador, codigo).Count);

            tabela.NomeTabela = "Alterada";
            tabela.Taxa = 2.1;
            // The user passed to the update, "outro", is stored as UsuarioAlteracao.
            bo.AlterarTabelaFinanciamento(tabela.ID, "outro", tabela);
            var alterada = bo.ConsultarTabelaFinanciamento(tabela.ID);
            Assert.Equal("Alterada", alterada.NomeTabela);
            Assert.Equal(2.1, alterada.Taxa);
            Assert.Equal("outro", alterada.UsuarioAlteracao);

            bo.ExcluirTabelaFinanciamentoPorID(tabela.ID, "teste");
            // Deleting by ID keeps the record readable with Ativo false.
            Assert.False(bo.ConsultarTabelaFinanciamento(tabela.ID).Ativo);
            // The key listing drops the inactive table and shows only 48.
            Assert.Equal(48, Assert.Single(bo.ConsultarTabelasFinanciamento(Categoria, promotora, empregador)).Prazo);

            bo.IncluirListaTabelaFinanciamento(Categoria, promotora, empregador, "teste", new TabelasFinanciamento { Tabela(codigo, 36, 1.7) });
            // A new list insert removes the 48-month table, leaving only 36.
            Assert.Equal(36, Assert.Single(bo.ConsultarTabelasFinanciamento(Categoria, promotora, empregador)).Prazo);

            // A table with no code fails at its insert: the deletion and the insert before it are undone.
            Assert.ThrowsAny<Exception>(() => bo.IncluirListaTabelaFinanciamento(Categoria, promotora, empregador, "teste",
                new TabelasFinanciamento { Tabela(codigo, 60, 1.6), Tabela(null, 72, 1.5) }));
            // The 36-month table is still the only one after the failure.
            Assert.Equal(36, Assert.Single(bo.ConsultarTabelasFinanciamento(Categoria, promotora, empregador)).Prazo);

            bo.ExcluirTabelaFinanciamento(Categoria, promotora, empregador, "teste");
            // Deleting by category, promoter and employer leaves none.
            Assert.Empty(bo.ConsultarTabelasFinanciamento(Categoria, promotora, empregador));
        }

        [Fact]
        public void SimulacaoFiltraPorPromotoraEmpregadorEPrazo()
        {
            var bo = new BoTabelaFinanciamento();
            // A second promoter and a second employer receive their own 24-month tables, so the
            // filters below have something to exclude.
            string promotora = Chaves.Numero().ToString(), outraPromotora = Chaves.Numero().ToString();
            int empregador = Chaves.Numero(), outroEmpregador = Chaves.Numero();
            string codigo = "S" + Chaves.Sufixo;

            bo.IncluirListaTabelaFinanciamento(Categoria, promotora, empregador, "teste",
                new TabelasFinanciamento { Tabela(codigo, 24, 1.8), Tabela(codigo, 48, 1.8) });
            bo.IncluirTabelaFinanciamento(Categoria, outraPromotora, empregador, "teste", Tabela(codigo, 24, 1.8));
            bo.IncluirTabelaFinanciamento(Categoria, promotora, outroEmpregador, "teste", Tabela(codigo, 24, 1.8));

            // Of the three 24-month tables, only the one for this promoter and employer comes
            // back.
            var consignado = Assert.Single(bo.ConsultarTabelasFinanciamentoConsignado(promotora, empregador, Categoria, 24, 0));
            Assert.Equal((promotora, empregador, 24), (consignado.CodigoPromotora, consignado.CodigoEmpregador, consignado.Prazo));

            // Among this pair's tables, the term argument 48 selects the single 48-month table.
            var simulacao = Assert.Single(bo.ConsultarTabelasFinanciamento(promotora, empregador, "SP", 2025, 48));
            Assert.Equal((promotora, empregador, 48), (simulacao.CodigoPromotora, simulacao.CodigoEmpregador, simulacao.Prazo));

            // The lookup by code returns both of this pair's terms and none of the other pairs'
            // tables.
            var porCodigo = bo.ConsultarCodigoTabelaFinanciamentoConsignado(codigo, promotora, empregador, Categoria, 0);
            Assert.Equal(new[] { 24, 48 }, porCodigo.Select(t => t.Prazo));
        }

        /// <summary>
        /// Builds a release history whose description is "Historico " plus its code.
        /// </summary>
        private static TabelaLiberacoes Historico(string pCodigo, TiposBack.TipoHistoricoLiberacao pTipo) =>
            new TabelaLiberacoes { CodigoHistorico = pCodigo, TipoHistorico = pTipo, DescricaoHistorico = "Historico " + pCodigo };

        [Fact]
        public void IncluiEConsultaHistoricosLiberacao()
        {
            var bo = new BoTabelaLiberacoes();
            int promotora = Chaves.Numero(), empregador = Chaves.Numero();
            var tipo = TiposConsig.TipoProposta.Nova;

            bo.IncluirHistoricosLiberacao(tipo, promotora, empregador, new TabelasLiberacoes
            {
                Historico("H1", TiposBack.TipoHistoricoLiberacao.CreditoCliente),
                Historico("H2", TiposBack.TipoHistoricoLiberacao.Quitacao)
            });

            // Histories come back in code order H1, H2.
            Assert.Equal(new[] { "H1", "H2" }, bo.ConsultarTabelasLiberacoes(tipo, promotora, empregador).Select(h => h.CodigoHistorico));
            Assert.Equal(new[] { "Historico H1", "Historico H2" },
                bo.ConsultarTabelasLiberacoesEsteira(tipo, promotora, empregador).Select(h => h.DescricaoHistorico));
            // Lookup by code also returns the stored type and the promoter and employer keys.
            var h1 = bo.ConsultarHistoricoLiberacao(tipo, promotora, empregador, "H1");
            Assert.Equal((TiposBack.TipoHistoricoLiberacao.CreditoCliente, promotora, empregador), (h1.TipoHistorico, h1.CodigoPromotora, h1.CodigoEmpregador));
            // Lookup by history type finds H2, the only Quitacao entry.
            Assert.Equal("H2", bo.ConsultarHistoricoLiberacaoPorTipoHistFin(tipo, promotora, empregador, TiposBack.TipoHistoricoLiberacao.Quitacao).CodigoHistorico);
            // Proposal type is part of the key, so Refinanciamento sees nothing stored under Nova.
            Assert.Empty(bo.ConsultarTabelasLiberacoes(TiposConsig.TipoProposta.Refinanciamento, promotora, empregador));
        }

        [Fact]
        public void HistoricosLiberacaoSaoSubstituidosEmUmaTransacao()
        {
            var bo = new BoTabelaLiberacoes();
            int promotora = Chaves.Numero(), empregador = Chaves.Numero();
            var tipo = TiposConsig.TipoProposta.Portabilidade;
            var credito = TiposBack.TipoHistoricoLiberacao.CreditoCliente;

            bo.IncluirHistoricosLiberacao(tipo, promotora, empregador, new TabelasLiberacoes { Historico("H1", credito), Historico("H2", credito) });
            bo.IncluirHistoricosLiberacao(tipo, promotora, empregador, new TabelasLiberacoes { Historico("H3", credito) });
            // The second insert replaced H1 and H2 rather than adding to them.
            Assert.Equal("H3", Assert.Single(bo.ConsultarTabelasLiberacoes(tipo, promotora, empregador)).CodigoHistorico);

            // The repeated code fails the second insert: the delete and the first insert are undone.
            Assert.Throws<Exception>(() => bo.IncluirHistoricosLiberacao(tipo, promotora, empregador,
                new TabelasLiberacoes { Historico("H4", credito), Historico("H4", credito) }));
            // H3 is still the only history, so the failed call changed nothing.
            Assert.Equal("H3", Assert.Single(bo.ConsultarTabelasLiberacoes(tipo, promotora, empregador)).CodigoHistorico);
        }
    }
}
