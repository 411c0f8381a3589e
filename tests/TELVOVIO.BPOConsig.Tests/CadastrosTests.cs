using System;
using System.Collections.Generic;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOBack.DML.TiposBack;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    /// <summary>
    /// Runs the business objects against the test database. Each name and code comes from Chaves,
    /// so Assert.Single still finds one row after earlier runs.
    /// </summary>
    public class CadastrosTests
    {
        [Fact]
        public void SeguradoraIncluiConsultaListaAlteraEExclui()
        {
            var bo = new BoSeguradora();
            string nome = "Seguradora " + Chaves.Sufixo + "-" + Chaves.Numero();
            bo.IncluirSeguradora(new Seguradora { NomeSeguradora = nome, CNPJ = "12345678000199", NumeroApolice = "AP1",
                NomeProduto = "Prestamista", Estipulante = "E", Securitizador = "S", NumeroBanco = "341", NumeroAgencia = "1234",
                NumeroConta = "5678", NumeroContaDV = "9", CNPJContaBancaria = "12345678000199", NomeContaBancaria = "Conta" });

            var lista = bo.ConsultarListaSeguradora();
            var seguradora = Assert.Single(lista, s => s.NomeSeguradora == nome);
            Assert.Equal("5678", seguradora.NumeroConta);
            // A page that starts at the row's index in the full list and holds one row must
            // contain that row. This holds only if both reads use the same order.
            var pagina = bo.ConsultarSeguradora_ListaPaginada(lista.IndexOf(seguradora), 1);
            Assert.Equal(seguradora.CodigoSeguradora, Assert.Single(pagina).CodigoSeguradora);

            seguradora.NomeProduto = "Vida";
            bo.AlterarSeguradora(seguradora);
            Assert.Equal("Vida", bo.ConsultarSeguradora(seguradora.CodigoSeguradora).NomeProduto);

            bo.ExcluirSeguradora(seguradora.CodigoSeguradora);
            // After deletion, the lookup by code returns null rather than throwing.
            Assert.Null(bo.ConsultarSeguradoraCod(seguradora.CodigoSeguradora));
        }

        [Fact]
        public void MotivoRecusaIncluiListaAlteraEInativa()
        {
            var bo = new BoMotivosRecusa();
            string descricao = "Motivo " + Chaves.Sufixo + "-" + Chaves.Numero();
            bo.IncluirMotivo(TipoMotivo.Pendencia, descricao);

            var motivo = Assert.Single(bo.ObterMotivosRecusa(TipoMotivo.Pendencia, TipoSituacao.Ativo), m => m.DescricaoMotivo == descricao);
            Assert.True(motivo.Ativo);
            // A pending-type reason never appears under Recusa, even when inactive ones are
            // included.
            Assert.DoesNotContain(bo.ObterMotivosRecusa(TipoMotivo.Recusa, TipoSituacao.Todos), m => m.CodigoMotivo == motivo.CodigoMotivo);

            bo.AlterarMotivo(motivo.CodigoMotivo, descricao + " alterado");
            // The rename comes before inactivation, and both must persist: the inactive list below
            // checks the new description.
            bo.AlterarStatus(motivo.CodigoMotivo, TipoSituacao.Inativo);
            Assert.DoesNotContain(bo.ObterMotivosRecusa(TipoMotivo.Pendencia, TipoSituacao.Ativo), m => m.CodigoMotivo == motivo.CodigoMotivo);
            var inativo = Assert.Single(bo.ObterMotivosRecusa(TipoMotivo.Pendencia, TipoSituacao.Inativo), m => m.CodigoMotivo == motivo.CodigoMotivo);
            Assert.Equal(descricao + " alterado", inativo.DescricaoMotivo);
            Assert.False(inativo.Ativo);
        }

        [Fact]
        public void AlteracaoDePlanoConfereVersaoETrocaDetalhesEPromotorasNumaTransacao()
        {
            var bo = new BoPlanoConsulta();
            // Two promoters let the test check that version 2 drops A and keeps only B.
            int promotoraA = NovaPromotora(), promotoraB = NovaPromotora();
            string nome = "Plano " + Chaves.Sufixo + "-" + Chaves.Numero();
            bo.IncluirPlanoConsulta(nome, "M", new List<PlanoConsultaDetalhes> {
                Detalhe(TipoConsultaFonte.BigData, MetodoConsultaFonte.Online, 10, 5, 1.25),
                Detalhe(TipoConsultaFonte.Serasa, MetodoConsultaFonte.Lote, 20, 0, 2.5) }, new List<int> { promotoraA });

            // Called with zero code and sequence, this lists every plan; the unique name picks
            // this one.
            int codigo = Assert.Single(bo.ConsultarListaDePlanos(0, 0), p => p.NomePlano == nome).CodigoPlano;
            // Sequence 0 reads the current version, and the first insert is version 1.
            var plano = bo.ConsultasDetalhesPlano(codigo, 0);
            Assert.Equal(1, plano.Sequencial);
            // Details come back in insertion order: 10 then 20.
            Assert.Equal(new[] { 10, 20 }, plano.DetalhesPlano.Select(d => d.QuantidadeMes));
            Assert.Equal(1.25, plano.DetalhesPlano[0].ValorUnitario);
            // Promoter codes come back as strings.
            Assert.Equal(promotoraA.ToString(), Assert.Single(plano.Promotoras).Codigo);

            // The change made on the version read writes version 2 with the new details and promoters only.
            bo.AlterarPlanoConsulta(codigo, nome + " v2", "M", 1,
                new List<PlanoConsultaDetalhes> { Detalhe(TipoConsultaFonte.BoaVista, MetodoConsultaFonte.Online, 7, 1, 3) }, new List<int> { promotoraB });
            // Checked twice: after the valid change and again after both refused changes, which
            // must leave version 2 untouched.
            void ConfereVersao2()
            {
                var atual = bo.ConsultasDetalhesPlano(codigo, 0);
                Assert.Equal(2, atual.Sequencial);
                Assert.Equal(nome + " v2", atual.NomePlano);
                Assert.Equal(TipoConsultaFonte.BoaVista, Assert.Single(atual.DetalhesPlano).EmpresaConsulta);
                Assert.Equal(promotoraB.ToString(), Assert.Single(atual.Promotoras).Codigo);
            }
            ConfereVersao2();
            // Version 1 stays readable with its original two details.
            Assert.Equal(2, bo.ConsultasDetalhesPlano(codigo, 1).DetalhesPlano.Count);

            // A change on a stale version is refused, and a change failing on its details rolls back entirely.
            Assert.Throws<Exception>(() => bo.AlterarPlanoConsulta(codigo, nome + " velho", "M", 1,
                new List<PlanoConsultaDetalhes>(), new List<int> { promotoraA }));
            // The same detail twice makes the second insert fail, after the new version's earlier
            // writes.
            var repetido = Detalhe(TipoConsultaFonte.Serasa, MetodoConsultaFonte.Online, 1, 1, 1);
            Assert.Throws<Exception>(() => bo.AlterarPlanoConsulta(codigo, nome + " v3", "M", 2,
                new List<PlanoConsultaDetalhes> { repetido, repetido }, new List<int> { promotoraA }));
            ConfereVersao2();
            // No version 3 was kept by the failed change.
            Assert.Empty(bo.ConsultarListaDePlanos(codigo, 3));
        }

        [Fact]
        public void ValidarPlanoESaldoSeguemAsCotasDoMes()
        {
            var bo = new BoPlanoConsulta();
            int promotora = NovaPromotora();
            string nome = "Plano " + Chaves.Sufixo + "-" + Chaves.Numero();
            // The Serasa batch detail has zero monthly and extra quota, so validating it hits the
            // limit.
            bo.IncluirPlanoConsulta(nome, "M", new List<PlanoConsultaDetalhes> {
                Detalhe(TipoConsultaFonte.BigData, MetodoConsultaFonte.Online, 2, 1, 1),
                Detalhe(TipoConsultaFonte.Serasa, MetodoConsultaFonte.Lote, 0, 0, 1) }, new List<int> { promotora });
            int codigo = Assert.Single(bo.ConsultarListaDePlanos(0, 0), p => p.NomePlano == nome).CodigoPlano;

            var valido = bo.ValidarPlano(promotora, 0, TipoConsultaFonte.BigData, MetodoConsultaFonte.Online);
            Assert.Equal(codigo, valido.CodigoPlano);
            Assert.Equal(1, valido.Sequencial);
            Assert.False(string.IsNullOrEmpty(valido.ValidadePlano));
            // A source that is not in the plan gives a different message from a source with
            // exhausted quota.
            Assert.Contains("não cadastrado", Assert.Throws<Exception>(() => bo.ValidarPlano(promotora, 0, TipoConsultaFonte.BoaVista, MetodoConsultaFonte.Online)).Message);
            Assert.Contains("limite", Assert.Throws<Exception>(() => bo.ValidarPlano(promotora, 0, TipoConsultaFonte.Serasa, MetodoConsultaFonte.Lote)).Message);

            // This month's use (written by the lookup service) fills the balance and, once both quotas are used, blocks.
            BancoTeste.Executar("INSERT INTO PLANOCONSULTA_SALDO (PSCODPROM, PSANOMES, PSCODFONTE, PSMETODO, QTDMES, QTDADIC) " +
                     "VALUES (@p0, DATE_FORMAT(CURDATE(), '%Y%m'), 1, 1, 2, 1)", promotora);
            // This reads 2 and 1 only if the source and method codes in the balance insert are the
            // ones BigData and Online map to.
            var saldo = bo.ConsultarSaldoPlano(promotora).Single(d => d.EmpresaConsulta == TipoConsultaFonte.BigData);
            // Monthly use 2 of 2 and extra use 1 of 1: both quotas are spent.
            Assert.Equal((2, 1, 2, 1), (saldo.QuantidadeMes, saldo.QuantidadeAdic, saldo.QuantidadeConsumidaMes, saldo.QuantidadeConsumidaAdic));
            // One balance entry per plan detail, including the zero-quota one.
            Assert.Equal(2, bo.ConsultarSaldoPlano(promotora).Count);
            Assert.Throws<Exception>(() => bo.ValidarPlano(promotora, 0, TipoConsultaFonte.BigData, MetodoConsultaFonte.Online));
        }

        private static PlanoConsultaDetalhes Detalhe(TipoConsultaFonte pFonte, MetodoConsultaFonte pMetodo, int pQtd, int pQtdAdic, double pValor) =>
            new PlanoConsultaDetalhes { EmpresaConsulta = pFonte, Metodo = pMetodo, QuantidadeMes = pQtd, QuantidadeAdic = pQtdAdic, ValorUnitario = pValor };

        /// <summary>
        /// A promoter row with only the columns the plans use (the promoter register is another area's job).
        /// </summary>
        private static int NovaPromotora()
        {
            int codigo = Chaves.Numero();
            // An empty sql_mode lets the insert leave out the other PROMOTORA columns. It runs in
            // the same command, so it applies to this insert only through this connection.
            BancoTeste.Executar("SET SESSION sql_mode = ''; INSERT INTO PROMOTORA (PRCODPROM, PRNOMEPROM, PRCODPLANO) VALUES (@p0, 'Promotora plano', 0)", codigo);
            return codigo;
        }
    }
}
