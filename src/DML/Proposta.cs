/*
 * Serializable proposal record holding identifiers, client data, amounts, rates, organization
 * codes, formalization links, status flags, and linked transfer, refinancing and promotora data.
 * Almost every member is an auto-property with no validation; two carry logic. Beneficiario
 * creates an empty PropostaBeneficiario on first read, so its getter never returns null.
 * TipoPropostaBack is computed on each read by converting TipoProposta through
 * TiposConsig.ConverterTipoProposta and then TiposBack.ConverterTipoProposta. It therefore cannot
 * be set, and it follows any change to TipoProposta.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.Util;
using System;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa uma proposta
    /// </summary>
    [Serializable()]
    public class Proposta
    {
        #region Propriedades Normais

        public int NumeroProposta { get; set; }

        public int NumeroLote { get; set; }

        public int CodigoCliente { get; set; }

        public int CodigoProponente { get; set; }

        #endregion

        #region Propriedades com Regras

        private PropostaBeneficiario _beneficiario;
        public PropostaBeneficiario Beneficiario
        {
            get
            {
                // Lazy creation: assigning null through the setter only clears the field, and the
                // next read builds a fresh empty instance, so values set on the discarded instance
                // are lost.
                if (_beneficiario == null)
                {
                    _beneficiario = new PropostaBeneficiario();
                }
                return _beneficiario;
            }
            set { _beneficiario = value; }
        }

        public int CodigoEsteira { get; set; }

        public TiposConsig.TipoPessoa TipoPessoa { get; set; }

        private TiposConsig.TipoProposta _tipoProposta;
        public TiposConsig.TipoProposta TipoProposta { get { return _tipoProposta; } set { _tipoProposta = value; } }

        public string CPFCliente { get; set; }

        public string NomeCliente { get; set; }

        public string Matricula { get; set; }

        /// <summary>
        /// DateTime members default to DateTime.MinValue when never assigned, and they have no
        /// nullable marker, so an unset date cannot be told from a real one.
        /// </summary>
        public DateTime DataNascimento { get; set; }

        /// <summary>
        /// Monetary amounts are double, so values such as 0.1 are held in binary floating point,
        /// and sums can carry small rounding differences.
        /// </summary>
        public double ValorSolicitado { get; set; }

        public double ValorFinanciado { get; set; }

        public double ValorIOF { get; set; }

        public double ValorCompra { get; set; }

        public double ValorRefin { get; set; }

        public double ValorDespesas { get; set; }

        public double ValorComissao { get; set; }

        public double Coeficiente { get; set; }

        public int Prazo { get; set; }

        public double ValorParcela { get; set; }

        public double ValorBruto { get; set; }

        public double ValorLiquidoCliente { get; set; }

        /// <summary>
        /// Each rate is stored as a monthly and a yearly value set independently, and nothing here
        /// keeps the two consistent.
        /// </summary>
        public double TaxaCLMes { get; set; }

        public double TaxaCLAno { get; set; }

        public double TaxaAPMes { get; set; }

        public double TaxaAPAno { get; set; }

        public double TaxaNominalMes { get; set; }

        public double TaxaNominalAno { get; set; }

        public double TaxaCETMes { get; set; }

        public double TaxaCETAno { get; set; }

        /// <summary>
        /// Each organizational unit is stored as a code plus a name, both set separately; the name
        /// is not looked up from the code.
        /// </summary>
        public int CodigoBanco { get; set; }

        public string NomeBanco { get; set; }

        public int CodigoMatriz { get; set; }

        public string NomeMatriz { get; set; }

        public int CodigoGerente { get; set; }

        public string NomeGerente { get; set; }

        public int CodigoPromotora { get; set; }

        public string NomePromotora { get; set; }

        public int CodigoOperador { get; set; }

        public string NomeOperador { get; set; }

        public int CodigoLoja { get; set; }

        public string NomeLoja { get; set; }

        public int CodigoEmpregador { get; set; }

        public string NomeEmpregador { get; set; }

        public int CodigoOrgao { get; set; }

        public string NomeOrgao { get; set; }

        public int CodigoProduto { get; set; }

        public string NomeProduto { get; set; }

        public double ValorTC { get; set; }

        public double ValorSeguro { get; set; }

        public int CodigoSeguradora { get; set; }

        public int IDTabelaFinanciamento { get; set; }

        public string NumeroTabela { get; set; }

        public string NomeTabela { get; set; }

        public DateTime DataPrimeiroVencimento { get; set; }

        public DateTime DataUltimoVencimento { get; set; }

        public string NumeroContrato { get; set; }

        public string NumeroOperacaoConsignada { get; set; }

        public string NumeroADE { get; set; }

        public int NumeroPropostaRefinPort { get; set; }

        public string IDExterno { get; set; }

        public string IDFormalizacao { get; set; }

        public string URLCCB { get; set; }

        public string URLCCB2 { get; set; }

        public string URLFormalizacao { get; set; }

        public TiposConsig.TipoFormalizacao TipoFormalizacao { get; set; }

        public TiposConsig.TipoEnvioFormalizacao TipoEnvioFormalizacao { get; set; }

        public string IDCCB { get; set; }

        public DateTime DataDesembolso { get; set; }

        /// <summary>
        /// These three booleans are independent of each other, and nothing here ties them to
        /// StatusProposta.
        /// </summary>
        public bool PropostaAverbada { get; set; }

        public bool PropostaCadastradaNoBanco { get; set; }

        public bool PropostaPaga { get; set; }

        public DateTime DataBase { get; set; }

        /// <summary>
        /// The conversion runs through TiposConsig first, then TiposBack. Any exception either
        /// converter raises for a value surfaces on every read of this property.
        /// </summary>
        public TiposBack.TipoProposta TipoPropostaBack
        {
            get
            {
                return TiposBack.ConverterTipoProposta(TiposConsig.ConverterTipoProposta(this.TipoProposta));
            }
        }

        public TiposConsig.TipoSituacaoProposta StatusProposta { get; set; }

        public DateTime DataCadastro { get; set; }

        public string CodigoUsuario { get; set; }

        /// <summary>
        /// DadosTransfer, DadosRefin and DadosPromotora have no lazy creation, unlike Beneficiario,
        /// so they stay null until assigned.
        /// </summary>
        public PropostaTransfer DadosTransfer { get; set; }

        public PropostasRefin DadosRefin { get; set; }

        public bool PropostaSaqueTotalFGTS { get; set; }

        public Promotora DadosPromotora { get; set; }

        public string NumeroCessao { get; set; }

        public int NumeroPropostaOriginalTransfer { get; set; }

        public string LoginUsuario { get; set; }

        public int CodigoClubeBeneficios { get; set; }

        public TiposConsig.OrigemProposta OrigemProposta { get; set; }

        public TiposConsig.TipoAutenticacaoFormalizacao AutenticacaoFormalizacao { get; set; }
        #endregion
    }
}
