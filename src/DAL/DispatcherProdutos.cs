/*
 * Maps product records between stored procedures and the Produto and Produtos model objects. Each
 * method builds a positional object array and passes it by ref to AcessoTabelasJD. The method then
 * either converts the returned DataSet rows into model objects or reads a single output value back
 * from the array's last slot. Full product rows all go through PreencherDataSetProduto, while the
 * short list fills only code, name and type. Inclusion and alteration write the product first and
 * then its age-based risk limits in separate calls, and the page and count queries share one
 * procedure switched by an "N"/"S" flag.
 */
using System;
using System.Data;
using TELVOVIO.Util;
using TELVOVIO.BPOAcesso;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Holds no fields besides the procedure-name constants, so each public method is independent
    /// of the others and needs no call order.
    /// </summary>
    class DispatcherProdutos : DispatcherBaseJD
    {
        #region Declaração Procedures Banco Dados

        /// <summary>
        /// Each constant names the procedure a method calls; the object arrays built below are
        /// positional, so their order and length must track that procedure's parameters.
        /// </summary>
        private const string PROC_PRODUTOS_LISTA = "JD_SP_PRODUTO_LISTA_V2";
        private const string PROC_PRODUTOS_CONSULTAR = "JD_SP_PRODUTOS_CONSULTAR_V11";
        private const string PROC_PRODUTOS_CONSULTAR_DESCRICAO = "JD_SP_PRODUTOS_CONSULTAR_DESCRICAO";
        private const string PROC_PRODUTOS_CONSULTAR_PROPOSTA = "JD_SP_PRODUTOS_CONSULTAR_PROPOSTA_V6";
        private const string PROC_PRODUTOS_INCLUIR = "JD_SP_PRODUTOS_INCLUIR_V10";
        private const string PROC_PRODUTOS_ALTERAR = "JD_SP_PRODUTOS_ALTERAR_V11";
        private const string PROC_PRODUTOS_LISTA_PAGINADA = "JD_SP_PRODUTO_LISTA_PAG_V10";
       
        /// <summary>
        /// These procedures handle one risk-limit row per call, so saving a product's limits takes
        /// one call per entry in LimitesRiscoMaximo.
        /// </summary>
        private const string PROC_PRODUTOS_RISCOIDADE_INCLUIR = "JD_SP_PRODUTOS_RISCOIDADE_INCLUIR";
        private const string PROC_PRODUTOS_RISCOIDADE_EXCLUIR = "JD_SP_PRODUTOS_RISCOIDADE_EXCLUIR";

        /// <summary>
        /// Used only by GetDataSetToCSV, which hands the resulting DataSet back without mapping it.
        /// </summary>
        private const string PROC_PRODUTOS_DATASET_CSV = "JD_SP_PRODUTOS_DATASET_CSV_V1";

        #endregion

        /// <summary>
        /// Retorna lista de produtos
        /// </summary>
        /// <returns>Produtos</returns>
        public Produtos ObterListaProdutos()
        {
            // The list procedure takes no arguments, so an empty array is passed by ref.
            object[] objPar = new object[0];

            DataSet _objds = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_LISTA, ref objPar);

            Produtos _objprdrtn = new Produtos();

            //***********************************
            //***HEADER (Tables[0])
            //***********************************
            foreach (DataRow _drrow in _objds.Tables[0].Rows)
            {
                // Only code, name and type are filled here; every other Produto field keeps its
                // default, so callers that need limits, flags or values must use ConsultarProduto
                // instead.
                _objprdrtn.Add(new Produto()
                {
                    CodigoProduto = Convert.ToInt32(_drrow["PRCODPROD"]),
                    NomeProduto = Convert.ToString(_drrow["PRNOMEPROD"]),
                    TipoProduto = TiposConsig.ConverterTipoProduto(Convert.ToInt32(_drrow["PRTPPROD"]))
                });
            }

            return _objprdrtn;
        }

        public string ConsultarDescricaoProduto(int pCodigoProduto)
        {
            // The second slot, pre-filled with 80 spaces, is the one read back after the call; the
            // DataSet returned by ObterRegistros is ignored.
            object[] objPar = new object[] { pCodigoProduto, string.Empty.PadLeft(80, ' ') };

            AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_CONSULTAR_DESCRICAO, ref objPar);

            // The description comes from the last array element as it stands after the call, not
            // from any result table.
            return Convert.ToString(objPar[objPar.Length - 1]);
        }


        /// <summary>
        /// Consulta de produto pelo numero da Proposta
        /// </summary>
        /// <param name="pNumeroProposta"></param>
        /// <returns>Produto</returns>
        public Produto ConsultarProdutoProposta(int pNumeroProposta)
        {
            object[] objPar = new object[] { pNumeroProposta};

            DataSet _objds = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_CONSULTAR_PROPOSTA, ref objPar);

            Produto _objPrdRtn = null;

            // Returns null when the procedure yields no table or an empty first table; if several
            // rows come back, only the first is mapped.
            if (_objds.Tables.Count > 0)
            {
                if (_objds.Tables[0].Rows.Count > 0)
                {
                    // The object created here is immediately replaced by the one
                    // PreencherDataSetProduto builds from the row.
                    _objPrdRtn = new Produto();
                    DataRow _dr = _objds.Tables[0].Rows[0];
                    _objPrdRtn = PreencherDataSetProduto(_dr);
                }
            }

            return _objPrdRtn;
        }


        /// <summary>
        /// Consulta de produto pelo codigo do produto
        /// </summary>
        /// <param name="pCodigoProduto"></param>
        /// <returns>Produto</returns>
        public Produto ConsultarProduto(int pCodigoProduto)
        {
            object[] objPar = new object[] { pCodigoProduto };

            // Two result tables are read: the product row in Tables[0] and its age risk limits in
            // Tables[1].
            DataSet _objds = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_CONSULTAR, ref objPar);

            Produto _objPrdRtn = null;

            if (_objds.Tables.Count > 0)
            {
                if (_objds.Tables[0].Rows.Count > 0)
                {
                    _objPrdRtn = new Produto();
                    DataRow _dr = _objds.Tables[0].Rows[0];
                    _objPrdRtn=PreencherDataSetProduto(_dr);
                }

                // Each limit row pairs a maximum age with a maximum operation value; when the
                // second table is empty, LimitesRiscoMaximo is left as the new Produto set it.
                if (_objds.Tables[1].Rows.Count > 0)
                {
                    _objPrdRtn.LimitesRiscoMaximo = new System.Collections.Generic.List<ProdRiscoMaximo>();

                    foreach (DataRow _dr in _objds.Tables[1].Rows)
                    {
                        _objPrdRtn.LimitesRiscoMaximo.Add(new ProdRiscoMaximo()
                        {
                            CodigoProduto=Convert.ToInt32(_dr["PICODPRD"]),
                            IdadeMaxima=Convert.ToInt32(_dr["PIIDADEMAX"]),
                            ValorMaximoOperacao= Convert.ToDouble(_dr["PIVLROPERMAX"])
                        });
                    }
                }
            }

            return _objPrdRtn;
        }

        /// <summary>
        /// Inclui um produto
        /// </summary>
        /// <param name="pProduto">Produto</param>
        public void IncluirProduto(Produto pProduto)
        {
            // Boolean properties go as "S"/"N" and typed values through the TiposConsig
            // converters; the final 0 is the slot from which the new product code is read after
            // the call.
            object[] objPar = new object[] {pProduto.NomeProduto, TiposConsig.ConverterTipoProduto(pProduto.TipoProduto), pProduto.IdadeMinima, 
                pProduto.IdadeMaxima, pProduto.ValorMinimoOperacao, pProduto.ValorMaximoOperacao, pProduto.CodigoEsteira, TiposConsig.ConverterTipoCalculoSimulacao(pProduto.TipoCalculoSimulacao), TiposConsig.ConverterTipoIOC(pProduto.TipoIOC), (pProduto.FinanciaIOC ? "S" : "N"), pProduto.PrefixoOperacao, pProduto.MascaraOperacao, 
                (pProduto.CalcularDVOperacao ? "S" : "N"), pProduto.CodigoModalidade, (pProduto.ValidaBancoDigital ? "S" : "N"),
                (pProduto.AlertaNaoPerturbe ? "S" : "N"), (pProduto.BloqueiaNaoPerturbe ? "S" : "N"),
                pProduto.CodigoFormalizacao, pProduto.IDCamposObrigatorios, pProduto.IDTemplateCCB, TiposConsig.ConverterTipoValor(pProduto.TipoValorTC),pProduto.ValorTC, TiposConsig.ConverterTipoValor(pProduto.TipoValorSeguro), pProduto.ValorRegraSeguro, pProduto.CodigoSeguradora,
                pProduto.IDDocumentosObrigatorios, 0};
            int _intIdProd = AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_INCLUIR, ref objPar);

            // The code used as the key for the limit rows is the value read from the output slot,
            // not the value ExecutarRequisicao returns.
            _intIdProd = Convert.ToInt32(objPar[objPar.Length - 1]);

            // A null list skips limit insertion, and an empty list also inserts nothing.
            if (pProduto.LimitesRiscoMaximo != null)
            {
                foreach (ProdRiscoMaximo _limite in pProduto.LimitesRiscoMaximo)
                {
                    objPar = new object[] {_intIdProd, _limite.IdadeMaxima, _limite.ValorMaximoOperacao};
                    AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_RISCOIDADE_INCLUIR, ref objPar);
                }
            }
        }

        /// <summary>
        /// Altera um produto
        /// </summary>
        /// <param name="pProduto">Produto</param>
        public void AlterarProduto(Produto pProduto)
        {
            // Same layout as the inclusion array, but led by CodigoProduto and without the
            // trailing output slot.
            object[] objPar = new object[] { pProduto.CodigoProduto, pProduto.NomeProduto, TiposConsig.ConverterTipoProduto(pProduto.TipoProduto), pProduto.IdadeMinima, 
                pProduto.IdadeMaxima, pProduto.ValorMinimoOperacao, pProduto.ValorMaximoOperacao, pProduto.CodigoEsteira, TiposConsig.ConverterTipoCalculoSimulacao(pProduto.TipoCalculoSimulacao), TiposConsig.ConverterTipoIOC(pProduto.TipoIOC), (pProduto.FinanciaIOC ? "S" : "N"), pProduto.PrefixoOperacao, 
                pProduto.MascaraOperacao, (pProduto.CalcularDVOperacao ? "S" : "N"), pProduto.CodigoModalidade, (pProduto.ValidaBancoDigital ? "S" : "N"),
                (pProduto.AlertaNaoPerturbe ? "S" : "N"), (pProduto.BloqueiaNaoPerturbe ? "S" : "N"),pProduto.CodigoFormalizacao, 
                pProduto.IDCamposObrigatorios, pProduto.IDTemplateCCB, TiposConsig.ConverterTipoValor(pProduto.TipoValorTC), pProduto.ValorTC, TiposConsig.ConverterTipoValor(pProduto.TipoValorSeguro), pProduto.ValorRegraSeguro, pProduto.CodigoSeguradora,
                pProduto.IDDocumentosObrigatorios};

            AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_ALTERAR, ref objPar);

            //Faz exclusão e inclusão das informações de rele de idade
            if (pProduto.LimitesRiscoMaximo != null)
            {
                // Stored limits are replaced only when LimitesRiscoMaximo is non-null: null leaves
                // them untouched, while an empty list deletes them all and adds none. For example,
                // a product with a stored limit and an empty list ends with no limits.
                objPar = new object[] { pProduto.CodigoProduto};
                AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_RISCOIDADE_EXCLUIR, ref objPar);

                foreach (ProdRiscoMaximo _limite in pProduto.LimitesRiscoMaximo)
                {
                    objPar = new object[] { pProduto.CodigoProduto, _limite.IdadeMaxima, _limite.ValorMaximoOperacao };
                    AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_RISCOIDADE_INCLUIR, ref objPar);
                }
            }
        }

        /// <summary>
        /// Consutar Produto - Lista Paginada
        /// </summary>
        /// <param name="pCodigoProduto"></param>
        /// <param name="pNomeProduto"></param>
        /// <param name="pTipoProduto"></param>
        /// <param name="pCodigoEsteira"></param>
        /// <param name="pStartRow"></param>
        /// <param name="pMaxRows"></param>
        /// <returns></returns>
        public Produtos ConsultarProduto_ListaPaginada(int pCodigoProduto, string pNomeProduto, int pTipoProduto, int pCodigoEsteira, int pStartRow, int pMaxRows)
        {
            // Returns null rather than an empty Produtos when no rows match the filters.
            Produtos _produtos = null;

            // The "N" flag asks for page rows bounded by pStartRow and pMaxRows; the last 0 is the
            // count slot, which this method does not read.
            object[] objPar = new object[] {
               pCodigoProduto,pNomeProduto,pTipoProduto,pCodigoEsteira,"N",pStartRow,pMaxRows,0
            };

            DataSet _dtsPedidos = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_LISTA_PAGINADA, ref objPar);

            if (_dtsPedidos.Tables.Count > 0 && _dtsPedidos.Tables[0].Rows.Count > 0)
            {
                _produtos = new Produtos();

                foreach (DataRow _dr in _dtsPedidos.Tables[0].Rows)
                {
                    _produtos.Add(PreencherDataSetProduto(_dr));
                }
            }

            return _produtos;
        }

        /// <summary>
        /// Retorna número da quantidade de Produtos para Paginação
        /// </summary>
        /// <returns></returns>
        public int ConsultarProduto_QtdListaPaginada(int pCodigoProduto, string pNomeProduto, int pTipoProduto, int pCodigoEsteira)
        {
            // Same procedure as the page query, but "S" asks for the total only, so start and max
            // rows go as 0 and the count is read from the last slot. The filters should match the
            // ones given to ConsultarProduto_ListaPaginada for the count to describe those pages.
            object[] objPar = new object[] {
               pCodigoProduto, pNomeProduto, pTipoProduto, pCodigoEsteira,"S",0,0,0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PRODUTOS_LISTA_PAGINADA, ref objPar);
            return Convert.ToInt32(objPar[objPar.Length - 1]);
        }

        /// <summary>
        /// Preenche produto a partir do DataRow
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        private Produto PreencherDataSetProduto(DataRow dr)
        {
            // Every column named here must be present in any result set passed in, or the DataRow
            // indexer throws ArgumentException. A DBNull in a numeric column makes Convert throw.
            // A flag is true only for an exact "S", so "s", "N" or an empty value all read as
            // false.
            return new Produto()
            {
                CodigoProduto = Convert.ToInt32(dr["PRCODPROD"]),
                NomeProduto = Convert.ToString(dr["PRNOMEPROD"]),
                TipoProduto = TiposConsig.ConverterTipoProduto(Convert.ToInt32(dr["PRTPPROD"])),
                IdadeMinima = Convert.ToInt32(dr["PRIDADEMIN"]),
                IdadeMaxima = Convert.ToInt32(dr["PRIDADEMAX"]),
                ValorMinimoOperacao = Convert.ToDouble(dr["PRVLROPERMIN"]),
                ValorMaximoOperacao = Convert.ToDouble(dr["PRVLROPERMAX"]),
                CodigoModalidade = Convert.ToInt32(dr["PRCODMD"]),
                CodigoEsteira = Convert.ToInt32(dr["PRCODEST"]),
                NomeEsteira = Convert.ToString(dr["EMNOMEEST"]),
                TipoCalculoSimulacao = TiposConsig.ConverterTipoCalculoSimulacao(Convert.ToString(dr["PRTPCALCSIMU"])),
                TipoIOC = TiposConsig.ConverterTipoIOC(Convert.ToInt32(dr["PRTPIOC"])),
                FinanciaIOC = (Convert.ToString(dr["PRFINIOC"]) == "S"),
                ValidaBancoDigital = (Convert.ToString(dr["PRVALBCODIG"]) == "S"),
                AlertaNaoPerturbe = (Convert.ToString(dr["PRALERTNAOPERT"]) == "S"),
                BloqueiaNaoPerturbe = (Convert.ToString(dr["PRBLQNAOPERT"]) == "S"),
                PrefixoOperacao = Convert.ToString(dr["PRPREFIXOPER"]),
                MascaraOperacao = Convert.ToString(dr["PRPICTOPER"]),
                CalcularDVOperacao = (Convert.ToString(dr["PRCALCDVOPER"]) == "S"),
                CodigoFormalizacao = Convert.ToInt32(dr["PRIDFORM"]),
                IDCamposObrigatorios = Convert.ToInt32(dr["PRIDCMPOBRIG"]),
                IDDocumentosObrigatorios = Convert.ToInt32(dr["PRIDDOCOBRIG"]),
                IDTemplateCCB = Convert.ToString(dr["PRIDCCB"]),
                TipoValorTC = TiposConsig.ConverterTipoValor(Convert.ToString(dr["PRTPVLRTC"])),
                ValorTC = Convert.ToDouble(dr["PRVLRTC"]),
                TipoValorSeguro = TiposConsig.ConverterTipoValor(Convert.ToString(dr["PRTPVLRSEG"])),
                ValorRegraSeguro = Convert.ToDouble(dr["PRVLRSEG"]),
                CodigoSeguradora = Convert.ToInt32(dr["PRCODSEG"])
            };
        }

        /// <summary>
        /// Obtem os dados a para montar o arquivo vvv_Produtos.csv
        /// </summary> 
        /// <returns></returns>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // The login is the only value sent, and the DataSet comes back unmapped for the caller
            // to turn into the file.
            object[] objPar = new object[] { pLoginUsuario };
            DataSet _dtsRetorno = AcessoTabelasJD.ObterRegistros(PROC_PRODUTOS_DATASET_CSV, ref objPar);

            return _dtsRetorno;
        }
    }
}
