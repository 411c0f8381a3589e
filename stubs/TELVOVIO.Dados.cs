// Stand-in for the maker's TELVOVIO.Dados library (data access): only the members that TELVOVIO.BPOConsig calls,
// written from its callers. It runs the stored procedures on MariaDB through MySqlConnector. The connection string
// comes from the environment variable BPOCONSIG_CONEXAO, or else the local database below.
using MySqlConnector;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;

namespace TELVOVIO.Dados
{
    public enum tpBaseConexao
    {
        Principal = 0
    }

    public interface IDALDados
    {
        void BeginTrans();
        void Commit();
        void Rollback();
        int ExecuteCmd(string pRequisicao, ref object[] pChave);
        void ExecuteCmdSemValidacao(string pRequisicao, string[] pParamName, ref object[] pValor, DbType[] pTipos, ParameterDirection[] pDirection);
        DataSet GetDataSet(string pChave, string pSql);
        DataSet GetDataSet(string pRequisicao, ref object[] pChave);
        DataSet GetDataSetSemValidacao(string pRequisicao, string[] pParamName, ref object[] pValor, DbType[] pTipos, ParameterDirection[] pDirection);
    }

    public interface IDadosParaLogin
    {
        string StringConexao();
    }

    public interface IDispatcherBase
    {
        IDALDados DALDados { get; set; }
    }

    public interface IBaseTabelas
    {
        int ExecutarRequisicao(string pRequisicao, ref object[] pChave);
        DataSet ObterRegistros(string pRequisicao, ref object[] pChave);
    }

    public static class FactoryDados
    {
        public const string VARIAVEL_CONEXAO = "BPOCONSIG_CONEXAO";
        private const string CONEXAO_PADRAO = "Server=localhost;Database=bpoconsig;User ID=bpoconsig;Password=bpoconsig;";

        internal static string ObterStringConexao()
        {
            string conexao = Environment.GetEnvironmentVariable(VARIAVEL_CONEXAO);
            return string.IsNullOrWhiteSpace(conexao) ? CONEXAO_PADRAO : conexao;
        }

        public static IDALDados CreateDALDados(string pNomeUDL) => new DALDadosMariaDB(ObterStringConexao());

        public static IDALDados CreateDALDados(string pUDL, string pCodInstalacao) => CreateDALDados(pUDL);

        public static IDALDados CreateDALDados(string pNomeSistema, string pTipoRecuperacao, string pCodigoBackOffice, tpBaseConexao pTpBase) => CreateDALDados(pNomeSistema);
    }

    /// <summary>
    /// Positional calls bind in the order of information_schema.PARAMETERS; a last OUT RETURN_VALUE parameter is the
    /// procedure's return value and is not bound positionally.
    /// </summary>
    internal class DALDadosMariaDB : IDALDados, IDadosParaLogin
    {
        private const string RETORNO = "RETURN_VALUE";
        private static readonly ConcurrentDictionary<string, List<(string Nome, ParameterDirection Direcao)>> parametrosProcedure =
            new ConcurrentDictionary<string, List<(string, ParameterDirection)>>(StringComparer.OrdinalIgnoreCase);

        private readonly string stringConexao;
        private MySqlConnection conexaoTransacao;
        private MySqlTransaction transacao;

        public DALDadosMariaDB(string pStringConexao)
        {
            stringConexao = pStringConexao;
        }

        public string StringConexao() => stringConexao;

        #region Transação
        public void BeginTrans()
        {
            conexaoTransacao = new MySqlConnection(stringConexao);
            conexaoTransacao.Open();
            // READ COMMITTED, SQL Server's default isolation, so that a transaction takes no gap locks.
            transacao = conexaoTransacao.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public void Commit() => EncerrarTransacao(true);

        public void Rollback() => EncerrarTransacao(false);

        private void EncerrarTransacao(bool pConfirmar)
        {
            if (transacao == null)
                throw new InvalidOperationException("Nenhuma transação aberta.");
            try
            {
                if (pConfirmar) transacao.Commit(); else transacao.Rollback();
            }
            finally
            {
                transacao.Dispose();
                conexaoTransacao.Dispose();
                transacao = null;
                conexaoTransacao = null;
            }
        }
        #endregion Transação

        #region Chamadas posicionais
        public int ExecuteCmd(string pRequisicao, ref object[] pChave)
        {
            object[] valores = pChave;
            int retorno = 0;
            Executar(pRequisicao, comando =>
            {
                var parametros = BindPosicional(comando, pRequisicao, valores);
                comando.ExecuteNonQuery();
                retorno = LerSaidas(parametros, valores);
            });
            return retorno;
        }

        public DataSet GetDataSet(string pRequisicao, ref object[] pChave)
        {
            object[] valores = pChave;
            DataSet ds = new DataSet();
            Executar(pRequisicao, comando =>
            {
                var parametros = BindPosicional(comando, pRequisicao, valores);
                new MySqlDataAdapter(comando).Fill(ds);
                LerSaidas(parametros, valores);
            });
            return ds;
        }

        private List<MySqlParameter> BindPosicional(MySqlCommand pComando, string pRequisicao, object[] pValores)
        {
            var definicao = ObterParametros(pComando.Connection, pRequisicao);
            int posicionais = definicao.Count;
            if (posicionais > 0 && string.Equals(definicao[posicionais - 1].Nome, RETORNO, StringComparison.OrdinalIgnoreCase))
                posicionais--;
            int informados = pValores == null ? 0 : pValores.Length;
            if (informados != posicionais)
                throw new ArgumentException($"A procedure {pRequisicao} espera {posicionais} parâmetros e recebeu {informados}.");

            var parametros = new List<MySqlParameter>();
            for (int i = 0; i < definicao.Count; i++)
            {
                var parametro = new MySqlParameter(definicao[i].Nome, i < posicionais ? Valor(pValores[i]) : DBNull.Value)
                {
                    Direction = i < posicionais ? definicao[i].Direcao : ParameterDirection.Output
                };
                pComando.Parameters.Add(parametro);
                parametros.Add(parametro);
            }
            return parametros;
        }

        /// <summary>
        /// Writes OUT/INOUT values back into the array and returns the RETURN_VALUE (0 when the procedure has none).
        /// </summary>
        private static int LerSaidas(List<MySqlParameter> pParametros, object[] pValores)
        {
            int retorno = 0;
            for (int i = 0; i < pParametros.Count; i++)
            {
                var parametro = pParametros[i];
                if (parametro.Direction == ParameterDirection.Input) continue;
                if (pValores != null && i < pValores.Length)
                    pValores[i] = parametro.Value;
                else if (parametro.Value != null && parametro.Value != DBNull.Value)
                    retorno = Convert.ToInt32(parametro.Value);
            }
            return retorno;
        }

        private List<(string Nome, ParameterDirection Direcao)> ObterParametros(MySqlConnection pConexao, string pRequisicao)
        {
            return parametrosProcedure.GetOrAdd(pRequisicao, nome =>
            {
                var lista = new List<(string, ParameterDirection)>();
                using (var comando = new MySqlCommand(
                    "SELECT PARAMETER_NAME, PARAMETER_MODE FROM information_schema.PARAMETERS " +
                    "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = @nome AND ROUTINE_TYPE = 'PROCEDURE' " +
                    "AND PARAMETER_NAME IS NOT NULL ORDER BY ORDINAL_POSITION", pConexao, transacao))
                {
                    comando.Parameters.AddWithValue("@nome", nome);
                    using (var leitor = comando.ExecuteReader())
                    {
                        while (leitor.Read())
                        {
                            string modo = leitor.GetString(1);
                            lista.Add((leitor.GetString(0), modo == "OUT" ? ParameterDirection.Output
                                : modo == "INOUT" ? ParameterDirection.InputOutput : ParameterDirection.Input));
                        }
                    }
                }
                return lista;
            });
        }
        #endregion Chamadas posicionais

        #region Chamadas nomeadas
        public void ExecuteCmdSemValidacao(string pRequisicao, string[] pParamName, ref object[] pValor, DbType[] pTipos, ParameterDirection[] pDirection)
        {
            object[] valores = pValor;
            Executar(pRequisicao, comando =>
            {
                var parametros = BindNomeado(comando, pParamName, valores, pTipos, pDirection);
                comando.ExecuteNonQuery();
                LerSaidas(parametros, valores);
            });
        }

        public DataSet GetDataSetSemValidacao(string pRequisicao, string[] pParamName, ref object[] pValor, DbType[] pTipos, ParameterDirection[] pDirection)
        {
            object[] valores = pValor;
            DataSet ds = new DataSet();
            Executar(pRequisicao, comando =>
            {
                var parametros = BindNomeado(comando, pParamName, valores, pTipos, pDirection);
                new MySqlDataAdapter(comando).Fill(ds);
                LerSaidas(parametros, valores);
            });
            return ds;
        }

        private static List<MySqlParameter> BindNomeado(MySqlCommand pComando, string[] pNomes, object[] pValores, DbType[] pTipos, ParameterDirection[] pDirecoes)
        {
            var parametros = new List<MySqlParameter>();
            for (int i = 0; i < pNomes.Length; i++)
            {
                var parametro = new MySqlParameter(pNomes[i].TrimStart('@'), Valor(pValores[i]))
                {
                    DbType = pTipos[i],
                    Direction = pDirecoes[i]
                };
                pComando.Parameters.Add(parametro);
                parametros.Add(parametro);
            }
            return parametros;
        }
        #endregion Chamadas nomeadas

        /// <summary>
        /// Runs the SQL text as given; pChave only names the request.
        /// </summary>
        public DataSet GetDataSet(string pChave, string pSql)
        {
            DataSet ds = new DataSet();
            Executar(null, comando =>
            {
                comando.CommandType = CommandType.Text;
                comando.CommandText = pSql;
                new MySqlDataAdapter(comando).Fill(ds);
            });
            return ds;
        }

        private static object Valor(object pValor)
        {
            if (pValor == null) return DBNull.Value;
            if (pValor is Enum) return Convert.ToInt32(pValor);
            return pValor;
        }

        private void Executar(string pProcedure, Action<MySqlCommand> pAcao)
        {
            MySqlConnection conexao = conexaoTransacao ?? new MySqlConnection(stringConexao);
            try
            {
                if (conexao.State != ConnectionState.Open) conexao.Open();
                using (var comando = new MySqlCommand(pProcedure ?? string.Empty, conexao, transacao) { CommandType = CommandType.StoredProcedure })
                {
                    pAcao(comando);
                }
            }
            finally
            {
                if (conexaoTransacao == null) conexao.Dispose();
            }
        }
    }
}
