/*
 * Product business logic, with most methods forwarding to a new DAL.DispatcherProdutos each.
 * BoProduto also serves CSV export through IExtrairDadosCSV. The one rule computed here is
 * ValidarRiscoLimiteIdade, which picks an age bracket from the product's risk limits and checks a
 * value against it. ObterListaProdutosTipoProduto filters the full product list in memory.
 */
using System.Collections.Generic;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System.Linq;
using TELVOVIO.BPOPadrao.Interfaces;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoProduto : IExtrairDadosCSV
    {
        public Produtos ObterListaProdutos()
        {
            var wDispatcher = new DAL.DispatcherProdutos();

            return wDispatcher.ObterListaProdutos();
        }


        public string ConsultarDescricaoProduto(int pCodigoProduto)
        {
            var dao = new DAL.DispatcherProdutos();

            return dao.ConsultarDescricaoProduto(pCodigoProduto);
        }

        public Produto ConsultarProdutoProposta(int pNumeroProposta)
        {
            var dao = new DAL.DispatcherProdutos();

            return dao.ConsultarProdutoProposta(pNumeroProposta);
        }


        public Produto ConsultarProduto(int pCodigoProduto)
        {
            var dao = new DAL.DispatcherProdutos();

            return dao.ConsultarProduto(pCodigoProduto);
        }

        public void IncluirProduto(Produto pProduto)
        {
            var wDispatcher = new DAL.DispatcherProdutos();

            wDispatcher.IncluirProduto(pProduto);
        }

        public void AlterarProduto(Produto pProduto)
        {
            var wDispatcher = new DAL.DispatcherProdutos();

            wDispatcher.AlterarProduto(pProduto);
        }

        /// <summary>
        /// The count method below takes the same filters without pStartRow and pMaxRows, so a
        /// caller can pair a page with its total.
        /// </summary>
        public Produtos ConsultarProduto_ListaPaginada(int pCodigoProduto, string pNomeProduto, int pTipoProduto, int pCodigoEsteira, int pStartRow, int pMaxRows)
        {
            var wDispatcher = new DAL.DispatcherProdutos();
            return wDispatcher.ConsultarProduto_ListaPaginada(pCodigoProduto, pNomeProduto, pTipoProduto, pCodigoEsteira, pStartRow, pMaxRows);
        }

        public int ConsultarProduto_QtdListaPaginada(int pCodigoProduto, string pNomeProduto, int pTipoProduto, int pCodigoEsteira)
        {
            var wDispatcher = new DAL.DispatcherProdutos();
            return wDispatcher.ConsultarProduto_QtdListaPaginada(pCodigoProduto, pNomeProduto, pTipoProduto, pCodigoEsteira);
        }

        /// <summary>
        /// Returns false when the product is null, has no risk limits, or has no bracket that fits
        /// the age. pVlrMaxEncontrado is reset to 0 first, so it stays 0 in each of those cases.
        /// </summary>
        public bool ValidarRiscoLimiteIdade(Produto pProduto, double pValor, int pIdadeCliente, ref double pVlrMaxEncontrado)
        {
            bool wValidacao = true;

            pVlrMaxEncontrado = 0;

            if (pProduto != null && pProduto.LimitesRiscoMaximo != null && pProduto.LimitesRiscoMaximo.Count > 0)
            {
                ProdRiscoMaximo wProdRiscoMaximoEncontrado = null;

                for (int i = 0; i < pProduto.LimitesRiscoMaximo.Count; i++)
                {
                    // The first entry whose IdadeMaxima is strictly greater than the age wins, so
                    // list order matters and an age equal to a limit falls through to a later
                    // entry. Example: with limits (60, 5000) then (80, 2000), age 65 skips the
                    // first and picks the second, giving a maximum of 2000.
                    if (pProduto.LimitesRiscoMaximo[i].IdadeMaxima > pIdadeCliente)
                    {
                        wProdRiscoMaximoEncontrado = pProduto.LimitesRiscoMaximo[i];
                        pVlrMaxEncontrado = wProdRiscoMaximoEncontrado.ValorMaximoOperacao;

                        break;
                    }
                }

                if (wProdRiscoMaximoEncontrado == null) return false;

                // The value is rounded to two decimals before comparing, and equality passes. With
                // a maximum of 2000, a value of 2000.004 rounds to 2000.00 and is valid, while
                // 2000.01 fails.
                if (wProdRiscoMaximoEncontrado.ValorMaximoOperacao < System.Math.Round(pValor, 2))
                {
                    wValidacao = false;
                }
            }
            else
            {
                wValidacao = false;
            }

            return wValidacao;
        }

        #region IExtrairDadosCSV Members

        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            var wDispatcher = new DAL.DispatcherProdutos();
            return wDispatcher.GetDataSetToCSV(pLoginUsuario);
        }

        #endregion

        public List<Produto> ObterListaProdutosTipoProduto(TipoProduto pTipoProduto)
        {
            // Loads the whole product list on every call and keeps the entries whose TipoProduto
            // equals the argument.
            return ObterListaProdutos().Where(p => p.TipoProduto == pTipoProduto)
                .ToList();
        }
    }
}
