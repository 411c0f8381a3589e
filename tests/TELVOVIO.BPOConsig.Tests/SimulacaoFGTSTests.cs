/*
 * Tests the FGTS simulation: helpers insert a product and an employer, and Simulacao drives a
 * BoSimulacaoFGTS through loading parameters, setting the withdrawals and defining instalments, in
 * that order, before SimularPropostaFGTS prices it. One test checks the priced figures, one the
 * alerts raised while the withdrawals are set, which depend on the client sigla held by Ambiente,
 * and one the conversion of three partner response formats into the same simulation result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DML.Exceptions;
using TELVOVIO.Clientes;
using Xunit;

namespace TELVOVIO.BPOConsig.Tests
{
    /// <summary>
    /// Tests in one xUnit collection never run in parallel, and AlertasDaSimulacao changes the
    /// client sigla that Ambiente holds for every test.
    /// </summary>
    [Collection("SiglaClienteColecao")]
    public class SimulacaoFGTSTests
    {
        private static int NovoProduto(TiposConsig.TipoIOC pTipoIOC)
        {
            var bo = new BoProduto();
            string nome = "Produto FGTS " + Chaves.Sufixo + " " + Chaves.Numero();
            bo.IncluirProduto(new Produto
            {
                NomeProduto = nome, TipoProduto = TiposConsig.TipoProduto.FGTS, TipoIOC = pTipoIOC, FinanciaIOC = true,
                TipoValorTC = TiposConsig.TipoValor.Fixo, ValorTC = 10, LimitesRiscoMaximo = new List<ProdRiscoMaximo>()
            });
            // The name carries a suffix and number, and the search by name must find exactly this
            // product; its code is returned.
            return Assert.Single(bo.ConsultarProduto_ListaPaginada(0, nome, 0, 0, 0, 10)).CodigoProduto;
        }

        private static int NovoEmpregador(TiposConsig.LayoutConsignacao pLayout) =>
            new BoEmpregador().IncluirEmpregador(pLayout, "Empregador FGTS " + Chaves.Sufixo, "12345678000199", 30, 50, 10, 5, 0,
                false, false, 8, "", "", "", 1, 0, 0, false, 12);

        // The simulation starts on the next working day after today; the withdrawals fall 30 and 60 days later.
        private static DateTime DataBase()
        {
            var data = DateTime.Today.AddDays(1);
            // If today is a Friday, tomorrow is Saturday and the loop moves on to Monday.
            while (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday)
                data = data.AddDays(1);
            return data;
        }

        private static BoSimulacaoFGTS Simulacao(int pProduto, int pEmpregador, double pValorSolicitado, params double[] pSaques)
        {
            var bo = new BoSimulacaoFGTS(pProduto, "", "", TiposConsig.TipoProposta.Nova, pEmpregador, pValorSolicitado, 0);
            bo.CarregarParametros();
            // Withdrawal i, counted from zero, becomes instalment i + 1 dated 30 × (i + 1) days
            // after DataBase, so withdrawals of 1000, 1000 and 40 fall at +30, +60 and +90 days.
            bo.DefinirSaldoFGTS(pSaques.Select((valor, i) => new FuncaoFGTSRequestListaPeriodoSaque
            {
                NumeroParcela = (i + 1).ToString(), DataRepasse = DataBase().AddDays(30 * (i + 1)).ToString("yyyy-MM-dd"), Valor = valor
            }).ToList());
            bo.DefinirParcelasFGTS();
            return bo;
        }

        [Fact]
        public void SimulaPropostaFGTSDeProdutoEEmpregadorGravados()
        {
            int empregador = NovoEmpregador(TiposConsig.LayoutConsignacao.FGTS_QiTech);
            var bo = Simulacao(NovoProduto(TiposConsig.TipoIOC.Decreto2219), empregador, 0, 1000, 1000, 40);
            // Only two of the three withdrawals count toward the term; the 40 one does not.
            Assert.Equal(2, bo.Prazo);

            var simulacao = bo.SimularPropostaFGTS(2, 0);

            // Each principal is its withdrawal discounted at 2% a month, 1000 / 1.02 = 980.39 and
            // 1000 / 1.02^2 = 961.17, and the interest is the rest of the 1000.
            Assert.Equal(new[] { 980.39, 961.17 }, simulacao.Parcelas.Select(p => p.PrincipalParcela));
            Assert.Equal(new[] { 19.61, 38.83 }, simulacao.Parcelas.Select(p => p.JurosParcela));
            // The financed value is the sum of the principals, 980.39 + 961.17 = 1941.56; the
            // gross value sums the withdrawals; the net value is financed minus IOC, 1941.56 −
            // 14.52 = 1927.04.
            Assert.Equal((1941.56, 2000.0, 14.52, 1927.04), (simulacao.ValorFinanciado, simulacao.ValorBruto, simulacao.ValorIOC, simulacao.ValorLiquido));
            // The annual rate compounds the monthly one: 1.02^12 − 1 = 26.82%.
            Assert.Equal((2.0, 26.82), (simulacao.Taxa.Cl.Mes, Math.Round(simulacao.Taxa.Cl.Ano, 2)));
            Assert.Equal((2.51, 34.70), (Math.Round(simulacao.Taxa.Cet.Mes, 2), Math.Round(simulacao.Taxa.Cet.Ano, 2)));

            // The withdrawal that crosses the requested amount is trimmed so the present values add up to it.
            var parcial = Simulacao(NovoProduto(TiposConsig.TipoIOC.Isento), empregador, 1500, 1000, 1000).SimularPropostaFGTS(2, 1500);
            // The first withdrawal is worth 980.39 today, which leaves 519.61 to reach 1500; over
            // two months that grows to 519.61 × 1.0404 = 540.60, the trimmed second instalment.
            Assert.Equal(new[] { 1000, 540.6 }, parcial.Parcelas.Select(p => p.ValorParcela));
            Assert.Equal((1500.0, 0.0), (parcial.ValorFinanciado, parcial.ValorIOC));
        }

        [Fact]
        public void AlertasDaSimulacao()
        {
            int produto = NovoProduto(TiposConsig.TipoIOC.Isento);
            int empregador = NovoEmpregador(TiposConsig.LayoutConsignacao.FGTS_QiTech);
            // Requesting 1041 exceeds even the 1040 nominal sum of the withdrawals, and the alert
            // is raised inside Simulacao, before any pricing.
            var acimaDoSaldo = Assert.Throws<AlertaSimulacaoException>(() => Simulacao(produto, empregador, 1041, 1000, 40));
            Assert.Contains("não pode ser maior que Valor Disponível", acimaDoSaldo.Message);

            try
            {
                Ambiente.DefineSiglaCliente(Sigla.Clientes.RALTELOR);
                // Under this sigla a first withdrawal of 40 is rejected for falling below the R$
                // 50,00 minimum.
                var primeiraAbaixo = Assert.Throws<AlertaSimulacaoException>(() => Simulacao(produto, empregador, 0, 40, 1000));
                Assert.Equal("Valor da primeira parcela não pode ser menor do que R$ 50,00! Não será possível seguir com a simulação!", primeiraAbaixo.Message);
            }
            finally
            {
                // Restoring the default in finally keeps the changed sigla out of the other tests
                // even when the assertion fails.
                Ambiente.DefineSiglaCliente(Sigla.Clientes.Default);
            }
        }

        [Fact]
        public void ConverteRespostasDosParceirosEmSimulacao()
        {
            var resposta = JsonConvert.DeserializeObject<QiTechResponseSimulacao>(@"{ 'data': {
                'requester_key': 'REQ-1', 'prefixed_interest_rate': { 'monthly_rate': 0.0179, 'annual_rate': 0.237 },
                'disbursement_options': [
                  { 'disbursed_issue_amount': 1200, 'disbursement_date': '2030-01-10', 'first_due_date': '2030-02-10',
                    'installments': [ { 'calendar_days': 31, 'total_amount': 700 }, { 'calendar_days': 28, 'total_amount': 700 } ] },
                  { 'disbursed_issue_amount': 1000, 'final_disbursement_amount': 950, 'disbursement_date': '2030-01-11',
                    'first_due_date': '2030-02-11', 'cet': 0.021, 'annual_cet': 0.283, 'issue_amount': 1100.004,
                    'total_pre_fixed_amount': 100, 'iof_amount': 12.5,
                    'contract_fees': [ { 'fee_type': 'tac', 'fee_amount': 30 }, { 'fee_type': 'insurance_premium', 'fee_amount': 20 },
                                       { 'fee_type': 'other', 'fee_amount': 5 } ],
                    'installments': [ { 'installment_number': 1, 'due_date': '2030-02-11', 'total_amount': 600,
                                        'principal_amortization_amount': 550, 'pre_fixed_amount': 50 } ] } ] } }");

            // The dates come from the first disbursement option, while the financed, net and
            // principal amounts, the CET and the single instalment come from the second.
            var simulacao = resposta.ToSimulacaoBKS();

            // The issue_amount of 1100.004 comes back as 1100.0.
            Assert.Equal((1000.0, 950.0, 1100.0, 1200.0, 12.5), (simulacao.ValorFinanciado, simulacao.ValorLiquido, simulacao.ValorPrincipal, simulacao.ValorBruto, simulacao.ValorIOC));
            Assert.Equal((1, 1, 600.0, "REQ-1"), (simulacao.Prazo, simulacao.QuantidadeParcelas, simulacao.ValorParcela, simulacao.CodigoAutorizacao));
            Assert.Equal((new DateTime(2030, 1, 10), new DateTime(2030, 2, 10)), (simulacao.DataBase, simulacao.VencimentoUltimoData));
            // Fractional rates are scaled to percentages: 0.021 gives 2.1, 0.283 gives 28.3 and
            // 0.0179 gives 1.79.
            Assert.Equal((2.1, 28.3, 1.79), (Math.Round(simulacao.Taxa.Cet.Mes, 6), Math.Round(simulacao.Taxa.Cet.Ano, 6), simulacao.Taxa.Cl.Mes));
            // Only the tac and insurance_premium fees become expenses; the fee of type other is
            // left out.
            Assert.Equal(new[] { 30.0, 20.0 }, simulacao.Despesas.Select(d => d.Valor));

            // The lender's own answer: Prazo is the number of instalments.
            var j17 = new BoSimulacaoFGTS(new Produto(), 0, 0).ToSimulacaoBKS(JsonConvert.DeserializeObject<J17ResponseSimulationFgts>(@"{ 'data': {
                'dataDesembolso': '2030-01-10', 'valorMaximoEmprestimo': 1800, 'valorIof': 9.5, 'cet': 2.2, 'cetAnual': 29.8,
                'componentes': [ { 'codigo': 'TAC', 'valor': 15 }, { 'codigo': 'IOFADICIONAL', 'valor': 3 } ],
                'fluxoPagamentos': [ { 'dataParcela': '2030-02-10', 'valorTotalParcela': 1000, 'valorPrincipalMaximo': 950 },
                                     { 'dataParcela': '2031-02-10', 'valorTotalParcela': 1000, 'valorPrincipalMaximo': 850 } ] } }"));
            // The term and the instalment count equal the two payments, and the gross value is
            // their total, 1000 + 1000.
            Assert.Equal((2, 2, 2000.0, 1800.0), (j17.Prazo, j17.QuantidadeParcelas, j17.ValorBruto, j17.ValorPrincipal));
            // Only the TAC component becomes an expense; IOFADICIONAL is not listed.
            Assert.Equal(15, Assert.Single(j17.Despesas).Valor);

            // Peak: the gross value adds the instalments' values (vlr_repasse), not what each releases.
            var peak = new BoSimulacaoFGTS(new Produto(), 0, 0).ToSimulacaoBKS(JsonConvert.DeserializeObject<PeakResponseConsultarFgts>(@"{
                'data_criacao': '2030-01-10', 'simulacao': { 'vlr_principal': 900, 'vlr_liquido': 850, 'vlr_total_iof': 5,
                'simulacao_parcelas': [ { 'dt_vencimento': '2030-02-10', 'vlr_repasse': 500, 'valor_principal': 480, 'vlr_liberado': 470 },
                                        { 'dt_vencimento': '2031-02-10', 'vlr_repasse': 500, 'valor_principal': 420, 'vlr_liberado': 380 } ] } }"));
            Assert.Equal((2, 1000.0, 900.0), (peak.Prazo, peak.ValorBruto, peak.ValorPrincipal));
        }
    }
}
