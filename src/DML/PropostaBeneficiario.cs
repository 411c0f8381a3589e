/*
 * Holds the payee attached to one proposal, linked by NumeroProposta. Bank routing data is kept as
 * separate strings.
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.Util;
using System;
using System.Text; using System.Linq;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o beneficiário da proposta
    /// </summary>
    [Serializable()]
    public class PropostaBeneficiario
    {
        #region Propriedades Normais

        public int NumeroProposta { get; set; }

        public TiposConsig.TipoBeneficiarioProposta TipoBeneficiario { get; set; }

        public string NomeBeneficiario { get; set; }

        public string CGCBeneficiario { get; set; }

        public TiposConsig.TipoConta TipoConta { get; set; }

        /// <summary>
        /// The bank, agency and account numbers and their check digits are strings. Leading zeros
        /// are therefore kept, and no digit check is done here.
        /// </summary>
        public string NumeroBanco { get; set; }

        public string NumeroAgencia { get; set; }

        public string NumeroDVAgencia { get; set; }

        public string NumeroConta { get; set; }

        public string NumeroDVConta { get; set; }

        public string ChaveExterna { get; set; }
        #endregion
    }
}
