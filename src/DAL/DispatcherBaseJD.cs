using TELVOVIO.Dados;
using System;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Classe base dos despachantes
    /// </summary>
    public abstract class DispatcherBaseJD : IDispatcherBase
    {
        #region Atributos

        private IDALDados fDALDados;
        private BaseTabelas acessoTabela;
        private string codInstalacao;
        private string nomeAmbiente;

        internal string CodigoInstalacao
        {
            get { return codInstalacao; }
            set { codInstalacao = value; }
        }

        internal string NomeAmbiente
        {
            get { return nomeAmbiente; }
            set { nomeAmbiente = value; }
        }

        public IDALDados DALDados
        {
            get { return fDALDados; }
            set { fDALDados = value; }
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// tratar valores nulos para DBNull
        /// </summary>
        public object TratarValoresNulos(object obj)
        {
            return obj ?? DBNull.Value;
        }
        #endregion Métodos privados

        #region Métodos internos

        /// <summary>
        /// Meétodo para retornar o /Acesso das rotinas
        /// </summary>
        internal BaseTabelas AcessoTabelasJD
        {
            get
            {
                // A blank environment name falls back to SISTEMA_BPO. The name is only used for
                // the first access, because the result is cached.
                return string.IsNullOrWhiteSpace(NomeAmbiente) ?
                  RetornaAcesso(Ambiente.SISTEMA_BPO) : RetornaAcesso(NomeAmbiente);
            }
        }

        /// <summary>
        /// Método que verifica e retorna o acesso
        /// </summary>
        /// <param name="pAmbiente">Nome do ambiente (UDL) de acesso aos dados</param>
        /// <returns>Acesso às tabelas</returns>
        private BaseTabelas RetornaAcesso(string pAmbiente)
        {
            // The first BaseTabelas built is reused for the dispatcher's lifetime; changing
            // NomeAmbiente or DALDados afterwards does not rebuild it.
            if (acessoTabela == null)
            {
                // A set installation code takes precedence and is passed along with the
                // environment to the connection factory.
                if (!string.IsNullOrEmpty(codInstalacao))
                {
                    acessoTabela = new BaseTabelas(DALDados, pAmbiente, codInstalacao);
                }
                else if (pAmbiente == string.Empty)
                {
                    acessoTabela = new BaseTabelas(DALDados);
                }
                else
                {
                    acessoTabela = new BaseTabelas(DALDados, pAmbiente);
                }
            }
            return acessoTabela;
        }
        #endregion Métodos internos

        #region Construtores

        /// <summary>
        ///Construtor Default
        /// </summary>
        internal DispatcherBaseJD() { }
        /// <summary>
        ///Construtor usado para rotinas que envia a instalaçaõ
        /// por para o Acesso
        /// </summary>
        /// <param name="pCodInstalacao">Código da instalacao</param>
        internal DispatcherBaseJD(string pCodInstalacao)
        {
            this.codInstalacao = pCodInstalacao;
        }
        #endregion Construtores

    }
}
