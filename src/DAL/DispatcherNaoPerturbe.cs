using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    ///  <summary>
    /// Classe responsável pelo acesso a dados do log de consultas ao Não Perturbe
    /// </summary>
    internal class DispatcherNaoPerturbe : DispatcherBaseJD
    {
        #region "CONSTANTES"

        private const string PROC_LOGNAOPERTURBE_INCLUIR = "JD_SP_LOGNAOPERTURBE_INCLUIR";
        private const string PROC_LOGNAOPERTURBE_RELATORIO_CONSULTA = "JD_SP_NAOPERTURBE_RELATORIO_CONSULTA";

        #endregion

        /// <summary>
        /// Inclui um registro de log de consulta ao Não Perturbe
        /// </summary>
        /// <param name="pTelefone">Telefone consultado</param>
        /// <param name="pOrigem">Origem consultada('FISICO' ou 'MAQUINA')</param>
        /// <param name="pDDD">DDD Consultado</param>
        /// <param name="pCPF">CPF do cliente relacionado a proposta</param>
        /// <param name="pTipoConsulta">Tipo da Consulta</param>
        /// <param name="pLogin">Login do usuario</param>
        /// <param name="pCodigoPromotora">Código da promotora</param>
        public void IncluirLogConsultaNaoPerturbe(string pTelefone, string pOrigem, string pDDD,
                                                  string pCPF,
                                                  string pTipoConsulta,
                                                  string pLogin, int pCodigoPromotora)
        {
            // Values are positional; the timestamp comes last, after the promoter code, to match
            // the procedure's parameter order.
            object[] vValores ={ pTelefone, pOrigem, pDDD, pCPF, pTipoConsulta, pLogin, pCodigoPromotora, DateTime.Now };

            AcessoTabelasJD.ExecutarRequisicao(PROC_LOGNAOPERTURBE_INCLUIR, ref vValores);
        }

        /// <summary>
        /// Consulta o relatório de consultas da NP disponível por período e promotora
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pDataIni">Data Inicial</param>
        /// <param name="pDataFim">Data Final</param>
        /// <param name="pTipoConsulta">Código do tipo de consulta (APIPROPOSTA, APIREIMP, CONSIGWEB ou *)</param>
        /// <returns>DataSet com o relatório de consultas</returns>
        public DataSet ConsultarRelatorioDeConsultas(Int32 pCodigoPromotora, DateTime pDataIni, DateTime pDataFim,
                                                                             string pTipoConsulta)
        {
            // Positional values: promoter, start date, end date, query type, in the procedure's
            // order.
            object[] vValores ={ pCodigoPromotora, pDataIni, pDataFim, pTipoConsulta };
            return AcessoTabelasJD.ObterRegistros(PROC_LOGNAOPERTURBE_RELATORIO_CONSULTA, ref vValores);
        }

    }
}
