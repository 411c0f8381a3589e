using System;
using System.Data;

using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOPadrao;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Data access for announcement campaigns, their types, views and read confirmations; flags are
    /// stored as "S" or "N" text.
    /// </summary>
    internal class DispatcherCampanhas : DispatcherBaseJD
    {
        #region Variáveis de Constante

        private const string PROC_CAMPANHAS_CONSULTAR_USUARIO = "JD_SP_CAMPANHAS_CONSULTAR_USUARIO_V3";
        private const string PROC_CAMPANHAS_CONSULTAR_CODIGO = "JD_SP_CAMPANHAS_CONSULTAR_CODIGOV2";
        private const string PROC_CAMPANHAS_CONSULTAR_VIGENTE = "JD_SP_CAMPANHAS_CONSULTAR_VIGENTE_V3";
        private const string PROC_CAMPANHAS_CONSULTAR_PAGINADA = "JD_SP_CAMPANHAS_PAGV2";
        private const string PROC_CAMPANHAS_INCLUIR = "JD_SP_CAMPANHAS_INCLUIRV2";
        private const string PROC_CAMPANHAS_VISUALIZACAO_INCLUIR = "JD_SP_CAMPANHAS_VISUALIZACAO_INCLUIR";
        private const string PROC_CAMPANHAS_CONFIRMACAO_INCLUIR = "JD_SP_CAMPANHAS_CONFIRMACAO_INCLUIR";
        private const string PROC_CAMPANHAS_ALTERAR = "JD_SP_CAMPANHAS_ALTERARV2";
        private const string PROC_CAMPANHAS_TIPO_CONSULTAR = "JD_SP_CAMPANHAS_TIPO_CONSULTAR";
        private const string PROC_CAMPANHAS_TIPO_INCLUIR = "JD_SP_CAMPANHAS_TIPO_INCLUIR";
        private const string PROC_CAMPANHAS_TIPO_EXCLUIR = "JD_SP_CAMPANHAS_TIPO_EXCLUIR";
        private const string PROC_CAMPANHAS_CONFIRMACAO_CONSULTAR = "JD_SP_CAMPANHAS_CONFIRMACAO_CONSULTAR";

        #endregion

        #region Inclusão / Alteração

        /// <summary>
        /// Método para Incluir uma campanha no repositório
        /// </summary>
        /// <param name="pCampanha">Objeto da Campanha</param>
        /// <returns>código da campanha inserida</returns>
        public int IncluirCampanha(Campanha pCampanha)
        {
            // The trailing 0 fills the output slot for the new campaign id; it must stay last
            // because the id is read from the final element.
            object[] lParametros = new object[]
            {
                pCampanha.CodigoPromotora,
                pCampanha.Nome,
                pCampanha.IntervaloExibicao,
                pCampanha.ExtensaoArquivo,
                pCampanha.AcessoCampanha,
                pCampanha.DataVigenciaIni,
                pCampanha.DataVigenciaFim,
                pCampanha.CodigoTipoCampanha,
                pCampanha.Obrigatorio ? "S" : "N",
                pCampanha.ApenasDownload ? "S" : "N",
                pCampanha.NomeArquivoOriginal,
                pCampanha.LoginCadastro,
                pCampanha.Descricao,
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_INCLUIR, ref lParametros);

            // The procedure writes the generated id into the last array element through the ref
            // parameter.
            return Convert.ToInt32(lParametros[lParametros.Length - 1]);
        }

        /// <summary>
        /// Método para incluir a visualização da campanha
        /// </summary>
        /// <param name="pIDCampanha">Id da Campanha</param>
        /// <param name="pLoginUsuario">login do usuario</param>
        public void IncluirVisualizacaoCampanha(int pIDCampanha, string pLoginUsuario)
        {
            // The timestamp is the application server's local clock, not the database clock.
            object[] lParametros = new object[] { pIDCampanha, pLoginUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_VISUALIZACAO_INCLUIR, ref lParametros);
        }

        /// <summary>
        /// Método para incluir a confirmação de leitura da campanha
        /// </summary>
        /// <param name="pIDCampanha">Id da Campanha</param>
        /// <param name="pLoginUsuario">login do usuario</param>
        public void IncluirConfirmacaoCampanha(int pIDCampanha, string pLoginUsuario)
        {
            object[] lParametros = new object[] { pIDCampanha, pLoginUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_CONFIRMACAO_INCLUIR, ref lParametros);
        }


        /// <summary>
        /// Método para alterar uma campanha no repositorio
        /// </summary>
        /// <param name="pCampanha">Objeto da Campanha</param>
        public void AlterarCampanha(Campanha pCampanha)
        {
            // Unlike inclusion there is no output slot; the campaign is located by ID, which must
            // be the first element.
            object[] lParametros = new object[] 
            { 
                pCampanha.ID,
                pCampanha.CodigoPromotora,
                pCampanha.Nome,
                pCampanha.IntervaloExibicao,
                pCampanha.ExtensaoArquivo,
                pCampanha.AcessoCampanha,
                pCampanha.DataVigenciaIni,
                pCampanha.DataVigenciaFim,
                pCampanha.CodigoTipoCampanha,
                pCampanha.Obrigatorio ? "S" : "N",
                pCampanha.ApenasDownload ? "S" : "N",
                pCampanha.NomeArquivoOriginal,
                pCampanha.LoginCadastro,
                pCampanha.Descricao
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_ALTERAR, ref lParametros);
        }

        #endregion

        #region Consultar

        /// <summary>
        /// Método para consultar campanhas vigentes
        /// </summary>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <returns>Lista filtrada de campanhas, acordo com as datas de vigencia</returns>
        public Campanhas ConsultarCampanhaVigente(string pLoginUsuario)
        {
            // Only the date is sent, formatted yyyy-MM-dd, so campaigns are filtered by calendar
            // day with no time component and no culture dependence.
            object[] lParametros = new object[] { pLoginUsuario, DateTime.Now.Date.ToString("yyyy-MM-dd") };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_VIGENTE, ref lParametros);
            Campanhas campanhas = null;

            // Null, not an empty list, means no active campaign for this user.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                campanhas = new Campanhas();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    campanhas.Add(PreencherDataSetCampanha(dr));
                }
            }

            return campanhas;
        }

        /// <summary>
        /// Método para consultar confirmação de leitura da campanha
        /// </summary>
        /// <param name="pCodigoTipoCampanha">Código do tipo da campanha</param>
        /// <param name="pNomeCampanha">Nome da campanha</param>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <param name="pQtdRegistros">Qtd de Registros</param>
        /// <returns>Objeto com a consulta da campanha</returns>
        public DataSet ConsultarConfirmacaoDeLeitura(int pCodigoTipoCampanha, string pNomeCampanha, string pLoginUsuario, int pQtdRegistros)
        {
            // The raw DataSet is returned unmapped, so callers depend directly on the column names
            // the procedure produces.
            object[] lParametros = new object[] { pCodigoTipoCampanha, pNomeCampanha, pLoginUsuario, pQtdRegistros };
            return AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONFIRMACAO_CONSULTAR, ref lParametros);
        }

        /// <summary>
        /// Método para consultar uma campanha pelo codigo
        /// </summary>
        /// <param name="pIDCampanha">Id da campanha</param>
        /// <returns>Objeto campanha referente ao codigo</returns>
        public Campanha ConsultarCampanhaCodigo(int pIDCampanha)
        {
            object[] lParametros = new object[] { pIDCampanha };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_CODIGO, ref lParametros);
            Campanha campanha = null;

            // Only the first row is mapped; any extra rows for the same id are ignored.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                campanha = PreencherDataSetCampanha(ds.Tables[0].Rows[0]);
            }
            return campanha;
        }

        /// <summary>
        /// Método para consultar campanhas por um determinado usuário
        /// </summary>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <returns>Retorna lista de campanhas</returns>
        public Campanhas ConsultarCampanhasUsuario(string pLoginUsuario)
        {
            object[] lParametros = new object[] { pLoginUsuario };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_USUARIO, ref lParametros);
            Campanhas campanhas = null;

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                campanhas = new Campanhas();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    campanhas.Add(PreencherDataSetCampanha(dr));
                }
            }
            return campanhas;
        }

        /// <summary>
        /// Método para consultar campanhas com paginação
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pTipoFiltro">Tipo do filtro</param>
        /// <param name="pStartRow">Página inicial</param>
        /// <param name="pMaxRows">Página final</param>
        /// <returns>Retorna lista de campanhas</returns>
        public Campanhas ConsultarCampanha_ListaPaginada(int pCodigoPromotora, int pTipoFiltro, int pStartRow, int pMaxRows)
        {
            // The same procedure serves both the page and the count; "N" asks for rows, and the
            // trailing 0 is the output slot used only by the count call.
            object[] lParametros = new object[] { pCodigoPromotora, pTipoFiltro, "N", pStartRow, pMaxRows, 0 };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_CONSULTAR_PAGINADA, ref lParametros);
            Campanhas list = null;

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                list = new Campanhas();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(PreencherDataSetCampanha(dr));
                }
            }
            return list;
        }

        /// <summary>
        /// Método para consultar a quantidade de campanhas
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pTipoFiltro">Tipo de Filtro</param>
        /// <returns>Retorna quantidade de registro</returns>
        public int ConsultarCampanha_QtdListaPaginada(int pCodigoPromotora, int pTipoFiltro)
        {            
            // "S" asks for the total only; the zero start and size are placeholders, and the count
            // comes back in the last element.
            object[] lParametros = new object[] { pCodigoPromotora, pTipoFiltro, "S", 0, 0, 0 };

            // Executed rather than queried because only the output parameter is needed, not a
            // result set.
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_CONSULTAR_PAGINADA, ref lParametros);
            return Convert.ToInt32(lParametros[lParametros.Length - 1]);
        }

        /// <summary>
        /// Método para consultar os tipos de campanhas disponíveis
        /// </summary>
        /// <returns>Retorna lista dos tipos de campanha</returns>
        public CampanhasTipo ConsultarTiposCampanha()
        {
            // The procedure takes no parameters, but the array must still be passed by reference.
            object[] lParametros = new object[] {  };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPANHAS_TIPO_CONSULTAR, ref lParametros);
            CampanhasTipo campanhas = null;

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                campanhas = new CampanhasTipo();

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    campanhas.Add
                        (
                        new CampanhaTipo
                        {
                            Codigo = Convert.ToInt32(dr["CTCODTPCAMP"]),
                            Descricao =  Convert.ToString(dr["CTDESCR"])
                        }
                        );
                }
            }
            return campanhas;
        }

        #endregion

        #region Outros

        /// <summary>
        /// Método para preencher o objeto campanha
        /// </summary>
        /// <param name="dr">DataRow para percorrer as colunas</param>
        /// <returns>Objeto campanha</returns>
        private Campanha PreencherDataSetCampanha(DataRow dr)
        {
            // CTDESCR and VISUALIZADO are joined or computed columns, so every procedure whose
            // rows go through this method must return them or the lookup throws.
            Campanha objeto = new Campanha
            {
                ID = Convert.ToInt32(dr["CAID"]),
                CodigoPromotora = Convert.ToInt32(dr["CACODPROM"]),
                Nome = Convert.ToString(dr["CANOME"]),
                IntervaloExibicao = Convert.ToInt32(dr["CATMPEXIB"]),
                ExtensaoArquivo = Convert.ToString(dr["CAEXTARQ"]),
                AcessoCampanha = Convert.ToString(dr["CAEXBPARA"]),
                DataVigenciaIni = Convert.ToDateTime(dr["CADTINI"]),
                DataVigenciaFim = Convert.ToDateTime(dr["CADTFIM"]),
                CodigoTipoCampanha = Convert.ToInt32(dr["CACODTPCAMP"]),
                DescricaoTipoCampanha = Convert.ToString(dr["CTDESCR"]),
                Obrigatorio = Convert.ToString(dr["CAOBRIG"]) == "S",
                Visualizado = Convert.ToString(dr["VISUALIZADO"]) == "S",
                ApenasDownload = Convert.ToString(dr["CADOWNLOAD"]) == "S",
                NomeArquivoOriginal = Convert.ToString(dr["CANOMEARQ"]),
                DataCadastro = Convert.ToDateTime(dr["CADTCAD"]),
                LoginCadastro = Convert.ToString(dr["CAUSUCAD"]),
                Descricao = Convert.ToString(dr["CADESCRICAO"])
            };

            return objeto;
        }

        #endregion


        #region Tipos de Campanha

        /// <summary>
        /// Método para incluir um novo tipo de campanha
        /// </summary>
        /// <param name="pDescricao">Descrição</param>
        public void IncluirTiposCampanha(string pDescricao)
        {
            // The trailing 0 is an output slot for the new type code, but its value is discarded
            // here.
            object[] lParametros = new object[] { pDescricao, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_TIPO_INCLUIR, ref lParametros);
        }

        /// <summary>
        /// Método para excluir um tipo de campanha
        /// </summary>
        /// <param name="pCodigoTipoCampanha">Código Tipo Campanha</param>
        public void ExcluirTiposCampanha(int pCodigoTipoCampanha)
        {
            object[] lParametros = new object[] { pCodigoTipoCampanha };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPANHAS_TIPO_EXCLUIR, ref lParametros);
        }

        #endregion
    }
}
