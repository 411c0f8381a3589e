using TELVOVIO.BPOConsig.DAL;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;
using NLog.Targets;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente ao LogAPI
    /// </summary>
    public class BoLogAPI
    {
        /// <summary>
        /// Incluir um Log de requisição da API
        /// </summary>
        /// <param name="pNumeroProposta">Identificador da proposta</param>
        /// <param name="pMetodoAPI">Identificador de qual serviço</param>        
        /// <param name="pLoginUsuario">Login de quem realizou a transação</param>
        /// <param name="pXML">XML da requisição</param>
        public void IncluirLogAPI(int pNumeroProposta, MetodosAPI pMetodoAPI, string pLoginUsuario, string pXML)
        {
            // Logs a call to this service's own API, identified by MetodosAPI.
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            dspLogAPI.IncluirLogAPI(pNumeroProposta, pMetodoAPI, pLoginUsuario, pXML);
        }

        /// <summary>
        /// Incluir um Log de requisição da API externa
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta</param>
        /// <param name="pEndPoint">EndPoint chamado</param>
        /// <param name="pMethod">Método HTTP da requisição</param>
        /// <param name="pLoginUsuario">Login de quem realizou a transação</param>
        /// <param name="pBody">Corpo da requisição</param>
        /// <returns>Identificador da requisição gravada</returns>
        public int IncluirLogRequest(int pNumeroProposta, string pEndPoint, string pMethod, string pLoginUsuario, string pBody)
        {
            // Returns the request ID that IncluirLogResponse needs to attach the response.
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            return dspLogAPI.IncluirLogRequest(pNumeroProposta, pEndPoint, pMethod, pLoginUsuario, pBody);
        }

        /// <summary>
        /// Incluir um Log de reposta da API externa
        /// </summary>
        /// <param name="pIdRequisicao">Identificador da requisição</param>
        /// <param name="pStatusCode">Código de status da resposta</param>
        /// <param name="pBody">Corpo da resposta</param>
        public void IncluirLogResponse(int pIdRequisicao, int pStatusCode, string pBody)
        {
            // pIdRequisicao must come from IncluirLogRequest.
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            dspLogAPI.IncluirLogResponse(pIdRequisicao, pStatusCode, pBody);
        }

        /// <summary>
        /// Queries outbound API logs by date range, endpoint and proposal, returned as a raw
        /// DataSet.
        /// </summary>
        public DataSet ConsultarLogApiExterna(DateTime pDataInicio, DateTime pDataFinal, string pEndPoint, int pNumeroProposta)
        {
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            return dspLogAPI.ConsultarLogApiExterna(pDataInicio, pDataFinal, pEndPoint, pNumeroProposta);
        }

        /// <summary>
        /// Incluir um Log de WebHook
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta</param>
        /// <param name="pEndPoint">EndPoint do WebHook</param>
        /// <param name="pBody">Corpo recebido</param>
        /// <returns>Identificador da requisição gravada</returns>
        public int IncluirLogWebHook(int pNumeroProposta, string pEndPoint, string pBody)
        {
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            return dspLogAPI.IncluirLogWebHook(pNumeroProposta, pEndPoint, pBody);
        }

        /// <summary>
        /// Lets a webhook logged before its proposal was known be linked to that proposal later,
        /// through the ID returned by IncluirLogWebHook.
        /// </summary>
        public void LogWebHookAlterarNroProposta(int pIDRequisicao, int pNumeroProposta)
        {
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            dspLogAPI.LogWebHookAlterarNroProposta(pIDRequisicao, pNumeroProposta);
        }
        /// <summary>
        /// Consulta log webhook pelo numero da proposta
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta</param>
        /// <returns>DataSet com os logs de WebHook</returns>
        public DataSet ConsultarLogWebHookProposta(int pNumeroProposta)
        {
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            return dspLogAPI.ConsultarLogWebHookProposta(pNumeroProposta);
        }

        /// <summary>
        /// Loads one webhook log by its request ID.
        /// </summary>
        public DML.LogWebHook ConsultarLogWebHookIDRequisicao(int pIDRequisicao)
        {
            DispatcherLogAPI dspLogAPI = new DispatcherLogAPI();
            return dspLogAPI.ConsultarLogWebHookIDRequisicao(pIDRequisicao);
        }

        /// <summary>
        /// Gets a new request ID from the data layer.
        /// </summary>
        public int GerarIDRequest()
            => new DispatcherLogAPI().GerarIDRequest();

        /// <summary>
        /// Retorna um target para gravar o log proprietário
        /// </summary>
        /// <param name="pNomeTarget">Nome do target do log</param>
        /// <returns>Target de banco de dados configurado</returns>
        public DatabaseTarget RetornaConfiguracoesDatabase(string pNomeTarget)
        {
            // The NLog target writes through a stored procedure whose name the data layer
            // provides, on the BPOCONSIG connection.
            DatabaseTarget target = new DatabaseTarget(pNomeTarget)
            {
                ConnectionString = ((IDadosParaLogin)FactoryDados.CreateDALDados("BPOCONSIG")).StringConexao(),
                DBProvider = typeof(MySqlConnector.MySqlConnection).AssemblyQualifiedName,
                CommandType = CommandType.StoredProcedure,
                CommandText = new DispatcherLogAPI().RetornaConfiguracoesDatabase(),
            };

            return target;
        }
    }
}
