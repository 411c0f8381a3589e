using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;
using TELVOVIO.Util;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    ///  <summary>
    /// Classe responsável pelo acesso a dados da Tabela de Gerente
    /// </summary>
    internal class DispatcherGerente : DispatcherBaseJD
    {
        #region "CONSTANTES"
        
        private const string PROC_GERENTE_CONSULTA_CODIGO = "JD_SP_GERENTECONSULTA_CODIGO";
        private const string PROC_GERENTE_CONSULTA_DESCRICAO = "JD_SP_GERENTECONSULTA_DESCRICAO";
        private const string PROC_GERENTE_CONSULTA_CPF = "JD_SP_GERENTECONSULTA_CPF_V2";
        private const string PROC_GERENTE_CONSULTA_USUARIO = "JD_SP_GERENTECONSULTA_USUARIO";
        private const string PROC_GERENTE_INCLUIR = "JD_SP_GERENTEINCLUIR_V2";
        private const string PROC_GERENTE_ALTERAR = "JD_SP_GERENTEALTERAR";
        private const string PROC_GERENTE_ALTERARSTATUS = "JD_SP_GERENTE_ALTERARSTATUS";
        private const string PROC_GERENTE_CONSULTA_PAGINADA_USUARIO = "JD_SP_GERENTECONSULTA_PAG_USUARIO";
        private const string PROC_GERENTE_DATASET_CSV = "JD_SP_GERENTE_DATASET_CSV_V1";

        #endregion

        /// <summary>
        /// Método que obtém um objeto de Gerente mediante o código.
        /// </summary>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <returns>Objeto do tipo Gerente</returns>
        public Gerente ConsultarGerente_Codigo(int pCodigoGerente)
        {
            Gerente vGer = null;
            object[] vValores = { pCodigoGerente };
            DataSet vDs = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_CODIGO, ref vValores);
            // Returns null, not an empty object, when there is no result set or no row; only the
            // first row is mapped.
            if (vDs.Tables.Count > 0 && vDs.Tables[0].Rows.Count > 0)
            {
                vGer = this.PreencherDataSetGerente(vDs.Tables[0].Rows[0]);
            }
            return vGer;
        }

        /// <summary>
        /// Método que obtém a descrição do Gerente mediante o código.
        /// </summary>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <returns>Descrição Gerente</returns>
        public string ConsultarDescricaoGerente(int pCodigoGerente)
        {
            // The 80-space padded string is an output slot; its length sizes the returned
            // description, which is read from the last element after the call.
            object[] vValores = { pCodigoGerente, string.Empty.PadLeft(80) };
            AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_DESCRICAO, ref vValores);
            return Convert.ToString(vValores[vValores.Length - 1]);
        }

        /// <summary>
        /// Método que obtém coleção de Gerentes mediante o CPF.
        /// </summary>
        /// <param name="pCPF">CPF do Gerente</param>
        /// <returns>Coleção Gerentes</returns>
        public Gerentes ConsultarGerente_CPF(string pCPF)
        {
            Gerentes vColGerente = null;
            object[] vValores = { pCPF };
            DataSet vDs = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_CPF, ref vValores);
            // An empty result gives null rather than an empty collection, so callers must check
            // for null.
            if (vDs.Tables.Count > 0 && vDs.Tables[0].Rows.Count > 0)
            {
                vColGerente = new Gerentes();
                foreach (DataRow vRow in vDs.Tables[0].Rows)
                {
                    vColGerente.Add(this.PreencherDataSetGerente(vRow));
                }
            }
            return vColGerente;
        }

        /// <summary>
        /// Método que obtém uma coleção de Gerentes relacionadas ao usuario.
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pLoginUsuario">Login do Usuario</param>
        /// <param name="pSituacao">Situação</param>
        /// <returns>Coleção Gerentes</returns>
        public Gerentes ConsultarGerente_Usuario(int pCodigoPromotora,string pLoginUsuario, TipoSituacao pSituacao)
        {
            Gerentes vColGerente = null;
            // The situation is sent in the form returned by ConverterTipoSituacao, not as the enum
            // value.
            object[] vValores = {pCodigoPromotora,pLoginUsuario,TiposConsig.ConverterTipoSituacao(pSituacao) };
            DataSet vDs = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_USUARIO, ref vValores);
            if (vDs.Tables.Count > 0 && vDs.Tables[0].Rows.Count > 0)
            {
                vColGerente = new Gerentes();
                foreach (DataRow vRow in vDs.Tables[0].Rows)
                {
                    vColGerente.Add(this.PreencherDataSetGerente(vRow));
                }
            }
            return vColGerente;
        }

        /// <summary>
        /// Método que Insere um Gerente.
        /// </summary>
        /// <param name="pGer">Objeto de Gerente</param>
        /// <returns>Código do Gerente gerado</returns>
        public int IncluirGerente(Gerente pGer)
        {
            // Positional values must match the procedure's parameter order; the trailing 0 is the
            // output slot for the new manager code.
            object[] vValores = {pGer.PromotoraGerente.Codigo, 
                                 pGer.NomeGerente,
                                 pGer.CPF, 
                                 pGer.AtuaNaProposta ? "S" : "N",
                                 pGer.NumeroCertificacao, 
                                 pGer.EnderecoComercial.CEP,
                                 pGer.EnderecoComercial.Logradouro,
                                 pGer.EnderecoComercial.Numero,
                                 pGer.EnderecoComercial.Complemento,
                                 pGer.EnderecoComercial.Bairro,
                                 pGer.EnderecoComercial.Cidade,
                                 pGer.EnderecoComercial.UF,
                                 pGer.TelefoneComercial.DDD,
                                 pGer.TelefoneComercial.NumeroTelefone,
                                 pGer.TelefoneCelular.DDD,
                                 pGer.TelefoneCelular.NumeroTelefone,
                                 pGer.Email,
                                 pGer.DadosCadastro.UsuarioInclusao,0};
            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_INCLUIR, ref vValores);
            // Reads the generated code from the last slot; if a value is added after it, this
            // returns the wrong field.
            return Convert.ToInt32(vValores[vValores.Length - 1]);
        }

        /// <summary>
        /// Método que Altera um Gerente.
        /// </summary>
        /// <param name="pGer">Objeto de Gerente</param>
        public void AlterarGerente(Gerente pGer)
        {
            // Same layout as the insert, except the code comes first and CPF is not sent, so the
            // CPF is never changed here.
            object[] vValores = {pGer.Codigo, 
                                 pGer.PromotoraGerente.Codigo, 
                                 pGer.NomeGerente, 
                                 pGer.AtuaNaProposta ? "S" : "N",
                                 pGer.NumeroCertificacao,
                                 pGer.EnderecoComercial.CEP,
                                 pGer.EnderecoComercial.Logradouro,
                                 pGer.EnderecoComercial.Numero,
                                 pGer.EnderecoComercial.Complemento,
                                 pGer.EnderecoComercial.Bairro,
                                 pGer.EnderecoComercial.Cidade,
                                 pGer.EnderecoComercial.UF,
                                 pGer.TelefoneComercial.DDD,
                                 pGer.TelefoneComercial.NumeroTelefone,
                                 pGer.TelefoneCelular.DDD,
                                 pGer.TelefoneCelular.NumeroTelefone,
                                 pGer.Email,
                                 pGer.DadosCadastro.UsuarioAlteracao};
            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_ALTERAR, ref vValores);
        }

        /// <summary>
        /// Método que Altera o Status de um Gerente.
        /// </summary>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <param name="pStatus">Status</param>
        public void AlterarStatus(int pCodigoGerente, TipoSituacao pStatus)
        {
            object[] vValores = {pCodigoGerente, TiposConsig.ConverterTipoSituacao(pStatus) };
            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_ALTERARSTATUS, ref vValores);
        }

        /// <summary>
        /// Método que obtém os registros de uma pesquisa paginada
        /// de Gerentes
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário</param>
        /// <param name="pCodigo">Código do Gerente</param>
        /// <param name="pFiltroNome">Filtro do Nome</param>
        /// <param name="pFiltroCidade">Filtro Cidade</param>
        /// <param name="pCodigoMatriz">Código da Matriz</param>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pStatus">Status</param>
        /// <param name="pStartRow">Registro Inicial</param>
        /// <param name="pMaxRows">Quantidade de Registros a serem retorndados</param>
        /// <returns>Coleção de Gerentes</returns>
        public Gerentes ConsultarGerente_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade,
                                                     int pCodigoMatriz, int pCodigoPromotora, string pStatus, int pStartRow,
                                                     int pMaxRows)
        {
            Gerentes vColGerente = null;

            // "N" selects the page of rows; pStartRow and pMaxRows bound the page, and the
            // trailing 0 is the count output, which is not read here.
            object[] vValores = { pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pStatus, "N", pStartRow, pMaxRows,0 };

            DataSet vDs = AcessoTabelasJD.ObterRegistros(PROC_GERENTE_CONSULTA_PAGINADA_USUARIO, ref vValores);

            if (vDs.Tables.Count > 0 && vDs.Tables[0].Rows.Count > 0)
            {
                vColGerente = new Gerentes();
                foreach (DataRow vRow in vDs.Tables[0].Rows)
                {
                    vColGerente.Add(this.PreencherDataSetGerente(vRow));
                }
            }
            return vColGerente;
        }

        /// <summary>
        /// Método que obtém a quantidade de registro de uma pesquisa paginada
        /// de Gerentes
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário</param>
        /// <param name="pCodigo">Código do Gerente</param>
        /// <param name="pFiltroNome">Filtro do Nome</param>
        /// <param name="pFiltroCidade">Filtro Cidade</param>
        /// <param name="pCodigoMatriz">Código da Matriz</param>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pStatus">Status</param>
        /// <returns>Quatidade de registros</returns>
        public int ConsultarGerente_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade,
                                                     int pCodigoMatriz, int pCodigoPromotora, string pStatus)
        {
            // The same procedure with "S" returns only the total in the last slot; the paging
            // arguments are sent as 0 because they are ignored for a count.
            object[] vValores = { pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pStatus, "S", 0, 0, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_GERENTE_CONSULTA_PAGINADA_USUARIO, ref vValores);

            return Convert.ToInt32(vValores[vValores.Length - 1]);
        }


        /// <summary>
        /// Método que preenche um objeto Gerente com os valores de DataRow
        /// </summary>
        /// <param name="dr">DataRow com os dados da tabela de gerentes</param>
        /// <returns>Objeto do tipo Gerente</returns>
        private Gerente PreencherDataSetGerente(DataRow dr)
        {
            // Codes are passed through Caracter.StrZ with length 6; the dates use
            // Convert.ToDateTime, which throws on DBNull, so the date columns must be filled.
            Gerente vGer = new Gerente() {
                PromotoraGerente = { Codigo = TELVOVIO.Util.Caracter.StrZ(System.Convert.ToString(dr["GECODPROM"]), 6) },
                Codigo = TELVOVIO.Util.Caracter.StrZ(System.Convert.ToString(dr["GECODGER"]), 6),
                NomeGerente = System.Convert.ToString(dr["GENOMEGER"]),
                CPF = System.Convert.ToString(dr["GECPF"]),
                NumeroCertificacao = System.Convert.ToString(dr["GENROCERT"]),
                EnderecoComercial = {
                    CEP = System.Convert.ToString(dr["GECEPCOM"]),
                    Logradouro = System.Convert.ToString(dr["GEENDCOM"]),
                    Numero = System.Convert.ToString(dr["GENRENDCOM"]),
                    Complemento = System.Convert.ToString(dr["GECMPLTOCOM"]),
                    Bairro = System.Convert.ToString(dr["GEBAICOM"]),
                    Cidade = System.Convert.ToString(dr["GECIDCOM"]),
                    UF = System.Convert.ToString(dr["GEUFCOM"])
                },
                TelefoneComercial = {
                    DDD = System.Convert.ToString(dr["GEDDDCOM"]),
                    NumeroTelefone = System.Convert.ToString(dr["GEFONECOM"])
                },
                TelefoneCelular = {
                    DDD = System.Convert.ToString(dr["GEDDDCEL"]),
                    NumeroTelefone = System.Convert.ToString(dr["GEFONECEL"])
                },
                Email = System.Convert.ToString(dr["GEEMAIL"]),
                Ativo = System.Convert.ToString(dr["GEATIVO"]) == Constantes.CondicaoSim,
                DadosCadastro = {
                    DataDeCadastro = System.Convert.ToDateTime(dr["GEDTCAD"]),
                    UsuarioInclusao = System.Convert.ToString(dr["GEUSUCAD"]),
                    DataDeAlteracao = System.Convert.ToDateTime(dr["GEDTALT"]),
                    UsuarioAlteracao = System.Convert.ToString(dr["GEUSUALT"]) }
                };
            return vGer;
        }

        /// <summary>
        /// Retorna um Dataset contendo todos os Gerentes disponíveis para o usuário
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário</param>
        /// <returns>Dataset contendo as informações para o CSV</returns>
        public DataSet GetDataSetToCSV(
            string pLoginUsuario)
        {
            // Returns the raw DataSet as the procedure produces it, with no mapping to Gerente
            // objects.
            object[] vValores = { pLoginUsuario };

            return AcessoTabelasJD.ObterRegistros(PROC_GERENTE_DATASET_CSV, ref vValores);
        }
    }
}
