/*
 * Database tests for employers and the records attached to them: agencies, promoter links,
 * employee rosters and refinance/purchase rules. One more test covers the first-due-date
 * calculation, which needs no stored row. NovoEmpregador inserts an INSS employer with fixed
 * values and returns its numeric code. The read models carry that code as a six-digit zero-padded
 * string, so the tests convert between the two forms. Vinculos reduces a link query to a set of
 * (promoter, employer) pairs, so link assertions ignore order. Names and codes from Chaves keep
 * counts and Single checks valid on a reused database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class EmpregadorTests
    {
        private static int NovoEmpregador(string pNome, string pCodigoExterno = "", string pCodigoRetencao = "")
        {
            // These fixed values are the ones read back in IncluiConsultaEAlteraEmpregador: 30
            // percent margin, cut-off day 10, due day 5, grace 1, 12 paid instalments, 25 percent,
            // maximum term 96.
            return new BoEmpregador().IncluirEmpregador(LayoutConsignacao.INSS, pNome, "12345678000199", 30, 50, 10, 5, 1,
                true, false, 8, pCodigoExterno, "CONV", pCodigoRetencao, 3, 12, 25, true, 96);
        }

        private static HashSet<(int, int)> Vinculos(TipoConsultaEmpregadorPromotora pTipo, int pCodigo)
        {
            var lista = new BoEmpregador().ConsultarPromotoraEmpregador("teste", pTipo, pCodigo);
            // A null result means there are no links and becomes an empty set, so set equality
            // still works.
            return lista == null ? new HashSet<(int, int)>()
                                 : lista.Select(v => (v.CodigoPromotora, v.CodigoEmpregador)).ToHashSet();
        }

        [Fact]
        public void IncluiConsultaEAlteraEmpregador()
        {
            var bo = new BoEmpregador();
            string nome = "Empregador " + Chaves.Sufixo + "-" + Chaves.Numero();
            string codExt = "EXT" + Chaves.Numero(), codRet = "RET" + Chaves.Numero();
            int codigo = NovoEmpregador(nome, codExt, codRet);

            var empr = bo.ConsultarEmpregador(codigo);
            // Codigo reads back as a string padded to six digits, so code 42 becomes "000042".
            Assert.Equal(codigo.ToString().PadLeft(6, '0'), empr.Codigo);
            Assert.Equal((nome, LayoutConsignacao.INSS, 30.0, 10, 5, 1, true, false), (empr.NomeEmpregador, empr.LayoutConsig,
                empr.PercentualMargem, empr.DiaCorte, empr.DiaVencimento, empr.FaixaDeCarencia, empr.PossuiConsultaMargem, empr.PossuiReservaMargem));
            Assert.Equal((12, 25.0, 96, true, true), (empr.QtdeParcPagasRefinCompra, empr.PercParcPagasRefin, empr.PrazoMaximo, empr.CompletarMatricula, empr.Ativo));
            Assert.Equal(nome, bo.ConsultarDescricaoEmpregador(codigo));
            // The external-code search returns a list and the retention-code search returns one
            // employer; both must lead back to this code.
            Assert.Equal(codigo, Convert.ToInt32(Assert.Single(bo.ConsultarEmpregador_CodigoExterno(codExt)).Codigo));
            Assert.Equal(codigo, Convert.ToInt32(bo.ConsultarEmpregador_CodigoExternoRetencao(codRet).Codigo));

            // AlterarEmpregador takes the padded string code read back from the query, not the
            // int.
            bo.AlterarEmpregador(empr.Codigo, LayoutConsignacao.Privado, nome + " alt", "99888777000166", 35, 60, 15, 20, 2,
                false, true, 10, codExt, "CONV2", codRet, 4, 6, 10, false, 48);
            empr = bo.ConsultarEmpregador(codigo);
            Assert.Equal((nome + " alt", LayoutConsignacao.Privado, "99888777000166", 35.0, 60.0, 15, 20, 2), (empr.NomeEmpregador,
                empr.LayoutConsig, empr.CNPJ, empr.PercentualMargem, empr.ValorMinimoParcela, empr.DiaCorte, empr.DiaVencimento, empr.FaixaDeCarencia));
            Assert.Equal((false, true, "CONV2", 4, 6, 10.0, 48), (empr.PossuiConsultaMargem, empr.PossuiReservaMargem,
                empr.CodigoConvenioRefin, empr.QuantidadeDeContratos, empr.QtdeParcPagasRefinCompra, empr.PercParcPagasRefin, empr.PrazoMaximo));

            // PrazoMaximo is set to NULL directly in SQL to show that the read model maps a NULL
            // column to null.
            BancoTeste.Executar("UPDATE EMPREGADOR SET EMPRAZOMAXIMO = NULL WHERE EMCODEMPR = @p0", codigo);
            Assert.Null(bo.ConsultarEmpregador(codigo).PrazoMaximo);
        }

        [Fact]
        public void ListaContaEAlteraStatusDoEmpregador()
        {
            var bo = new BoEmpregador();
            // A filter made unique per run matches only the two employers created here, so the
            // count is exactly 2.
            string filtro = "Lista" + Chaves.Sufixo + "-" + Chaves.Numero();
            int primeiro = NovoEmpregador(filtro + " A"), segundo = NovoEmpregador(filtro + " B");

            Assert.Equal(2, bo.ConsultarEmpregador_QtdListaPaginada(filtro));
            // With arguments 1 and 10 the page is expected to hold only the second employer
            // inserted.
            var pagina = bo.ConsultarEmpregador_ListaPaginada(filtro, 1, 10);
            Assert.Equal(segundo, Convert.ToInt32(Assert.Single(pagina).Codigo));

            bo.AlterarStatus(primeiro, TipoSituacao.Inativo);
            Assert.False(bo.ConsultarEmpregador(primeiro).Ativo);
            Assert.Contains(bo.ConsultarEmpregadorLista(TipoSituacao.Inativo), e => Convert.ToInt32(e.Codigo) == primeiro);
            Assert.DoesNotContain(bo.ConsultarEmpregadorLista(TipoSituacao.Ativo), e => Convert.ToInt32(e.Codigo) == primeiro);
            Assert.Contains(bo.ConsultarEmpregadorLista(TipoSituacao.Todos), e => Convert.ToInt32(e.Codigo) == primeiro);

            // The CSV export's first table uses the raw column name EMCODEMPR for the numeric
            // code.
            DataTable csv = bo.GetDataSetToCSV("teste").Tables[0];
            Assert.Contains(csv.Rows.Cast<DataRow>(), r => Convert.ToInt32(r["EMCODEMPR"]) == segundo);
        }

        [Fact]
        public void VinculosDeEmpregadorEPromotora()
        {
            var bo = new BoEmpregador();
            // Both employers share a name and are told apart only by code. The promoter codes are
            // new numbers, so no earlier links exist.
            int e1 = NovoEmpregador("Vinculo " + Chaves.Sufixo), e2 = NovoEmpregador("Vinculo " + Chaves.Sufixo);
            int p1 = Chaves.Numero(), p2 = Chaves.Numero(), p3 = Chaves.Numero();
            EmpregadorPromotora Item(int p, int e) => new EmpregadorPromotora { CodigoPromotora = p, CodigoEmpregador = e, PossuiConsultaMargem = true };

            bo.IncluirPromotoraEmpregador(p1, e1, true, false);
            bo.IncluirPromotoraEmpregador(p2, e1, false, true);
            bo.IncluirPromotoraEmpregador(p1, e2, true, true);

            // p2's row keeps the flags it was inserted with (false, true) and is active. It also
            // carries the employer's INSS layout and the promoter code padded as its grid code.
            var lista = bo.ConsultarPromotoraEmpregador_Lista(TipoConsultaEmpregadorPromotora.Empregador, e1, TipoSituacao.Ativo);
            Assert.Equal(new[] { p1, p2 }, lista.Select(v => v.CodigoPromotora).OrderBy(c => c));
            var v2 = lista.Single(v => v.CodigoPromotora == p2);
            Assert.Equal((true, false, true, LayoutConsignacao.INSS, p2.ToString().PadLeft(6, '0')),
                (v2.Ativo, v2.PossuiConsultaMargem, v2.PossuiReservaMargem, v2.LayoutConsignacao, v2.CodigoGrid));

            // By employer: only e1's links are replaced; e2 keeps its link to p1.
            bo.AtualizarListaEmpregadorPromotora(TipoConsultaEmpregadorPromotora.Empregador, e1, new EmpregadorPromotoras { Item(p3, e1) });
            Assert.Equal(new HashSet<(int, int)> { (p3, e1) }, Vinculos(TipoConsultaEmpregadorPromotora.Empregador, e1));
            Assert.Equal(new HashSet<(int, int)> { (p1, e2) }, Vinculos(TipoConsultaEmpregadorPromotora.Promotora, p1));

            // By promoter: only p1's links are replaced; e1 keeps its link to p3.
            bo.AtualizarListaEmpregadorPromotora(TipoConsultaEmpregadorPromotora.Promotora, p1, new EmpregadorPromotoras { Item(p1, e1) });
            Assert.Equal(new HashSet<(int, int)> { (p1, e1) }, Vinculos(TipoConsultaEmpregadorPromotora.Promotora, p1));
            Assert.Equal(new HashSet<(int, int)> { (p1, e1), (p3, e1) }, Vinculos(TipoConsultaEmpregadorPromotora.Empregador, e1));

            // A failing insert rolls the delete back in the same transaction.
            var ex = Assert.Throws<Exception>(() => bo.AtualizarListaEmpregadorPromotora(TipoConsultaEmpregadorPromotora.Empregador, e1,
                new EmpregadorPromotoras { Item(p2, e1), Item(p2, e1) }));
            // Only the wrapper message's prefix is checked; the rest may vary.
            Assert.StartsWith("Erro na atualização da lista", ex.Message);
            Assert.Equal(new HashSet<(int, int)> { (p1, e1), (p3, e1) }, Vinculos(TipoConsultaEmpregadorPromotora.Empregador, e1));

            // Removing p1's links leaves e1 with p3 only. Removing e1's links then leaves nothing,
            // and the query returns null rather than an empty list.
            bo.ExcluirEmpregadoresDaPromotora(p1);
            Assert.Equal(new HashSet<(int, int)> { (p3, e1) }, Vinculos(TipoConsultaEmpregadorPromotora.Empregador, e1));
            bo.ExcluirPromotorasDoEmpregador(e1);
            Assert.Null(bo.ConsultarPromotoraEmpregador("teste", TipoConsultaEmpregadorPromotora.Empregador, e1));
        }

        [Fact]
        public void IncluiConsultaEAlteraOrgao()
        {
            var bo = new BoOrgao();
            int empregador = NovoEmpregador("Orgao " + Chaves.Sufixo);
            string codExt = "OEX" + Chaves.Numero(), codRet = "ORT" + Chaves.Numero();
            // The agency belongs to a new employer, so that employer's agency list holds only this
            // agency.
            int codigo = bo.IncluirOrgao(empregador, "Secretaria " + Chaves.Sufixo, codExt, "AV1", codRet, "11222333000144");

            var orgao = bo.ConsultarOrgao(codigo);
            Assert.Equal((codigo.ToString().PadLeft(6, '0'), empregador, "AV1", "11222333000144", true),
                (orgao.Codigo, orgao.CodigoEmpregador, orgao.CodigoAverbacao, orgao.CNPJ, orgao.Ativo));
            Assert.Equal("Secretaria " + Chaves.Sufixo, bo.ConsultarDescricaoOrgao(codigo));
            Assert.Equal(orgao.Codigo, Assert.Single(bo.ConsultarOrgao_CodigoExterno(empregador, codExt)).Codigo);
            // The external-code search is scoped by employer and returns a list, while the
            // retention-code search returns one agency.
            Assert.Equal(orgao.Codigo, bo.ConsultarOrgao_CodigoExternoRetencao(codRet).Codigo);

            bo.AlterarOrgao(codigo, "Secretaria alterada", codExt, "AV2", codRet, "55666777000188");
            orgao = bo.ConsultarOrgao(codigo);
            Assert.Equal(("Secretaria alterada", "AV2", "55666777000188"), (orgao.NomeOrgao, orgao.CodigoAverbacao, orgao.CNPJ));

            Assert.Equal(orgao.Codigo, Assert.Single(bo.ConsultarOrgao_ListaEmpregador(empregador, TipoSituacao.Ativo)).Codigo);
            bo.AlterarStatus(codigo, TipoSituacao.Inativo);
            Assert.Null(bo.ConsultarOrgao_ListaEmpregador(empregador, TipoSituacao.Ativo));
            Assert.False(Assert.Single(bo.ConsultarOrgao_ListaEmpregador(empregador, TipoSituacao.Todos)).Ativo);
        }

        [Fact]
        public void RosterSubstituiOuComplementaFuncionarios()
        {
            var bo = new BoEmpregadorFuncionario();
            int empregador = NovoEmpregador("Funcionarios " + Chaves.Sufixo);
            // Func builds one employee keyed by CPF, with Matricula "M" plus the CPF and agency
            // code 7.
            EmpregadorFuncionario Func(string cpf) => new EmpregadorFuncionario
            {
                CodigoOrgao = 7, CPF = cpf, Matricula = "M" + cpf, Nome = "Nome " + cpf, DataNascimento = new DateTime(1980, 5, 17),
                CEP = "01001000", Logradouro = "Rua A", LogradouroNR = "10", Complemento = "", Bairro = "Centro", Cidade = "Sao Paulo",
                UF = "SP", DDDCEL = "11", FoneCEL = "999990000", Banco = "001", Agencia = "1234", Conta = "5678", ContaDV = "9",
                Renda = 3500.5, MargemDisponivel = 1050.25
            };

            // The first argument is different on each of the three calls. The employer's staff
            // starts as the two CPFs given here.
            bo.IncluirFuncionarios(1, empregador, false, new EmpregadorFuncionarios { Func("11111111111"), Func("22222222222") });
            var f = bo.ConsultarFuncionario(empregador, 7, "11111111111", "M11111111111");
            Assert.Equal((empregador, "Nome 11111111111", new DateTime(1980, 5, 17), "Sao Paulo", 3500.5, 1050.25),
                (f.CodigoEmpregador, f.Nome, f.DataNascimento, f.Cidade, f.Renda, f.MargemDisponivel));
            // The lookup also works with agency 0 and an empty Matricula, the form every later
            // check uses.
            Assert.NotNull(bo.ConsultarFuncionario(empregador, 0, "22222222222", ""));

            // Not complementary: replaces the employer's staff.
            bo.IncluirFuncionarios(2, empregador, false, new EmpregadorFuncionarios { Func("33333333333") });
            Assert.Null(bo.ConsultarFuncionario(empregador, 0, "11111111111", ""));
            Assert.NotNull(bo.ConsultarFuncionario(empregador, 0, "33333333333", ""));

            // Complementary: adds to it.
            bo.IncluirFuncionarios(3, empregador, true, new EmpregadorFuncionarios { Func("44444444444") });
            Assert.NotNull(bo.ConsultarFuncionario(empregador, 0, "33333333333", ""));
            Assert.NotNull(bo.ConsultarFuncionario(empregador, 0, "44444444444", ""));
        }

        [Fact]
        public void RegrasDeRefinCompraEEmpregadoresDeConsulta()
        {
            var bo = new BoEmpregadorRefinCompra();
            int empregador = NovoEmpregador("Refin " + Chaves.Sufixo);
            int outro = NovoEmpregador("Refin consulta " + Chaves.Sufixo);

            // With no rules stored for the employer, validation throws with this message instead
            // of returning false.
            var ex = Assert.Throws<Exception>(() => bo.ValidaRegraRefinCompraSimProp(empregador, 10000, 500));
            Assert.Equal("Favor cadastrar regras de Refin/Compra no Empregador!", ex.Message);

            bo.IncluirEmprRefinCompra(new List<EmpregadorRefinCompra> { new EmpregadorRefinCompra { ValorFinanciadoInicial = 9000,
                ValorFinanciadoFinal = 9500, ValorTrocoMinimo = 1, PercentualTrocoMinimo = 1 } }, empregador);
            // The second call replaces the first list, so only the 1000 to 15000 rule remains.
            bo.IncluirEmprRefinCompra(new List<EmpregadorRefinCompra> { new EmpregadorRefinCompra { ValorFinanciadoInicial = 1000,
                ValorFinanciadoFinal = 15000, ValorTrocoMinimo = 300, PercentualTrocoMinimo = 4 } }, empregador);
            var regra = Assert.Single(bo.ConsultarEmprRefinCompra(empregador));
            Assert.Equal((empregador, 1000.0, 15000.0, 300.0, 4.0), (regra.CodigoEmpregador, regra.ValorFinanciadoInicial,
                regra.ValorFinanciadoFinal, regra.ValorTrocoMinimo, regra.PercentualTrocoMinimo));

            // A financed value of 10000 with change of 500 passes: 500 is at least 300, and it is
            // 5 percent of 10000, above the 4 percent minimum.
            Assert.True(bo.ValidaRegraRefinCompraSimProp(empregador, 10000, 500));
            // A financed value of 20000 is outside every stored range.
            ex = Assert.Throws<Exception>(() => bo.ValidaRegraRefinCompraSimProp(empregador, 20000, 1000));
            Assert.StartsWith("Não existe regra de Refin/Compra cadastrada no Empregador para o valor financiado da proposta!", ex.Message);
            // Change of 350 clears the 300 minimum but fails, which fits 4 percent of 10000 being
            // 400.
            ex = Assert.Throws<Exception>(() => bo.ValidaRegraRefinCompraSimProp(empregador, 10000, 350));
            Assert.StartsWith("Não existe regra de Refin/Compra cadastrada no Empregador para o valor de troco da proposta!", ex.Message);

            // The link is sent with a padded code. It reads back as the unpadded code string, with
            // the other employer's name and layout.
            bo.IncluirEmpregadoresRefinConsulta(empregador, new Empregadores { new Empregador { Codigo = outro.ToString().PadLeft(6, '0') } });
            var consulta = Assert.Single(bo.ConsultarEmpregadoresRefinConsulta(empregador));
            Assert.Equal((outro.ToString(), "Refin consulta " + Chaves.Sufixo, LayoutConsignacao.INSS),
                (consulta.Codigo, consulta.NomeEmpregador, consulta.LayoutConsig));
        }

        [Fact]
        public void DataPrimeiroVencimentoCalculada()
        {
            var empr = new Empregador { DiaCorte = 10, DiaVencimento = 25, FaixaDeCarencia = 0 };
            // On the cut-off day: this month.
            Assert.Equal(new DateTime(2024, 3, 25), empr.DataPrimeiroVencimentoCalculada(new DateTimeOffset(2024, 3, 10, 15, 0, 0, TimeSpan.Zero)));

            // After the cut-off: next month, plus the grace months.
            empr = new Empregador { DiaCorte = 10, DiaVencimento = 20, FaixaDeCarencia = 1 };
            // 15 March is after cut-off 10, so the due date moves to April. One grace month makes
            // it May, on day 20.
            Assert.Equal(new DateTime(2024, 5, 20), empr.DataPrimeiroVencimentoCalculada(new DateTime(2024, 3, 15)));

            // A due day past the month's end falls on its last day.
            empr = new Empregador { DiaCorte = 25, DiaVencimento = 31, FaixaDeCarencia = 1 };
            // 20 January is before cut-off 25, so January plus one grace month gives February. Day
            // 31 is clamped to 28 in 2023 and to 29 in the leap year 2024.
            Assert.Equal(new DateTime(2023, 2, 28), empr.DataPrimeiroVencimentoCalculada(new DateTime(2023, 1, 20)));
            Assert.Equal(new DateTime(2024, 2, 29), empr.DataPrimeiroVencimentoCalculada(new DateTime(2024, 1, 20)));
        }
    }
}
