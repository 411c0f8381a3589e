/*
 * Holds one campaign record as a serializable data object. Backing fields and auto-properties
 * store its values, and four read-only flags work out access rights from letters in the
 * AcessoCampanha string. No validation is done, so nothing here checks that DataVigenciaIni comes
 * before DataVigenciaFim or that IntervaloExibicao is positive.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Campanha
    /// </summary>
    [Serializable]
    public class Campanha
    {
        #region Variaveis
        private Int32 _id;
        private Int32 _codigoPromotora;
        private String _nome;
        private Int32 _intervaloExibicao;
        /// <summary>
        /// Backs the ExtensaoArquivo property. The field and property names differ, so search by
        /// the property name when tracing where this value is used.
        /// </summary>
        private String _extencaoArquvo;
        private String _acessoCampanha;
        private DateTime _dataVigenciaIni;
        private DateTime _dataVigenciaFim;
        private DateTime _dataCadastro;
        private String _loginCadastro;
        private String _descricao;
        #endregion

        #region Propriedade
        public Int32 ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 CodigoPromotora
        {
            get { return _codigoPromotora; }
            set { _codigoPromotora = value; }
        }
        public String Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }
        public Int32 IntervaloExibicao
        {
            get { return _intervaloExibicao; }
            set { _intervaloExibicao = value; }
        }
        public String ExtensaoArquivo
        {
            get { return _extencaoArquvo; }
            set { _extencaoArquvo = value; }
        }
        public String AcessoCampanha
        {
            get { return _acessoCampanha; }
            set { _acessoCampanha = value; }
        }
        /// <summary>
        /// Each Acesso flag is a case-sensitive ordinal substring test on AcessoCampanha. For
        /// example, "PGO" makes Promotora, Gerente and Operador true and Loja false, while "pg"
        /// makes all four false. Contains is called directly on the string, so AcessoCampanha must
        /// be set first; a null value throws NullReferenceException.
        /// </summary>
        public Boolean AcessoPromotora
        {
            get { return AcessoCampanha.Contains("P"); }
        }
        public Boolean AcessoGerente
        {
            get { return AcessoCampanha.Contains("G"); }
        }
        public Boolean AcessoOperador
        {
            get { return AcessoCampanha.Contains("O"); }
        }
        public Boolean AcessoLoja
        {
            get { return AcessoCampanha.Contains("L"); }
        }
        public DateTime DataVigenciaIni
        {
            get { return _dataVigenciaIni; }
            set { _dataVigenciaIni = value; }
        }
        public DateTime DataVigenciaFim
        {
            get { return _dataVigenciaFim; }
            set { _dataVigenciaFim = value; }
        }
        public DateTime DataCadastro
        {
            get { return _dataCadastro; }
            set { _dataCadastro = value; }
        }
        public String LoginCadastro
        {
            get { return _loginCadastro; }
            set { _loginCadastro = value; }
        }
        public Int32 CodigoTipoCampanha { get; set; }
        public Boolean Obrigatorio { get; set; }
        public Boolean Visualizado { get; set; }
        public Boolean ApenasDownload { get; set; }
        public String NomeArquivoOriginal { get; set; }
        public String DescricaoTipoCampanha { get; set; }
        public String Descricao
        {
            get { return _descricao; }
            set { _descricao = value; }
        }
        #endregion
        #region CONSTRUTOR
        /// <summary>
        /// Leaves every string null and every DateTime at DateTime.MinValue, so the Acesso flags
        /// cannot be read until AcessoCampanha is assigned.
        /// </summary>
        public Campanha()
        {
        }
        #endregion
    }
}
