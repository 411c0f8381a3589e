/*
 * Works out, from a consignment layout and a proposal type, how many authorization codes a
 * proposal has, how many of them are required, and whether a registration code applies. The
 * constructor stores both inputs and immediately runs CarregarConfiguracao, so the three result
 * properties are filled once, at construction. Setting LayoutConsignacao or TipoProposta
 * afterwards does not recompute them. Each layout branch returns early, and any layout not matched
 * falls through to zeros and false.
 */
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

namespace TELVOVIO.BPOConsig.DML
{
    public class AverbacaoParametros
    {
        /// <summary>
        /// Order matters: both properties must be assigned before CarregarConfiguracao reads them.
        /// </summary>
        public AverbacaoParametros(TiposConsig.LayoutConsignacao pLayoutConsignacao, TiposConsig.TipoProposta pTipoProposta)
        {
            LayoutConsignacao = pLayoutConsignacao;
            TipoProposta = pTipoProposta;
            CarregarConfiguracao();
        }

        public TiposConsig.LayoutConsignacao LayoutConsignacao { get; set; }

        public TiposConsig.TipoProposta TipoProposta { get; set; }

        public int QuantidadeCodigosAutorizacao { get; set; }

        public int QuantidadeObrigatoriaCodigosAutorizacao { get; set; }

        public bool PossuiCodigoAverbacao { get; set; }

        private void CarregarConfiguracao()
        {
            #region Exercito
            // Exercito and Exercito_BPO share one rule set: four codes in total, with the required
            // count chosen by proposal type. For example, TipoProposta.Retencao gives 4 codes with
            // 2 of them required.
            if (LayoutConsignacao == TiposConsig.LayoutConsignacao.Exercito || LayoutConsignacao == TiposConsig.LayoutConsignacao.Exercito_BPO)
            {
                QuantidadeCodigosAutorizacao = 4;

                // A proposal type listed in none of the three branches leaves
                // QuantidadeObrigatoriaCodigosAutorizacao at its default 0, while
                // QuantidadeCodigosAutorizacao stays 4.
                if (TipoProposta == TiposConsig.TipoProposta.Nova || TipoProposta == TiposConsig.TipoProposta.Transfer || TipoProposta == TiposConsig.TipoProposta.Portabilidade)
                {
                    QuantidadeObrigatoriaCodigosAutorizacao = 3;
                }
                else if (TipoProposta == TiposConsig.TipoProposta.Refinanciamento
                    || TipoProposta == TiposConsig.TipoProposta.Retencao
                    || TipoProposta == TiposConsig.TipoProposta.RefinPortabilidadePos
                    || TipoProposta == TiposConsig.TipoProposta.RefinTransferPos
                    || TipoProposta == TiposConsig.TipoProposta.TransferEspecialPos
                    )
                {
                    QuantidadeObrigatoriaCodigosAutorizacao = 2;
                }
                else if (TipoProposta == TiposConsig.TipoProposta.RefinTransfer
                    || TipoProposta == TiposConsig.TipoProposta.RefinPortabilidade)
                {
                    QuantidadeObrigatoriaCodigosAutorizacao = 4;
                }

                PossuiCodigoAverbacao = false;

                return;
            }
            #endregion

            #region Siape
            if (LayoutConsignacao == TiposConsig.LayoutConsignacao.Siape || LayoutConsignacao == TiposConsig.LayoutConsignacao.Siape_BPO)
            {
                QuantidadeCodigosAutorizacao = 0;
                QuantidadeObrigatoriaCodigosAutorizacao = 0;
                PossuiCodigoAverbacao = false;
                return;
            }
            #endregion

            #region Marinha
            // Marinha and Aeronautica get the same result: one code, which is required, with
            // PossuiCodigoAverbacao true. They are the only layouts here that set it to true.
            if (LayoutConsignacao == TiposConsig.LayoutConsignacao.Marinha)
            {
                QuantidadeCodigosAutorizacao = 1;
                QuantidadeObrigatoriaCodigosAutorizacao = 1;
                PossuiCodigoAverbacao = true;
                return;
            }
            #endregion

            #region Aeronautica
            if (LayoutConsignacao == TiposConsig.LayoutConsignacao.Aeronautica)
            {
                QuantidadeCodigosAutorizacao = 1;
                QuantidadeObrigatoriaCodigosAutorizacao = 1;
                PossuiCodigoAverbacao = true;
                return;
            }
            #endregion

            #region Exercito - QiTech
            // Exercito_QiTech and Exercito_UY3 count codes only for Transfer, Portabilidade and
            // RefinTransfer (4 in total, 3 required). Every other type gets 0 and 0, unlike the
            // Exercito branch, which always reports 4.
            if (LayoutConsignacao == TiposConsig.LayoutConsignacao.Exercito_QiTech || LayoutConsignacao == TiposConsig.LayoutConsignacao.Exercito_UY3)
            {
                if (TipoProposta == TiposConsig.TipoProposta.Transfer || TipoProposta == TiposConsig.TipoProposta.Portabilidade || TipoProposta == TiposConsig.TipoProposta.RefinTransfer)
                {
                    QuantidadeCodigosAutorizacao = 4;
                    QuantidadeObrigatoriaCodigosAutorizacao = 3;
                }
                else
                {
                    QuantidadeObrigatoriaCodigosAutorizacao = 0;
                    QuantidadeCodigosAutorizacao = 0;
                }

                PossuiCodigoAverbacao = false;

                return;
            }
            #endregion

            #region Padrão
            // Reached by every layout not matched above.
            QuantidadeCodigosAutorizacao = 0;
            QuantidadeObrigatoriaCodigosAutorizacao = 0;
            PossuiCodigoAverbacao = false;
            return;
            #endregion
        }
    }
}
