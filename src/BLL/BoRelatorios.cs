/*
 * Business-layer entry for report data. Each method creates a new parameterless
 * DispatcherRelatorios and returns its DataSet unchanged, with no filtering, checks or state of
 * its own. Filters travel exactly as given: login, dates, origin type and code, client code from
 * TELVOVIO.Clientes.Sigla, and report-specific codes. Unlike BoQiTech, no environment name reaches
 * the dispatcher.
 */
using System;
using System.Data;

using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.Clientes.Sigla;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoRelatorios
    {
        /// <summary>
        /// The only report keyed by a single proposal number rather than by a range.
        /// </summary>
        public DataSet ObterDemonstrativoProposta(int pNumeroProposta, string pLogin)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterDemonstrativoProposta(pNumeroProposta, pLogin);
        }

        public DataSet ObterPropostasCadastradas(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterPropostasCadastradas(pLoginUsuario, pDataIni, pDataFim);
        }

        /// <summary>
        /// Takes no dates, only the login plus the origin type and code.
        /// </summary>
        public DataSet ObterOrigensCadastradas(string pLoginUsuario, TiposAcesso.TipoOrigem pTipoOrigem, int pCodigoOrigem)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterOrigensCadastradas(pLoginUsuario, pTipoOrigem, pCodigoOrigem);
        }

        /// <summary>
        /// pTpData and pStatusOrigem are plain ints forwarded unchecked. The analytic variant below
        /// takes the same arguments plus a situation and an activity number.
        /// </summary>
        public DataSet ObterRelatorioDeProducao(string pLoginUsuario, TiposAcesso.TipoOrigem pTipoOrigem, int pCodigoOrigem, int pStatusOrigem,
            DateTime pDataIni, DateTime pDataFim, int pTpData, TELVOVIO.Clientes.Sigla.Clientes pSiglaCliente)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioDeProducao(pLoginUsuario, pTipoOrigem, pCodigoOrigem, pStatusOrigem, pDataIni, pDataFim, pTpData, pSiglaCliente);
        }

        public DataSet ObterRelatorioDeProducaoAnalitico(string pLoginUsuario, TiposAcesso.TipoOrigem pTipoOrigem, int pCodigoOrigem, int pStatusOrigem, 
            DateTime pDataIni, DateTime pDataFim, int pTpData, TELVOVIO.Clientes.Sigla.Clientes pSiglaCliente, string pSituacaoProposta, string pNumeroAtividade)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioDeProducaoAnalitico(pLoginUsuario, pTipoOrigem, pCodigoOrigem, pStatusOrigem, pDataIni, pDataFim, pTpData, pSiglaCliente, 
                                                        pSituacaoProposta, pNumeroAtividade);
        }

        /// <summary>
        /// Here the promotora and employer codes follow the dates, while the commission report puts
        /// its codes after pTpData. Keep each argument order matched to its dispatcher call.
        /// </summary>
        public DataSet ObterRelatorioDeRetencaoAnalitico(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim, int pCodigoPromotora,
            int pCodigoEmpregador, string pSituacaoRetencao)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioDeRetencaoAnalitico(pLoginUsuario, pDataIni, pDataFim, pCodigoPromotora, pCodigoEmpregador, pSituacaoRetencao);
        }

        /// <summary>
        /// pTipoRelatorio (string) and pTipoProposta (int) are both forwarded to the dispatcher
        /// without any check here.
        /// </summary>
        public DataSet ObterRelatorioDeComissoes(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim, int pTpData,
            int pCodigoMatriz, int pCodigoPromotora, int pCodigoUsuarioDigitador, TELVOVIO.Clientes.Sigla.Clientes pSiglaCliente, string pTipoRelatorio, int pTipoProposta)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioDeComissoes(pLoginUsuario, pDataIni, pDataFim, pTpData, pCodigoMatriz, pCodigoPromotora, pCodigoUsuarioDigitador, pSiglaCliente, pTipoRelatorio, pTipoProposta);
        }

        public DataSet ObterRelatorioDeLiberacoes(string pLoginUsuario, DateTime pDataIni, DateTime pDataFim,
            int pCodigoEmpregador, int pCodigoEsteira, string pNumeroAtividade, string pSituacaoProposta, TELVOVIO.Clientes.Sigla.Clientes pSiglaCliente)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioDeLiberacoes(pLoginUsuario, pDataIni, pDataFim, pCodigoEmpregador, pCodigoEsteira, 
                                                pNumeroAtividade, pSituacaoProposta, pSiglaCliente);
        }

        /// <summary>
        /// Takes only the login and the query date range, with no client or origin filter.
        /// </summary>
        public DataSet ObterRelatorioConsultaFGTS(string pLoginUsuario, DateTime pDataConsultaIni, DateTime pDataConsultaFim)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioConsultaFGTS(pLoginUsuario, pDataConsultaIni, pDataConsultaFim);
        }

        /// <summary>
        /// The only report here without a login argument, so nothing about the caller reaches the
        /// dispatcher. It uses one reference date instead of a range.
        /// </summary>
        public DataSet ObterRelatorioTabelaFinanciamento(DateTime pDataReferencia, Int32 pCodigoPromotora, Int32 pCodigoEmpregador)
        {
            DispatcherRelatorios ds = new DispatcherRelatorios();
            return ds.ObterRelatorioTabelaFinanciamento(pDataReferencia, pCodigoPromotora, pCodigoEmpregador);
        }
    }
}
