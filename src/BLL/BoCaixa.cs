using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Teller requests, their processing state and a cache of protocols keyed by a context string;
    /// each call builds its own dispatcher.
    /// </summary>
    public class BoCaixa
    {
        /// <summary>
        /// Inclui a requisição do Cliente pelo Caixa.
        /// </summary> 
        public long IncluirRequisicao(CaixaRequisicao pRequisicao)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            // Returns the id generated for the new request, which the protocol and processing
            // calls later refer to.
            return dspCli.IncluirRequisicao(pRequisicao);
        }

        /// <summary>
        /// Consulta as requisições do Cliente pelo Caixa.
        /// </summary> 
        public CaixaRequisicoes ConsultarRequisicao(long? pIdProtocolo = null, string pCpfCliente = null, TipoRequisicao? pTipoRequisicao = null)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            // Every filter is optional; a null argument is passed through as null, and its
            // handling is decided by the data layer.
            return dspCli.ConsultarRequisicao(pIdProtocolo, pCpfCliente, pTipoRequisicao);
        }

        /// <summary>
        /// Inclui o Processamento de Gravação dos Dados no Banco.
        /// </summary> 
        public void IncluirProcessamento(CaixaProcessamento pProcessamento)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            dspCli.IncluirProcessamento(pProcessamento);
        }

        /// <summary>
        /// Inclui a Requisição em cache
        /// </summary>
        public void IncluirProtocoloCache(CaixaProtocolo pProtocolo)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            // The BLL name says protocol but the dispatcher call is the context-cache insert; the
            // protocol object carries the context key.
            dspCli.IncluirCacheContexto(pProtocolo);
        }

        /// <summary>
        /// Exclui a Requisição em cache
        /// </summary>
        public void ExcluirProtocoloCache(string pCacheContexto)
        {
            DispatcherCaixa dsp = new DispatcherCaixa();
            // Removes cache entries by context string, the same key that the cache query below
            // reads.
            dsp.ExcluirCacheContexto(pCacheContexto);
        }

        /// <summary>
        /// Consulta a Requisição em cache.
        /// </summary>
        public CaixaProtocolos ConsultarProtocoloCache(string pCacheContexto)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            return dspCli.ConsultarProtocolos(pCacheContexto);
        }

        /// <summary>
        /// Altera o Status de Concluído do Processamento.
        /// </summary> 
        public void AlterarProcessamento(CaixaProcessamento pProcessamento)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            dspCli.AlterarProcessamento(pProcessamento);
        }
        /// <summary>
        /// Consulta o Processamento para ver se já foi Concluído.
        /// </summary> 
        public CaixaProcessamentos ConsultarProcessamento(long? pIdProtocolo = null)
        {
            DispatcherCaixa dspCli = new DispatcherCaixa();
            // A null protocol id is passed through unchanged.
            return dspCli.ConsultarProcessamento(pIdProtocolo);
        }
    }
}
