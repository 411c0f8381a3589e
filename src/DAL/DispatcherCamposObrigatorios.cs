using System;
using System.Data;

using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOPadrao;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Data access for named sets of mandatory customer-form fields, each with per-field required
    /// and visible flags.
    /// </summary>
    internal class DispatcherCamposObrigatorios : DispatcherBaseJD
    {
        #region Variáveis de Constante

        private const string PROC_CAMPOS_DISPONIVEIS_LISTA = "JD_SP_CAMPOS_DISPONIVEIS_LISTA";
        private const string PROC_CAMPOS_OBRIGATORIOS_LISTA = "JD_SP_CAMPOS_OBRIGATORIOS_LISTA";
        private const string PROC_CAMPOS_OBRIGATORIOS_CONSULTAR = "JD_SP_CAMPOS_OBRIGATORIOS_CONSULTAR";
        private const string PROC_CAMPOS_OBRIGATORIOS_INCLUIR = "JD_SP_CAMPOS_OBRIGATORIOS_INCLUIR";
        private const string PROC_CAMPOS_OBRIGATORIOS_DETALHES_CONSULTAR = "JD_SP_CAMPOS_OBRIGATORIOS_DETALHES_CONSULTAR_V2";
        private const string PROC_CAMPOS_OBRIGATORIOS_DETALHES_INCLUIR = "JD_SP_CAMPOS_OBRIGATORIOS_DETALHES_INCLUIR_V2";
        private const string PROC_CAMPOS_OBRIGATORIOS_DETALHES_EXCLUIR = "JD_SP_CAMPOS_OBRIGATORIOS_DETALHES_EXCLUIR";

        #endregion

        /// <summary>
        /// Método para consultar a lista de campos disponíveis
        /// </summary>
        /// <returns>Lista dos campos disponíveis</returns>
        public CamposDisponiveis ConsultarListaCamposDisponiveis()
        {
            object[] lParametros = new object[] {  };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPOS_DISPONIVEIS_LISTA, ref lParametros);
            CamposDisponiveis lCampos = new CamposDisponiveis();

            // Assumes the procedure always returns at least one table; unlike the other
            // dispatchers this throws instead of yielding null, and no rows gives an empty list.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lCampos.Add(PreencherDataSetCamposDisponiveis(dr));
                }
            }

            return lCampos;
        }

        /// <summary>
        /// Método para consultar a lista de campos obrigatórios
        /// </summary>
        /// <returns>Lista dos campos obrigatórios</returns>
        public CamposObrigatorios ConsultarListaCamposObrigatorios()
        {
            object[] lParametros = new object[] { };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPOS_OBRIGATORIOS_LISTA, ref lParametros);
            CamposObrigatorios lCampos = new CamposObrigatorios();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lCampos.Add(PreencherDataSetCampoObrigatorio(dr));
                }
            }

            return lCampos;
        }

        /// <summary>
        /// Método para incluir registros na entidade Campos obrigatorios
        /// </summary>
        /// <param name="pNome">nome dado a nova configuração de campos obrigatorios</param>
        /// <param name="pLoginUsuario">Usuario que efetuou a inclusão nessa entidade</param>
        /// <returns>retorna o próximo id da tabela campos obrigatorios</returns>
        public int IncluirCamposObrigatorios(string pNome, string pLoginUsuario)
        {
            // The last element is the output slot the procedure fills with the new configuration
            // id.
            object[] lParametros = new object[] { pNome, pLoginUsuario, System.DateTime.Now, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPOS_OBRIGATORIOS_INCLUIR, ref lParametros);
            return Convert.ToInt32(lParametros[lParametros.Length - 1]);
        }

        /// <summary>
        /// Método para excluir registros na entidade Campos Obrigatorios detalhes
        /// </summary>
        /// <param name="pID">Número do ID</param>
        /// <param name="pNumeroSequencial">Número Sequencial</param>
        public void ExcluirCamposObrigatoriosDetalhes(int pID, int pNumeroSequencial)
        {
            // A detail row is identified by the pair of id and sequence number.
            object[] lParametros = new object[] { pID, pNumeroSequencial };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPOS_OBRIGATORIOS_DETALHES_EXCLUIR, ref lParametros);
        }

        /// <summary>
        /// Método para incluir os campos obrigatórios no repositório
        /// </summary>
        /// <param name="pID">Código do campo obrigatorio</param>
        /// <param name="pNumeroSequencial">Número de sequência do campo</param>
        /// <param name="pNomeCampo">Nome do campo</param>
        /// <param name="pObrigatorio">Informação se é obrigatório ou não</param>
        /// <param name="pExibir">Informação se é para exibir ou não</param>
        public void IncluirCamposObrigatoriosDetalhes(int pID, int pNumeroSequencial, string pNomeCampo, bool pObrigatorio, bool pExibir)
        {
            // Flags are stored as "S"/"N", matching the comparison in the detail reader.
            object[] lParametros = new object[] { pID, pNumeroSequencial, pNomeCampo, pObrigatorio ? "S" : "N", pExibir ? "S" : "N" };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CAMPOS_OBRIGATORIOS_DETALHES_INCLUIR, ref lParametros);
        }

        /// <summary>
        /// Método para consultar um campo obrigatório pelo código e sequência
        /// </summary>
        /// <param name="pID">Id do Campo Obrigatorio</param>
        /// <param name="pNumeroSequencial">Número sequencial</param>
        public CampoObrigatorio ConsultarCampoObrigatorio(int pID, int pNumeroSequencial)
        {
            object[] lParametros = new object[] { pID, pNumeroSequencial };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPOS_OBRIGATORIOS_CONSULTAR, ref lParametros);
            CampoObrigatorio lCampo = null;

            // Returns null when the configuration is not found, but an empty field list when it
            // exists with no details.
            if (ds.Tables[0].Rows.Count > 0)
            {
                // The instance created here is replaced on the next line by the one the mapper
                // builds.
                lCampo = new CampoObrigatorio();
                lCampo = PreencherDataSetCampoObrigatorio(ds.Tables[0].Rows[0]);
                // A second procedure call loads the field details for the same id and sequence.
                lCampo.CamposDisponiveis = ConsultarCamposDisponiveis(pID, pNumeroSequencial);
            }
            return lCampo;
        }

        /// <summary>
        /// Método para consultar os campos disponíveis que serão marcados
        /// </summary>
        /// <param name="pID">Codigo do campo obrigatorio</param>
        /// <param name="pNumeroSequencial">Número Sequencial</param>
        public CamposDisponiveis ConsultarCamposDisponiveis(int pID, int pNumeroSequencial)
        {
            object[] lParametros = new object[] { pID, pNumeroSequencial };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CAMPOS_OBRIGATORIOS_DETALHES_CONSULTAR, ref lParametros);
            CamposDisponiveis lCampos = new CamposDisponiveis();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    lCampos.Add(PreencherDataSetCamposDetalhesDisponiveis(dr));
                }
            }
            return lCampos;
        }

        #region Métodos Privados

        /// <summary>
        /// Método privado para inserir no Objeto Campos Obrigatorios
        /// </summary>
        /// <param name="dr">DataRow para percorrer as colunas</param>
        /// <returns>Objeto Campos Obrigatorios</returns>
        public CampoObrigatorio PreencherDataSetCampoObrigatorio(DataRow dr)
        {
            return new CampoObrigatorio
            {
                ID = Convert.ToInt32(dr["COID"]),
                NumeroSequencial = Convert.ToInt32(dr["CONRSEQ"]),
                Nome = Convert.ToString(dr["CONOME"])
            };
        }

        /// <summary>
        /// Método para preencher a lista dos campos disponiveis
        /// </summary>
        /// <param name="dr">DataRow para percorrer as colunas</param>
        /// <returns>Objeto Campo Cadastro Cliente</returns>
        public CampoCadCliente PreencherDataSetCamposDisponiveis(DataRow dr)
        {
            return new CampoCadCliente
            {
                NomeCampo = Convert.ToString(dr["CDNOMECAMPO"]),
                DescricaoCampo = Convert.ToString(dr["CDDSCCAMPO"])
            };
        }

        /// <summary>
        /// Método para preencher a lista dos campos detalhes disponiveis
        /// </summary>
        /// <param name="dr">DataRow para percorrer as colunas</param>
        /// <returns>Objeto Campo Cadastro Cliente</returns>
        public CampoCadCliente PreencherDataSetCamposDetalhesDisponiveis(DataRow dr)
        {
            // Anything other than "S", including null, reads as false for both flags.
            return new CampoCadCliente
            {
                NomeCampo = Convert.ToString(dr["CDNOMECAMPO"]),
                DescricaoCampo = Convert.ToString(dr["CDDSCCAMPO"]),
                Obrigatorio = Convert.ToString(dr["CDOBRIGATORIO"]) == "S",
                Exibir = Convert.ToString(dr["CDEXIBIR"]) == "S"
            };
        }

        #endregion
    }
}
