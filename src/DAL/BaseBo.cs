namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Classe base do BPO para todos os BO'S
    /// </summary>
    internal class BaseBo
    {
        #region Atributos

        private string codInstalacao;
        /// <summary>
        /// Lets business objects hold one transactional dispatcher so the dispatchers they use can
        /// be attached to the same transaction.
        /// </summary>
        private DispatcherTransacionalJD dspTransacional;
        #endregion Atributos


        #region Propriedades
        /// <summary>
        /// Propriedade usada para identificar o código da instalação
        /// Acessa a BPOAcesso
        /// </summary>
        public string CodigoInstalacao
        {
            get { return codInstalacao; }
            set { codInstalacao = value; }
        }

        public DispatcherTransacionalJD DSPTransacional
        {
            get { return this.dspTransacional; }
            set { this.dspTransacional = value; }
        }
        #endregion Propriedades

    }

}
