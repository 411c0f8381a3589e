/*
 * A plain serializable record of one benefits club, holding product, user and financing codes,
 * grace periods and a price. No defaults, checks or derived values are applied.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class ClubeBeneficios
    {
        #region PROPRIEDADES
        public int Codigo { get; set; }
        public string Nome { get; set; }
        public int CodigoProduto { get; set; }
        public string Vigencia { get; set; }
        public string Renovacao { get; set; }
        /// <summary>
        /// Both grace periods are plain ints, with no unit or range fixed here.
        /// </summary>
        public int TempoCarenciaCancelamento { get; set; }
        public int CodigoUsuario { get; set; }
        public DateTime DataCadastro { get; set; }
        /// <summary>
        /// A double, so money arithmetic on it is subject to binary rounding.
        /// </summary>
        public double Valor { get; set; }
        public int TempoCarenciaAlteracao { get; set; }
        public int CodigoHistoricoFinanceiro { get; set; }
        public string CodigoTabelaFinanciamento { get; set; }
        public string Apolice { get; set; }
        public TiposConsig.TipoClubeBeneficios TipoClubeBeneficios { get; set; }
        #endregion
    }
}
