using System;
using System.Data;
using MySqlConnector;
using TELVOVIO.Dados;

namespace TELVOVIO.BPOConsig.Tests
{
    /// <summary>
    /// Rows that no job of the project writes (GED checklist, refin rates, proposals of other areas, clients,
    /// blocks...) and reads of rows that no job reads back, straight on the test database. Values bind as @p0, @p1...
    /// </summary>
    internal static class BancoTeste
    {
        private static string Conexao => ((IDadosParaLogin)FactoryDados.CreateDALDados("BPOCONSIG")).StringConexao();

        private static MySqlCommand Comando(MySqlConnection pConexao, string pSql, object[] pValores)
        {
            var comando = new MySqlCommand(pSql, pConexao);
            for (int i = 0; i < pValores.Length; i++)
                comando.Parameters.AddWithValue("@p" + i, pValores[i]);
            return comando;
        }

        /// <summary>Runs the command and returns the new AUTO_INCREMENT id, if any.</summary>
        public static int Executar(string pSql, params object[] pValores)
        {
            using var conexao = new MySqlConnection(Conexao);
            conexao.Open();
            using var comando = Comando(conexao, pSql, pValores);
            comando.ExecuteNonQuery();
            return (int)comando.LastInsertedId;
        }

        public static DataTable Ler(string pSql, params object[] pValores)
        {
            using var conexao = new MySqlConnection(Conexao);
            conexao.Open();
            using var comando = Comando(conexao, pSql, pValores);
            var tabela = new DataTable();
            tabela.Load(comando.ExecuteReader());
            return tabela;
        }

        public static int IncluirProposta(string pCPF, int pCodEmpr, int pTipoProposta, DateTime pDataCadastro) =>
            Executar("INSERT INTO PROPOSTA (PRCODCLI, PRCODEMPR, PRTPPROP, PRDTCAD) VALUES (@p0, @p1, @p2, @p3)",
                Executar("INSERT INTO CLIENTE (CLCPF) VALUES (@p0)", pCPF), pCodEmpr, pTipoProposta, pDataCadastro);
    }
}
