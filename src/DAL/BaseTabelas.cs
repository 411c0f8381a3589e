using TELVOVIO.Dados;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Classe que contém os métodos do BackEnd
    /// </summary>
    internal class BaseTabelas : IBaseTabelas
    {
        /// <summary>
        /// Every constructor leaves this set: a supplied data object wins, otherwise one is created
        /// from the given environment arguments.
        /// </summary>
        internal IDALDados dados;

        #region Construtores
        public BaseTabelas()
        {
            dados = FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO);
        }

        public BaseTabelas(string pNomeUDL)
        {
            dados = FactoryDados.CreateDALDados(pNomeUDL);
        }

        /// <summary>
        /// Construtor a partir de um objeto de acesso aos dados
        /// </summary>
        /// <param name="pDados">Objeto de acesso aos dados</param>
        public BaseTabelas(IDALDados pDados)
        {
            // A null data object falls back to the default SISTEMA_BPO environment.
            if (pDados != null)
            {
                dados = pDados;
            }
            else
            {
                dados = FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO);
            }
        }

        /// <summary>
        /// Construtor a partir de um objeto de acesso aos dados e o nome da base
        /// </summary>
        /// <param name="pDados">Objeto de acesso aos dados</param>
        /// <param name="pNomeUDL">Nome da base</param>
        public BaseTabelas(IDALDados pDados, string pNomeUDL)
        {
            // The environment name is only used when no data object is supplied; an existing one
            // keeps its own connection.
            if (pDados != null)
            {
                dados = pDados;
            }
            else
            {
                dados = FactoryDados.CreateDALDados(pNomeUDL);
            }
        }

        /// <summary>
        /// The installation code is ignored when pDados is supplied, as in the other overloads.
        /// </summary>
        public BaseTabelas(IDALDados pDados, string uDL, string pCodInstalacao)
        {
            if (pDados != null)
            {
                dados = pDados;
            }
            else
            {
                dados = FactoryDados.CreateDALDados(uDL, pCodInstalacao);
            }
        }

        public BaseTabelas(IDALDados pDados, string pNomeSistema, string pTipoDeRecuperacaoUsuarioSenhaBase, string pCodigoBackOffice, tpBaseConexao pTpBase)
        {
            if (pDados != null)
            {
                dados = pDados;
            }
            else
            {
                dados = FactoryDados.CreateDALDados(pNomeSistema, pTipoDeRecuperacaoUsuarioSenhaBase, pCodigoBackOffice, pTpBase);
            }
        }
        #endregion Construtores

        /// <summary>
        /// Inclui registro
        /// </summary>
        /// <param name="pRequisicao">Nome da rquisição (Procedure)</param>
        /// <param name="pChave">Chaves da requisição</param>
        /// <returns>TRUE - Caso tenha conseguido incluir, se não, FALSE</returns>
        public bool GravarRegistro(string pRequisicao, ref object[] pChave)
        {
            // Success here means ExecuteCmd returned 0, whereas ExecutarRequisicao's documentation
            // describes 0 as failure; callers must not mix the two readings.
            if (dados.ExecuteCmd(pRequisicao, ref pChave) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Busca registros
        /// </summary>
        /// <param name="pRequisicao">Nome da rquisição (Procedure)</param>
        /// <param name="pChave">Chaves da requisição</param>
        /// <returns>Retorna um dataset</returns>
        public DataSet ObterRegistros(string pRequisicao, ref object[] pChave)
        {
            return dados.GetDataSet(pRequisicao, ref pChave);
        }

        /// <summary>
        /// Busca registros alternativo, passando o alias dos parametros em vez dos valores
        /// </summary>
        /// <param name="pChave">Alias das chaves da requisição</param>
        /// <param name="pSql">Comando da requisição</param>
        /// <returns>Retorna um dataset</returns>
        public DataSet ObterRegistros2(string pChave, string pSql)
        {
            // Forwards an alias string and SQL text directly, with no positional value array.
            return dados.GetDataSet(pChave, pSql);
        }

        /// <summary>
        /// Busca registros alternativo, passando o alias dos parametros em vez dos valores
        /// </summary>
        /// <param name="pRequisicao">Nome da rquisição (Procedure)</param>
        /// <param name="pParamName">Alias das chaves da requisição</param>
        /// <param name="pValor">Valores das chaves da requisição</param>
        /// <param name="pTipos">Tipos das chaves da requisição</param>
        /// <param name="pDirection">Direção das chaves da requisição</param>
        /// <returns>Retorna um dataset</returns>
        public DataSet ObterRegistros2(string pRequisicao, string[] pParamName, ref object[] pValor, DbType[] pTipos, ParameterDirection[] pDirection)
        {
            // Each array is matched by index, so names, values, types and directions must all be
            // the same length and order; output values return through pValor.
            return dados.GetDataSetSemValidacao(pRequisicao, pParamName, ref pValor, pTipos, pDirection);
        }

        /// <summary>
        /// Insere, atualiza ou remove registro a partir da requisição e das chaves
        /// </summary>
        /// <param name="pRequisicao">Nome da rquisição (Procedure)</param>
        /// <param name="pChave">Chaves da requisição</param>
        /// <returns>Retorna o número de linhas alteradas / 1 = Nenhuma ação MAS executado com Sucesso / 0 = Falha</returns>
        public int ExecutarRequisicao(string pRequisicao, ref object[] pChave)
        {
            // Returns the raw ExecuteCmd result without turning it into a boolean.
            return dados.ExecuteCmd(pRequisicao, ref pChave);
        }


        /// <summary>
        /// Insere, atualiza ou remove registro a partir da requisição e das chaves
        /// </summary>
        /// <param name="pRequisicao">Nome da rquisição (Procedure)</param>
        /// <param name="pParamName">Alias das chaves da requisição</param>
        /// <param name="pValor">Valores das chaves da requisição</param>
        /// <param name="pTipos">Tipos das chaves da requisição</param>
        /// <param name="pDirection">Direção das chaves da requisição</param>
        public void ExecutarRequisicao(string pRequisicao, string[] pParamName, ref object[] pValor, DbType[] pTipos, ParameterDirection[] pDirection)
        {
            dados.ExecuteCmdSemValidacao(pRequisicao, pParamName, ref pValor, pTipos, pDirection);
        }

        /// <summary>
        /// Verifica se existe regitro a partir da requisição e das chaves
        /// </summary>
        /// <param name="pRequisicao">Nome da rquisição (Procedure)</param>
        /// <param name="pChave">Chaves da requisição</param>
        /// <returns>TRUE - Registro existe, FALSE - Registro não existe</returns>
        public bool VerificarExistenciaDeRegistro(string pRequisicao, ref object[] pChave)
        {
            // Existence is inferred from ExecuteCmd returning 0, the same test GravarRegistro uses
            // for success.
            if (dados.ExecuteCmd(pRequisicao, ref pChave) == 0) 
                return true;
            else
                return false;
        }
        
        /// <summary>
        /// Excluir o registro
        /// </summary>
        /// <param name="pRequisicao">Nome da requisição a ser chamada</param>
        /// <param name="pChave">Chaves da requisição</param>
        /// <returns>TRUE - Caso tenha conseguido excluir, se não, FALSE</returns>
        public bool ExcluirRegistro(string pRequisicao, object[] pChave)
        {
            // pChave is not ref here, so any output values set by the procedure do not reach the
            // caller.
            if (dados.ExecuteCmd(pRequisicao, ref pChave) == 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Alterar o registro
        /// </summary>
        /// <param name="pRequisicao">Nome da requisição a ser chamada</param>
        /// <param name="pChave">Chaves da requisição</param>
        /// <returns>Retorna o número de linhas alteradas / 1 = Nenhuma ação MAS executado com Sucesso / 0 = Falha</returns>
        public int AlterarRegistro(string pRequisicao, ref object[] pChave)
        {
            return dados.ExecuteCmd(pRequisicao, ref pChave);
        }
    }
}
