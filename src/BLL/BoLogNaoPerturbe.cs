using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DAL;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente Log Consulta Não Perturbe
    /// </summary>
    public class BoLogNaoPerturbe
    {
        /// <summary>
        /// Serviço para incluir um Log de Consulta Não Perturbe
        /// </summary>
        /// <param name="pTelefone">Número do telefone</param>
        /// <param name="pOrigem">Origem do telefone (TP - Telefone Promotora, TC)</param>
        /// <param name="pDDD">Número do DDD</param>
        /// <param name="pCPF">Número do CPF</param>
        /// <param name="pTipoConsulta">Nome da Origem de onde esta chamando a consulta</param>
        /// <param name="pLogin">Login do operador realizando a alteração</param>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        public void IncluirLogConsultaNaoPerturbe(string pTelefone, string pOrigem, string pDDD, string pCPF, string pTipoConsulta, string pLogin, Int32 pCodigoPromotora)
        {
            // Records each do-not-call lookup with the operator and promotora for the report
            // below.
            DispatcherNaoPerturbe dspNaoPerturbe = new DispatcherNaoPerturbe();
            dspNaoPerturbe.IncluirLogConsultaNaoPerturbe(pTelefone, pOrigem, pDDD, pCPF, pTipoConsulta, pLogin, pCodigoPromotora);
        }


        /// <summary>
        /// Retorna um Dataset contendo os LOGs de consulta do filtro
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <param name="pDataIni">Data inicial</param>
        /// <param name="pDataFim">Data final</param>
        /// <param name="pTipoConsulta">Check = manually/checkSingle ; Tabular = tabulate-mfa/tabulateSingle-mfa</param>
        /// <returns>DataSet com os LOGs de consulta</returns>
        public DataSet ConsultarRelatorioDeConsultas(Int32 pCodigoPromotora, DateTime pDataIni, DateTime pDataFim, string pTipoConsulta)
        {
            // Report of lookups for one promotora within a date range, filtered by the type of
            // lookup.
            DispatcherNaoPerturbe dspNaoPerturbe = new DispatcherNaoPerturbe();
            return dspNaoPerturbe.ConsultarRelatorioDeConsultas(pCodigoPromotora, pDataIni, pDataFim, pTipoConsulta);
        }
    }
}
