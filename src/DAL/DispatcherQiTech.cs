using TELVOVIO.BPOBack;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.Util.Tipos;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Data access for lending-partner balance queries, the error map that controls their caching,
    /// and rebate rules with their details. Every call goes through a stored procedure whose
    /// parameters are passed by position, so the order of each array must match the procedure's
    /// parameter list.
    /// </summary>
    class DispatcherQiTech : DispatcherBaseJD
    {
        #region Nomes de Procedures
        // Consulta de Margem
        const string PROC_CONSULTA_MARGEM_INCLUIR = "JD_SP_QI_CONSULTA_MARGEM_INCLUIR_V5";
        /// <summary>
        /// The versioned suffixes in these names tie each call to one exact parameter list.
        /// Changing a name means also checking the order and count of the array sent to it.
        /// </summary>
        const string PROC_CONSULTA_MARGEM_INCLUIR_RESPOSTA = "JD_SP_QI_CONSULTA_MARGEM_INCLUIR_RESPOSTA_V2";
        const string PROC_CONSULTA_MARGEM_KEY = "JD_SP_QI_CONSULTA_MARGEM_KEY_V9";
        const string PROC_CONSULTA_MARGEM_CPF = "JD_SP_QI_CONSULTA_MARGEM_CPF_V12";
        const string PROC_CONSULTA_MARGEM_USUARIO = "JD_SP_QI_CONSULTA_MARGEM_USUARIO_LISTA_PAG_V11";
        const string PROC_CONSULTA_MARGEM_ATUALIZAR = "JD_SP_QI_CONSULTA_MARGEM_ATUALIZAR_V3";
        const string PROC_CONSULTA_MARGEM_ATUALIZAR_STATUS = "JD_SP_QI_CONSULTA_MARGEM_ATUALIZAR_STATUS";
        const string PROC_CONSULTA_MARGEM_ATUALIZAR_ID = "JD_SP_QI_CONSULTA_MARGEM_ATUALIZAR_ID_V4";
        const string PROC_CONSULTA_MARGEM_ATUALIZAR_ID_MAPA_ERRO = "JD_SP_QI_CONSULTA_MARGEM_ATUALIZAR_ID_MAPA_ERRO_V2";
        const string PROC_CONSULTA_MARGEM_ATUALIZAR_PROPOSTA = "JD_SP_QI_CONSULTA_MARGEM_ATUALIZAR_PROPOSTA_V3";
        const string PROC_CONSULTA_MAPA_ERROS = "JD_SP_QI_CONSULTA_MAPA_ERROS_V2";
        const string PROC_ATUALIZA_MAPA_ERROS = "JD_SP_QI_ATUALIZA_MAPA_ERROS_V3";

        // Rebates
        const string PROC_REBATES_CONSULTAR = "JD_SP_QI_REBATES_CONSULTAR_V3";
        const string PROC_REBATES_EXISTETABFINVINCULADA = "JD_SP_QI_REBATES_EXISTETABFINVINCULADA";
        const string PROC_REBATES_EXISTEREGRADISTRIBCESSAOVINCULADA = "JD_SP_QI_REBATES_EXISTEREGRADISTRIBCESSAOVINCULADA";
        const string PROC_REBATES_LISTA = "JD_SP_QI_REBATES_LISTA_V2";
        const string PROC_REBATES_ATUALIZAR_NOME = "JD_SP_QI_REBATES_ATUALIZAR_NOME";
        const string PROC_REBATES_ATUALIZAR_STATUS = "JD_SP_QI_REBATES_ATUALIZAR_STATUS";
        const string PROC_REBATES_INCLUIR = "JD_SP_QI_REBATES_INCLUIR";
        const string PROC_REBATES_DETALHES_EXCLUIR = "JD_SP_QI_REBATES_DETALHES_EXCLUIR";
        const string PROC_REBATES_DETALHES_INCLUIR = "JD_SP_QI_REBATES_DETALHES_INCLUIR";

        #endregion
        #region Construtores

        /// <summary>
        /// Used when no environment name is set, so whatever default NomeAmbiente the base class
        /// holds stays in effect.
        /// </summary>
        public DispatcherQiTech()
        { }

        /// <summary>
        /// The environment name is handed to the base class, which decides which database the
        /// procedures run against.
        /// </summary>
        public DispatcherQiTech(string pNomeAmbiente)
        {
            this.NomeAmbiente = pNomeAmbiente;
        }

        #endregion

        #region Consulta de Margem
        /// <summary>
        /// Inclui a consulta para o QiTech FGTS
        /// </summary>
        /// <returns>Id da consulta na base do Consig</returns>
        public int IncluirConsultaMargem(string pLoginUsuario, string pCPF, string pOrigem, string pBalanceKey, int pCodigoPromotora, int pIDMapaErro)
        {
            // Positional parameters: the trailing 0 fills the output slot for the new id. It has
            // to stay last, because the id is read back from the final element after the call.
            object[] registro = new object[] { pLoginUsuario
                                , DateTime.Now
                                , pCPF
                                , pOrigem
                                , pBalanceKey
                                , pCodigoPromotora
                                , pIDMapaErro
                                , 0 //Retorno
                };

            // The array is passed by ref so the procedure's output value can be written back into
            // it.
            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_INCLUIR, ref registro);

            // Reads the output parameter that the procedure filled. If a parameter is inserted
            // after it, this line would return the wrong value.
            return Convert.ToInt32(registro[registro.Length - 1]);
        }

        /// <summary>
        /// Inclui a consulta para o QiTech FGTS
        /// </summary>
        /// <returns>Id da consulta na base do Consig</returns>
        public int IncluirConsultaMargemComResposta(string pLoginUsuario, string pCPF, string pOrigem, string pBalanceKey, int pCodigoPromotora, int pIDMapaErro, string pJSON, StatusConsultaMargemQiTech pStatusConsulta)
        {
            // Same layout as IncluirConsultaMargem, but status and JSON come before the output
            // slot. This stores the request and its answer in one call instead of inserting and
            // then updating.
            object[] registro = new object[] { pLoginUsuario
                                , DateTime.Now
                                , pCPF
                                , pOrigem
                                , pBalanceKey
                                , pCodigoPromotora
                                , pIDMapaErro
                                , pStatusConsulta.ToDefaultValue()
                                , pJSON
                                , 0 //Retorno
                };

            // The last element is again the output slot that receives the new id.
            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_INCLUIR_RESPOSTA, ref registro);

            return Convert.ToInt32(registro[registro.Length - 1]);
        }

        /// <summary>
        /// Inserir o JSON do objeto de resposta na base do Consig
        /// </summary>
        public void AtualizarConsultaMargem(string pBalanceKey, string pJSON, StatusConsultaMargemQiTech pStatusConsulta)
        {
            // Named, typed parameters are used here, and the four arrays must stay the same length
            // and in the same order. Element i of names, values, types and directions describes
            // one parameter.
            string[] pCampos = new string[]
            {
                "@DATAEHORA",
                "@BLCKEY",
                "@STATUS",
                "@RESPONSE"
            };

            // The row is located by balance key, not by id. The response time is taken from the
            // server clock at the moment of saving.
            object[] pValores = new object[]
            {
                DateTime.Now,
                pBalanceKey,
                pStatusConsulta.ToDefaultValue(),
                pJSON
            };

            // Status is sent as a string because ToDefaultValue turns the enum into its stored
            // code.
            DbType[] pTpDados = {
                DbType.DateTime
                , DbType.String
                , DbType.String
                , DbType.String
            };

            ParameterDirection[] pDirecoes = new ParameterDirection[] {
                ParameterDirection.Input
                , ParameterDirection.Input
                , ParameterDirection.Input
                , ParameterDirection.Input
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_ATUALIZAR, pCampos, ref pValores, pTpDados, pDirecoes);
        }

        /// <summary>
        /// Atualiza o status da consulta na base do Consig
        /// </summary>
        public void AtualizarStatusConsultaMargem(int pID, StatusConsultaMargemQiTech pStatusConsulta)
        {
            // Only the status changes here. The response JSON and its timestamp are left as they
            // were.
            string[] pCampos = new string[]
            {
                "@ID",
                "@STATUS"
            };

            object[] pValores = new object[]
            {
                pID,
                pStatusConsulta.ToDefaultValue()
            };

            DbType[] pTpDados = {
                DbType.Int32
                , DbType.String
            };

            ParameterDirection[] pDirecoes = new ParameterDirection[] {
                ParameterDirection.Input
                , ParameterDirection.Input
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_ATUALIZAR_STATUS, pCampos, ref pValores, pTpDados, pDirecoes);
        }

        /// <summary>
        /// Vincula o número da proposta incluída à consulta de origem
        /// </summary>
        public void AtualizarConsultaMargemProposta(int pIDConsulta, int pNrProp)
        {
            // Links the proposal created from this query, which lets a query be traced to the
            // proposal it produced.
            string[] pCampos = new string[]
            {
                "@ID",
                "@NRPROP"
            };

            object[] pValores = new object[]
            {
                pIDConsulta,
                pNrProp
            };

            DbType[] pTpDados = {
                DbType.Int32
                , DbType.Int32
            };

            ParameterDirection[] pDirecoes = new ParameterDirection[] {
                ParameterDirection.Input
                , ParameterDirection.Input
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_ATUALIZAR_PROPOSTA, pCampos, ref pValores, pTpDados, pDirecoes);
        }

        /// <summary>
        /// Inserir o JSON do objeto de resposta na base do Consig
        /// </summary>
        public void AtualizarConsultaMargemID(int pID, string pJSON)
        {
            // Same as AtualizarConsultaMargem, but the row is found by its internal id instead of
            // the balance key.
            string[] pCampos = new string[]
            {
                "@DATAEHORA",
                "@ID",
                "@RESPONSE"
            };

            object[] pValores = new object[]
            {
                DateTime.Now,
                pID,
                pJSON
            };

            DbType[] pTpDados = {
                DbType.DateTime
                , DbType.Int32
                , DbType.String
            };

            ParameterDirection[] pDirecoes = new ParameterDirection[] {
                ParameterDirection.Input
                , ParameterDirection.Input
                , ParameterDirection.Input
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_ATUALIZAR_ID, pCampos, ref pValores, pTpDados, pDirecoes);
        }

        /// <summary>
        /// Inserir o ID do mapa do consig
        /// </summary>
        public void AtualizarConsultaMargemIDMapaErro(int pID, int pIDMapaErro)
        {
            // Positional call with no output slot. The order is id first, then error-map id.
            object[] pValores = new object[]
            {
                pID,
                pIDMapaErro
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_ATUALIZAR_ID_MAPA_ERRO, ref pValores);
        }

        /// <summary>
        /// Retorna a instancia da consulta a margem (pela key)
        /// </summary>
        public QiTechConsultaMargem QiTechConsultarMargem(string pBalanceKey)
        {
            // Returns null when the key has no row, so callers must check for null.
            QiTechConsultaMargem retorno = null;
            object[] parametros = { pBalanceKey };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CONSULTA_MARGEM_KEY, ref parametros);

            // Se tiver alguma linha retornada, puxa a primeira
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                retorno = PreencheObjetoConsultaMargem(dr);
            }
            return retorno;
        }

        /// <summary>
        /// Retorna a instancia da consulta a margem do usuario conforme a data de consulta (pela key) - Lista Paginada
        /// </summary>
        public List<QiTechConsultaMargem> ConsultarMargemUsuario_ListaPaginada(string pUsuario, DateTime pDataConsulta, StatusConsultaMargemQiTech pStatusConsulta, string pCPF, int pStartRow, int pMaxRows)
        {
            List<QiTechConsultaMargem> retorno = new List<QiTechConsultaMargem>();

            // The "N" flag asks for the page of rows. pStartRow and pMaxRows pick the window, and
            // the trailing 0 fills the count output, which this variant ignores.
            object[] registro = new object[] { pUsuario, pDataConsulta, pStatusConsulta.ToDefaultValue(), pCPF, "N", pStartRow, pMaxRows, 0 };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CONSULTA_MARGEM_USUARIO, ref registro);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Deserializes the stored JSON so the list view can show the parsed response.
                retorno.Add(PreencheObjetoConsultaMargem(dr, true));
            }

            return retorno;
        }

        /// <summary>
        /// Retorna a quantidade possível de retorno da consulta - Lista Paginada
        /// </summary>
        public int ConsultarMargemUsuario_QtdeListaPaginada(string pUsuario, DateTime pDataConsulta, StatusConsultaMargemQiTech pStatusConsulta, string pCPF)
        {
            // Same procedure with flag "S": it returns only the total count in the last slot. The
            // paging arguments are sent as 0 because they play no part here. Filters must match
            // the list call, or the page count will disagree with the pages.
            object[] registro = new object[] { pUsuario, pDataConsulta, pStatusConsulta.ToDefaultValue(), pCPF, "S", 0, 0, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_CONSULTA_MARGEM_USUARIO, ref registro);
            return Convert.ToInt32(registro[registro.Length - 1]);
        }

        /// <summary>
        /// Retorna as consultas a margem do CPF (desde que não estejam Excluídas)
        /// </summary>
        public List<QiTechConsultaMargem> QiTechConsultarMargemCPF(string pCPF, string pOrigem)
        {
            List<QiTechConsultaMargem> retorno = new List<QiTechConsultaMargem>();

            object[] parametros = { pCPF, pOrigem };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CONSULTA_MARGEM_CPF, ref parametros);

            // Excluded queries are dropped here in code, not by the procedure, so the returned
            // list can be shorter than the rows read.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // Desconsidera as consultas excluídas
                if (Convert.ToString(dr["QISTATUS"]).GetEnumValueFromDefaultValue<StatusConsultaMargemQiTech>() != StatusConsultaMargemQiTech.Excluido)
                    retorno.Add(PreencheObjetoConsultaMargem(dr));
            }

            return retorno;
        }

        /// <summary>
        /// Preenche objeto de consulta a margem QiTech
        /// </summary>
        private QiTechConsultaMargem PreencheObjetoConsultaMargem(DataRow dr, bool deserializarResposta = false)
        {
            // Nullable columns fall back to defaults: DataIndeterminada for the date, 0 for ids,
            // and empty for the promoter name. Callers cannot tell a stored 0 apart from a null.
            QiTechConsultaMargem retorno = new QiTechConsultaMargem()
            {
                ID = Convert.ToInt32(dr["QIID"]),
                DataRequisicao = Convert.ToDateTime(dr["QIDTREQ"]),
                CPF = Convert.ToString(dr["QICPF"]),
                Origem = Convert.ToString(dr["QIORIGEM"]),
                Balance_Key = Convert.ToString(dr["QIBLCKEY"]),
                DataResposta = dr["QIDTRESPONSE"] != DBNull.Value ? Convert.ToDateTime(dr["QIDTRESPONSE"]) : Constantes.DataIndeterminada,
                JSONResposta = Convert.ToString(dr["QIRESPONSE"]),
                CodigoPromotora = dr["QICODPROM"] != DBNull.Value ? Convert.ToInt32(dr["QICODPROM"]) : 0,
                NomePromotora = dr["QIPROMOTORA"] != DBNull.Value ? Convert.ToString(dr["QIPROMOTORA"]) : string.Empty,
                IDMapaErro = dr["QIIDERRO"] != DBNull.Value ? Convert.ToInt32(dr["QIIDERRO"]) : 0,
                StatusConsulta = Convert.ToString(dr["QISTATUS"]).GetEnumValueFromDefaultValue<StatusConsultaMargemQiTech>()
            };

            // Only FGTS responses have a known type. For other origins Resposta stays unset even
            // when JSON exists and deserialization was requested.
            if (!string.IsNullOrWhiteSpace(retorno.JSONResposta) && deserializarResposta)
            {
                if (retorno.Origem == "FGTS")
                {
                    // Se for FGTS
                    retorno.Resposta = JsonConvert.DeserializeObject<QiTechResponseConsultaSaldoFGTS>(retorno.JSONResposta);
                }
            }

            // Some procedures do not return the login or proposal columns, so each is read only if
            // it is present.
            if (dr.ExisteCampo("QILOGIN"))
            {
                retorno.Login = Convert.ToString(dr["QILOGIN"]);
            }

            if (dr.ExisteCampo("QINRPROP") && dr["QINRPROP"] != DBNull.Value)
            {
                retorno.NumeroProposta = Convert.ToInt32(dr["QINRPROP"]);
            }

            return retorno;
        }

        /// <summary>
        /// Consultar o mapa de erros QiTech
        /// </summary>
        public QiTechMapaErrosCache QiTechConsultarMapaErros()
        {
            // The procedure takes no parameters, but an empty array is still passed by ref.
            object[] parametros = new object[] { };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_CONSULTA_MAPA_ERROS, ref parametros);

            QiTechMapaErrosCache retorno = new QiTechMapaErrosCache();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // HabilitaCache is true for any positive value. CacheDias is kept as text and
                // CacheMinutos as a double, in whatever units the cache reader expects.
                retorno.Add(new QiTechMapaErroCache()
                {
                    ID = Convert.ToInt32(dr["EFID"]),
                    Erro = Convert.ToString(dr["EFERRO"]),
                    Descricao = Convert.ToString(dr["EFDESCRICAO"]),
                    HabilitaCache = Convert.ToInt32(dr["EFHABILITACACHE"]) > 0,
                    CacheDias = Convert.ToString(dr["EFCACHE"]),
                    CacheMinutos = Convert.ToDouble(dr["EFMINUTOS"])
                });
            }

            return retorno;
        }

        /// <summary>
        /// Atualizar o mapa de erro do QiTech
        /// </summary>
        public void QiTechAtualizarMapaErros(int pID, string pErro, string pDescricao, bool pHabilitaCache, string pCacheDias, double pCacheMinutos)
        {
            // The bool is stored as 1 or 0 to match the integer column that is read back with ">
            // 0".
            object[] parametros = new object[] { pID, pErro, pDescricao, pHabilitaCache ? 1 : 0, pCacheDias, pCacheMinutos };
            AcessoTabelasJD.ExecutarRequisicao(PROC_ATUALIZA_MAPA_ERROS, ref parametros);
        }
        #endregion

        #region QiTech - Rebates

        /// <summary>
        /// Consultar todos os rebates que contem a descrição informada.
        /// </summary>
        /// <param name="pStatus">Status do rebate</param>
        /// <param name="pId">Id do rebate</param>
        /// <param name="pNomeRebate">Descrição para consultar no banco de dados.</param>
        /// <returns>Lista de rebates que atendam aos filtros informados. 
        /// Um novo objeto de rebate será criado para cada registro da lista atendendo as devidas regras negociais.</returns>
        public List<QiTechRebate> QiTechListaRebates(QiTechRebateStatus pStatus = QiTechRebateStatus.Nenhum, int pId = 0, string pNomeRebate = "")
        {
            // Defaults of Nenhum, 0 and "" are sent as they are. How the procedure treats them as
            // "no filter" is up to the procedure.
            List<QiTechRebate> retorno = new List<QiTechRebate>();

            object[] pValores = new object[] {
                pId,
                pNomeRebate,
                pStatus.ToDefaultValue()
            };

            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_REBATES_LISTA, ref pValores);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                retorno.Add(
                    new QiTechRebate()
                    {
                        IDRebate = Convert.ToInt32(dr["QRIDREB"]),
                        NomeRebate = Convert.ToString(dr["QRNOMEREB"]),
                        Status = Convert.ToString(dr["QRSTATUS"]).GetEnumValueFromDefaultValue<QiTechRebateStatus>()
                    }
                    );
            }

            return retorno;
        }

        /// <summary>
        /// Consultar as informações completas do rebate de acordo com o ID informado
        /// </summary>
        /// <param name="pIDRebate">Id do rebate </param>
        /// <returns>Rebate completo com as informações de detalhes do rebate</returns>
        public QiTechRebate QiTechConsultarRebate(int pIDRebate)
        {
            QiTechRebate retorno = null;
            object[] pValores = new object[] { pIDRebate };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_REBATES_CONSULTAR, ref pValores);

            // The procedure returns one row per detail, with the header columns repeated on each
            // row. The header is built from the first row only, and the rest only add details.
            for (int x = 0; x < ds.Tables[0].Rows.Count; x++)
            {
                if (x == 0)
                {
                    retorno = new QiTechRebate();
                    retorno.IDRebate = Convert.ToInt32(ds.Tables[0].Rows[x]["QRIDREB"]);
                    retorno.NomeRebate = Convert.ToString(ds.Tables[0].Rows[x]["QRNOMEREB"]);
                    retorno.Status = Convert.ToString(ds.Tables[0].Rows[x]["QRSTATUS"]).GetEnumValueFromDefaultValue<QiTechRebateStatus>();
                    retorno.RegraDetalhes = new List<QiTechRebateDetalhes>();
                }

                // A null QDNRSEQ marks a rebate with no details, which yields a rebate with an
                // empty detail list. If there are no rows at all, the method returns null.
                if (ds.Tables[0].Rows[x]["QDNRSEQ"] != DBNull.Value)
                {
                    retorno.RegraDetalhes.Add(
                        new QiTechRebateDetalhes()
                        {
                            NumeroSequencial = Convert.ToInt32(ds.Tables[0].Rows[x]["QDNRSEQ"]),
                            AmountType = Convert.ToString(ds.Tables[0].Rows[x]["QDAMOUNTTYPE"]).GetEnumValueFromDefaultValue<QiTechRebateAmountType>(),
                            FeeType = Convert.ToString(ds.Tables[0].Rows[x]["QDFEETYPE"]).GetEnumValueFromDefaultValue<QiTechRebateFeeType>(),
                            Amount = Convert.ToDouble(ds.Tables[0].Rows[x]["QDAMOUNT"]),
                            Destinatario = Convert.ToString(ds.Tables[0].Rows[x]["QDACCOUNT"]).GetEnumValueFromDefaultValue<QiTechRebateDestination>(),
                            ValorMinimoProposta = Convert.ToDouble(ds.Tables[0].Rows[x]["QDVLRPROPMIN"]),
                            ValorMaximoProposta = Convert.ToDouble(ds.Tables[0].Rows[x]["QDVLRPROPMAX"])
                        }
                        );
                }
            }

            return retorno;
        }

        /// <summary>
        /// Atualizar os detalhes da regra de rebate.
        /// </summary>
        /// <param name="pIdRebate">Id da regra de rebate</param>
        /// <param name="pRebateDetalhes">Informações dos detalhes das regras para poder atualizar na base de dados</param>
        public void AtualizarRebate(int pIdRebate, QiTechRebateDetalhes pRebateDetalhes)
        {
            // Despite the method name, this inserts one detail row through the INCLUIR procedure.
            // To replace the details, call ExcluirRebateDetalhes first and then call this once for
            // each detail.
            object[] pValores = new object[] { pIdRebate
                , pRebateDetalhes.FeeType.ToDefaultValue()
                , pRebateDetalhes.AmountType.ToDefaultValue()
                , pRebateDetalhes.Amount
                , pRebateDetalhes.Destinatario.ToDefaultValue()
                , pRebateDetalhes.ValorMinimoProposta
                , pRebateDetalhes.ValorMaximoProposta
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_REBATES_DETALHES_INCLUIR, ref pValores);
        }

        /// <summary>
        /// Atualizar o nome da regra de rebate
        /// </summary>
        /// <param name="pIdRebate">Id da regra de rebate</param>
        /// <param name="pNomeRebate">Novo nome da regra de rebate</param>
        public void AtualizarNomeRebate(int pIdRebate, string pNomeRebate)
        {
            object[] pValores = new object[] { pIdRebate, pNomeRebate };

            AcessoTabelasJD.ExecutarRequisicao(PROC_REBATES_ATUALIZAR_NOME, ref pValores);
        }

        /// <summary>
        /// Atualizar o status da regra de rebate
        /// </summary>
        /// <param name="pIdRebate">Id da regra de rebate</param>
        /// <param name="pStatus">Novo status da regra de rebate</param>
        public void AtualizarStatusRebate(int pIdRebate, QiTechRebateStatus pStatus)
        {
            object[] pValores = new object[] { pIdRebate, pStatus.ToDefaultValue() };

            AcessoTabelasJD.ExecutarRequisicao(PROC_REBATES_ATUALIZAR_STATUS, ref pValores);
        }

        /// <summary>
        /// Incluir o nome da regra de rebate
        /// </summary>
        /// <param name="pNomeRebate">Nome da regra de rebate a ser incluída</param>
        /// <returns>Id do rebate que foi incluído na base de dados</returns>
        public int IncluirRebate(string pNomeRebate)
        {
            // The trailing 0 is the output slot for the new rebate id, which is read from the last
            // element.
            object[] pValores = new object[] { pNomeRebate, 0 };
            AcessoTabelasJD.ExecutarRequisicao(PROC_REBATES_INCLUIR, ref pValores);

            return Convert.ToInt32(pValores[pValores.Length - 1]);
        }

        /// <summary>
        /// Excluir as regras de detalhe do Rebate
        /// </summary>
        /// <param name="pIdRebate">Id da regra de rebate</param>
        /// <param name="pUsuario">Login do usuário que está excluindo</param>
        public void ExcluirRebateDetalhes(int pIdRebate, string pUsuario)
        {
            // Removes all details of the rebate in one call. Login and time are passed to the
            // procedure together with the deletion.
            object[] pValores = new object[] { pIdRebate, pUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_REBATES_DETALHES_EXCLUIR, ref pValores);
        }

        /// <summary>
        /// Consultar se existe alguma tabela financeira que utilize a regra de rebate informada.
        /// </summary>
        /// <param name="pIdRebate">Id do rebate</param>
        /// <returns>verdadeiro caso exista alguma tabela financeira que utilize este rebate.</returns>
        public bool ExisteRebateVinculadoATabFin(int pIdRebate)
        {
            object[] pValores = { pIdRebate };
            // The answer comes only from whether any row came back. A null dataset or one with no
            // tables counts as "not linked".
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_REBATES_EXISTETABFINVINCULADA, ref pValores);

            // Verifica se retornou alguma coisa
            bool retorno = ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;

            return retorno;
        }

        /// <summary>
        /// Consultar se existe alguma regra de distribuicao que utilize a regra de rebate informada.
        /// </summary>
        /// <param name="pIdRebate">Id do rebate</param>
        /// <returns>verdadeiro caso exista alguma regra de distribuicao que utilize este rebate.</returns>
        public bool ExisteRebateVinculadoARegraDistribuicaoCessao(int pIdRebate)
        {
            object[] pValores = { pIdRebate };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_REBATES_EXISTEREGRADISTRIBCESSAOVINCULADA, ref pValores);

            // Verifica se retornou alguma coisa
            bool retorno = ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0;

            return retorno;
        }

        #endregion
    }
}
