/*
 * Tests BoProduto end to end. NovoProduto builds an FGTS product with two age limits, and Incluir
 * saves it and recovers its code by listing on the product's unique name. Every test then uses
 * that code to read, change, list or validate the product. The checks cover the field round trip,
 * limit order, list filters and paging, the CSV export, and how ValidarRiscoLimiteIdade picks an
 * age band.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;

namespace TELVOVIO.BPOConsig.Tests
{
    public class ProdutoTests
    {
        private static Produto NovoProduto(string pNome) => new Produto
        {
            NomeProduto = pNome,
            TipoProduto = TiposConsig.TipoProduto.FGTS,
            IdadeMinima = 18,
            IdadeMaxima = 80,
            ValorMinimoOperacao = 100,
            ValorMaximoOperacao = 50000,
            TipoCalculoSimulacao = TiposConsig.TipoCalculoSimulacao.BPO,
            TipoIOC = TiposConsig.TipoIOC.Decreto2219,
            FinanciaIOC = true,
            PrefixoOperacao = "FG",
            TipoValorTC = TiposConsig.TipoValor.Percentual,
            ValorTC = 1.5,
            LimitesRiscoMaximo = new List<ProdRiscoMaximo>
            {
                new ProdRiscoMaximo { IdadeMaxima = 70, ValorMaximoOperacao = 5000 },
                new ProdRiscoMaximo { IdadeMaxima = 60, ValorMaximoOperacao = 10000 }
            }
        };

        private static int Incluir(BoProduto pBo, string pNome)
        {
            pBo.IncluirProduto(NovoProduto(pNome));
            // IncluirProduto's result is not used, so the code comes from the single match on page
            // 0 with size 10.
            return Assert.Single(pBo.ConsultarProduto_ListaPaginada(0, pNome, 0, 0, 0, 10)).CodigoProduto;
        }

        [Fact]
        public void IncluiConsultaEAlteraProduto()
        {
            var bo = new BoProduto();
            string nome = "Produto " + Chaves.Sufixo + " " + Chaves.Numero();
            int codigo = Incluir(bo, nome);

            var produto = bo.ConsultarProduto(codigo);
            Assert.Equal(nome, produto.NomeProduto);
            Assert.Equal(TiposConsig.TipoProduto.FGTS, produto.TipoProduto);
            Assert.Equal(TiposConsig.TipoCalculoSimulacao.BPO, produto.TipoCalculoSimulacao);
            Assert.Equal(TiposConsig.TipoIOC.Decreto2219, produto.TipoIOC);
            Assert.True(produto.FinanciaIOC);
            Assert.Equal(TiposConsig.TipoValor.Percentual, produto.TipoValorTC);
            Assert.Equal(1.5, produto.ValorTC);
            Assert.Equal(50000, produto.ValorMaximoOperacao);
            // Limits saved as 70 then 60 read back sorted by age: 60, 70.
            Assert.Equal(new[] { 60, 70 }, produto.LimitesRiscoMaximo.Select(l => l.IdadeMaxima));
            Assert.Equal(nome, bo.ConsultarDescricaoProduto(codigo));

            produto.NomeProduto = nome + " alterado";
            produto.IdadeMaxima = 75;
            // Replacing the list with one limit leaves only that limit after the update.
            produto.LimitesRiscoMaximo = new List<ProdRiscoMaximo> { new ProdRiscoMaximo { IdadeMaxima = 80, ValorMaximoOperacao = 3000 } };
            bo.AlterarProduto(produto);

            var alterado = bo.ConsultarProduto(codigo);
            Assert.Equal(nome + " alterado", alterado.NomeProduto);
            Assert.Equal(75, alterado.IdadeMaxima);
            var limite = Assert.Single(alterado.LimitesRiscoMaximo);
            Assert.Equal(3000, limite.ValorMaximoOperacao);

            // A proposal number of -1 finds no product and gives null.
            Assert.Null(bo.ConsultarProdutoProposta(-1));
        }

        [Fact]
        public void ListaContaEExportaProdutos()
        {
            var bo = new BoProduto();
            string nome = "Produto " + Chaves.Sufixo + " " + Chaves.Numero();
            int codigo = Incluir(bo, nome);

            Assert.Equal(1, bo.ConsultarProduto_QtdListaPaginada(0, nome, 0, 0));
            // A value of 2 in the third filter excludes the product, while 0 there leaves it in.
            Assert.Equal(0, bo.ConsultarProduto_QtdListaPaginada(0, nome, 2, 0));
            // Page 1, past the only match, gives null rather than an empty list.
            Assert.Null(bo.ConsultarProduto_ListaPaginada(0, nome, 0, 0, 1, 10));

            Assert.Contains(bo.ObterListaProdutos(), p => p.CodigoProduto == codigo && p.NomeProduto == nome);
            Assert.Contains(bo.ObterListaProdutosTipoProduto(TiposConsig.TipoProduto.FGTS), p => p.CodigoProduto == codigo);
            Assert.DoesNotContain(bo.ObterListaProdutosTipoProduto(TiposConsig.TipoProduto.CartaoConsignado), p => p.CodigoProduto == codigo);

            DataTable csv = bo.GetDataSetToCSV("teste").Tables[0];
            Assert.Contains(csv.Rows.Cast<DataRow>(), r => System.Convert.ToInt32(r["PRCODPROD"]) == codigo);
        }

        [Fact]
        public void ValidarRiscoLimiteIdadeUsaAPrimeiraFaixaAcimaDaIdade()
        {
            var bo = new BoProduto();
            var produto = bo.ConsultarProduto(Incluir(bo, "Produto risco " + Chaves.Sufixo + " " + Chaves.Numero()));
            double maximo = -1;

            // The limits are (60, 10000) and (70, 5000). Age 59 uses the 60 band, and 10000 equals
            // the maximum, so it passes.
            Assert.True(bo.ValidarRiscoLimiteIdade(produto, 10000, 59, ref maximo));
            Assert.Equal(10000, maximo);

            // Age 60 is not below 60, so the 70 band applies: 6000 fails and the maximum reported
            // is 5000.
            Assert.False(bo.ValidarRiscoLimiteIdade(produto, 6000, 60, ref maximo));
            Assert.Equal(5000, maximo);
            // 5000.004 passes against 5000, so a difference of 0.004 does not fail the check.
            Assert.True(bo.ValidarRiscoLimiteIdade(produto, 5000.004, 60, ref maximo));

            // No band lies above 70, so the check fails and the maximum becomes 0.
            Assert.False(bo.ValidarRiscoLimiteIdade(produto, 1, 70, ref maximo));
            Assert.Equal(0, maximo);

            maximo = -1;
            // A null product fails and resets the maximum from -1 to 0. A product with no limits
            // also fails.
            Assert.False(bo.ValidarRiscoLimiteIdade(null, 1, 30, ref maximo));
            Assert.Equal(0, maximo);
            Assert.False(bo.ValidarRiscoLimiteIdade(new Produto(), 1, 30, ref maximo));
        }
    }
}
