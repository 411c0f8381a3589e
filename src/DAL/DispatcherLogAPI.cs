using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    ///  <summary>
    /// Classe responsável pelo acesso a dados das Tabelas de Log da API
    /// </summary>
    internal class DispatcherLogAPI : DispatcherBaseJD
    {
        #region "CONSTANTES"
        
        private const string PROC_LOGAPI_INCLUIR = "JD_SP_LOGAPI_INCLUIR";
        private const string PROC_LOGAPIEXT_REQUEST_INCLUIR = "JD_SP_LOGAPIEXT_REQUEST_INCLUIR";
        private const string PROC_LOGAPIEXT_RESPONSE_INCLUIR = "JD_SP_LOGAPIEXT_RESPONSE_INCLUIR";
        private const string PROC_LOGAPIEXT_CONSULTAR = "JD_SP_LOGAPIEXT_CONSULTAR_V2";

        private const string PROC_LOGWEBHOOK_INCLUIR = "JD_SP_LOG_WEBHOOK_INCLUIR";
        private const string PROC_LOGWEBHOOK_ALTERAR_NRPROP = "JD_SP_LOG_WEBHOOK_ALTERAR_NRPROP";

        private const string PROC_LOGWEBHOOK_CONSULTAR_NRPROP = "JD_SP_LOG_WEBHOOK_CONSULTAR_NRPROP";
        private const string PROC_LOGWEBHOOK_CONSULTAR_IDREQ = "JD_SP_LOG_WEBHOOK_CONSULTAR_IDREQ";

        private const string PROC_LOGAPIEXT_REQUEST_GERAR_ID = "JD_SP_LOGAPIEXT_GERAR_ID_V1";
        private const string PROC_LOGAPIEXT_REQUEST_ATUALIZAR = "JD_SP_LOGAPIEXT_REQUEST_ATUALIZAR_V1";

        #endregion

        /// <summary>
        /// Inclui um registro de LogAPI em processo de finalização de proposta
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta</param>
        /// <param name="pMetodoAPI">Método API(Incluir ou Alterar)</param>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <param name="pXML">XML da requisição</param>
        public void IncluirLogAPI(int pNumeroProposta, MetodosAPI pMetodoAPI, string pLoginUsuario, string pXML)
        {
            // The values are passed by position, so their order must match the procedure's
            // parameter order.
            object[] vValores ={pNumeroProposta,(int)pMetodoAPI,pLoginUsuario,DateTime.Now,pXML};

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGAPI_INCLUIR, ref vValores);
        }

        /// <summary>
        /// Inclui registro de log de request para consumo da API
        /// </summary>
        /// <param name="pNumeroProposta"> número da proposta</param>
        /// <param name="pEndPoint">EndPoint consumido na requisição</param>
        /// <param name="pMethod">Método HTTP da requisição</param>
        /// <param name="pLoginUsuario">Login do Usuário</param>
        /// <param name="pBody">Body da requisição</param>
        /// <returns>Número de identificação do registro inserido</returns>
        public int IncluirLogRequest(int pNumeroProposta, string pEndPoint, string pMethod, string pLoginUsuario, string pBody)
        {
            // The trailing 0 is a placeholder that the procedure fills; the new request id is read
            // back from the last slot, so it must stay last.
            object[] vValores ={ pNumeroProposta, pEndPoint, pMethod, DateTime.Now, pLoginUsuario, pBody, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGAPIEXT_REQUEST_INCLUIR, ref vValores);

            // The last element holds the id written back through the ref array; if a value is
            // added after it, this reads the wrong slot.
            return Convert.ToInt32(vValores[vValores.Length - 1]);
        }

        /// <summary>
        /// Inclui registro de LogResponse para consumo da API
        /// </summary>
        /// <param name="pIdRequisicao">Identificador do Request</param>
        /// <param name="pStatusCode">StatusCode retornado na Response</param>
        /// <param name="pBody">Body da Response</param>
        public void IncluirLogResponse(int pIdRequisicao, int pStatusCode, string pBody)
        {
            // Values are positional and must follow the procedure's order: request id, timestamp,
            // status code, body.
            object[] vValores ={ pIdRequisicao, DateTime.Now, pStatusCode, pBody};

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGAPIEXT_RESPONSE_INCLUIR, ref vValores);
        }

        /// <summary>
        /// Inclui registro de webhook
        /// </summary>
        /// <param name="pNumeroProposta">Número da Proposta</param>
        /// <param name="pEndPoint">EndPoint acessado pelo sistema</param>
        /// <param name="pBody">Body da requisição</param>
        public int IncluirLogWebHook(int pNumeroProposta, string pEndPoint, string pBody)
        {
            // Names, values, types and directions are parallel arrays; each index describes one
            // parameter, so all four must keep the same length and order.
            string[] vParametros = new string[] { "@NRPROP"
                                                , "@ENDPOINT"
                                                , "@DATAEHORA"
                                                , "@BODY"
                                                , "@IDREQ"
            };

            // The 0 in the @IDREQ slot is only a placeholder for the output value the procedure
            // returns.
            object[] vValores = new object[] { pNumeroProposta
                                             , pEndPoint
                                             , DateTime.Now
                                             , pBody
                                             , 0
            };

            DbType[] vTiposDados = new DbType[] { DbType.Int32
                                                , DbType.String
                                                , DbType.DateTime
                                                , DbType.String
                                                , DbType.Int32
            };

            // Only @IDREQ is an output parameter, and it is read from the last slot after the
            // call.
            ParameterDirection[] vDirecaoParm = new ParameterDirection[] { ParameterDirection.Input
                                                                           , ParameterDirection.Input
                                                                           , ParameterDirection.Input
                                                                           , ParameterDirection.Input
                                                                           , ParameterDirection.Output
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGWEBHOOK_INCLUIR,
                                               vParametros,
                                               ref vValores,
                                               vTiposDados
                                               , vDirecaoParm);

            // Reads the @IDREQ output; it must stay the last entry in all four arrays for this
            // index to hold.
            return Convert.ToInt32(vValores[vValores.Length - 1]);
        }
      
        /// <summary>
        /// Alterar o código da proposta do registro 
        /// </summary>
        /// <param name="pIDRequisicao">Código do identificador da requisição</param>
        /// <param name="pNumeroProposta">Código da proposta</param>
        public void LogWebHookAlterarNroProposta(int pIDRequisicao, int pNumeroProposta)
        {
            // The parallel arrays must stay aligned index by index; both parameters are inputs.
            string[] vParametros = new string[] { "@IDREQ"
                                                , "@NRPROP"
            };

            object[] vValores = new object[] { pIDRequisicao
                                             , pNumeroProposta
            };

            DbType[] vTiposDados = new DbType[] { DbType.Int32
                                                , DbType.Int32
            };

            ParameterDirection[] vDirecaoParm = new ParameterDirection[] { ParameterDirection.Input
                                                                         , ParameterDirection.Input
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGWEBHOOK_ALTERAR_NRPROP,
                                               vParametros,
                                               ref vValores,
                                               vTiposDados
                                               , vDirecaoParm);
        }

        /// <summary>
        /// Consultar log de APIExterna por Data, End-point 
        /// </summary>
        /// <param name="pDataInicio">Data inicial do Log</param>
        /// <param name="pDataFinal">Data final do log</param>
        /// <param name="pEndPoint">Filtro de end-point do log</param>
        /// <param name="pNumeroProposta">Número da proposta</param>
        public DataSet ConsultarLogApiExterna(DateTime pDataInicio, DateTime pDataFinal,
                                                         string pEndPoint, int pNumeroProposta)
        {
            // Positional values: start date, end date, end-point filter, proposal number, in the
            // procedure's order.
            object[] vValores ={ pDataInicio, pDataFinal, pEndPoint, pNumeroProposta };

            return AcessoTabelasJD.ObterRegistros(PROC_LOGAPIEXT_CONSULTAR, ref vValores);
        }

        /// <summary>
        /// Consultar os registros de log da API por numero de proposta
        /// </summary>
        /// <param name="pNumeroProposta">Numero da proposta</param>
        public DataSet ConsultarLogWebHookProposta(int pNumeroProposta)
        {
            object[] vValores ={ pNumeroProposta };

            return AcessoTabelasJD.ObterRegistros(PROC_LOGWEBHOOK_CONSULTAR_NRPROP, ref vValores);
        }

        /// <summary>
        /// Consultar os registros de log da API pelo ID da requisicao
        /// </summary>
        /// <param name="pIDRequisicao">Numero do identificador da requisicao</param>
        public LogWebHook ConsultarLogWebHookIDRequisicao(int pIDRequisicao)
        {
            // Returns null when the procedure gives no row; only the first row is mapped when
            // there are several.
            object[] vValores ={ pIDRequisicao };

            DataSet vDs = AcessoTabelasJD.ObterRegistros(PROC_LOGWEBHOOK_CONSULTAR_IDREQ, ref vValores);

            LogWebHook vLogWebHook = null;

            // Tables[0] is read without checking Tables.Count, so the procedure must always return
            // at least one result set.
            if(vDs.Tables[0].Rows.Count > 0)
            {
                DataRow vRow = vDs.Tables[0].Rows[0];

                // Convert.ToInt32 and Convert.ToDateTime throw on DBNull, so these columns must
                // not be null; Convert.ToString turns DBNull into an empty string.
                vLogWebHook = new LogWebHook()
                {
                    IDRequisicao = Convert.ToInt32(vRow["LWIDREQ"]),
                    NumeroProposta = Convert.ToInt32(vRow["LWNRPROP"]),
                    EndPoint = Convert.ToString(vRow["LWENDPOINT"]),
                    DataRequisicao = Convert.ToDateTime(vRow["LWDTRET"]),
                    Body = Convert.ToString(vRow["LWBODY"]),
                };
            }

            return vLogWebHook;
        }

        /// <summary>
        /// Procedure para gerar o ID da Request de requisições da API externa
        /// </summary>
        /// <returns>ID gerado para requisição da API externa</returns>
        public int GerarIDRequest()
        {
            // An empty value array means the procedure takes no parameters; the id returned is the
            // result of ExecutarRequisicao, not a slot in the array.
            object[] vValores = new object[] { };

            return AcessoTabelasJD.ExecutarRequisicao(PROC_LOGAPIEXT_REQUEST_GERAR_ID, ref vValores);
        }

        /// <summary>
        /// Retorna a procedure de atualização do request da API externa
        /// </summary>
        /// <returns>String contendo a procedure a ser executada</returns>
        public string RetornaConfiguracoesDatabase()
        {
            // Returns the procedure name only, so the caller can run the update itself.
            return PROC_LOGAPIEXT_REQUEST_ATUALIZAR;
        }

    }
}
