/*
 * Holds a product's configuration: age and value ranges, pipeline and formalization codes,
 * calculation and fee types, and per-product risk limits. Only CodigoEDescricao and HorarioCorte
 * compute their values; everything else is stored as set.
 */
using TELVOVIO.Util;
using System;
using System.Collections.Generic;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Produto
    {
        #region Propriedades Normais
        /// <summary>
        /// Recomputed on each read. The product code's decimal text and a width of 6 go to
        /// Caracter.StrZ, and its result is joined to the name as "result - name". For code 42 and
        /// name X this gives StrZ("42", 6) followed by " - X". A null name leaves the text ending
        /// in " - ".
        /// </summary>
        public string CodigoEDescricao { get { return string.Format("{0} - {1}", Caracter.StrZ(Convert.ToString(CodigoProduto), 6), NomeProduto); } }
        private int _codigoProduto;
        public int CodigoProduto { get { return _codigoProduto; } set { _codigoProduto = value; } }

        public TiposConsig.TipoProduto TipoProduto { get; set; }

        private string _nomeProduto;
        public string NomeProduto { get { return _nomeProduto; } set { _nomeProduto = value; } }

        public int IdadeMinima { get; set; }

        public int IdadeMaxima { get; set; }

        public double ValorMinimoOperacao { get; set; }

        public double ValorMaximoOperacao { get; set; }

        public int CodigoEsteira { get; set; }

        public int CodigoFormalizacao { get; set; }

        public string NomeEsteira { get; set; }

        public TiposConsig.TipoCalculoSimulacao TipoCalculoSimulacao { get; set; }

        public TiposConsig.TipoIOC TipoIOC { get; set; }

        public bool FinanciaIOC { get; set; }

        public string PrefixoOperacao { get; set; }

        public string MascaraOperacao { get; set; }

        public bool CalcularDVOperacao { get; set; }

        public int CodigoModalidade { get; set; }

        public bool ValidaBancoDigital { get; set; }

        public bool AlertaNaoPerturbe { get; set; }

        public bool BloqueiaNaoPerturbe { get; set; }

        /// <summary>
        /// Returns fixed text on every read and cannot be set, so every product reports the same
        /// cut-off regardless of its other settings.
        /// </summary>
        public string HorarioCorte { get { return "23:59:59"; } }

        public int IDCamposObrigatorios { get; set; }

        public int IDDocumentosObrigatorios { get; set; }

        public string IDTemplateCCB { get; set; }

        public TiposConsig.TipoValor TipoValorTC { get; set; }

        public double ValorTC { get; set; }

        public TiposConsig.TipoValor TipoValorSeguro { get; set; }

        public double ValorRegraSeguro { get; set; }

        public int CodigoSeguradora { get; set; }

        /// <summary>
        /// Null until assigned. Entries are not checked against this product's CodigoProduto.
        /// </summary>
        public List<ProdRiscoMaximo> LimitesRiscoMaximo { get; set; }

        #endregion


    }
}
