using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regras de negócio do SAA
    /// </summary>
    public class BoSAA
    {
        /// <summary>
        /// Inclui a situação da proposta na esteira do SAA
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta a ser incluída</param>
        /// <param name="pLogin">Login do usuário</param>
        /// <param name="pSituacaoAverbacao">Situação da averbação</param>
        /// <param name="pValorAverbado">Valor averbado</param>
        /// <param name="pMensagem">Mensagem de como se encontra a proposta</param>
        /// <param name="pIDSaa">ID proveniento do SAA</param>
        /// <param name="pADE">Número da ADE</param>
        public void IncluirSituacaoPropostaSAA(int pNumeroProposta, string pLogin, TiposConsig.SAASituacaoAverbacao pSituacaoAverbacao, double pValorAverbado, string pMensagem, string pIDSaa, string pADE)
        {
            DispatcherSAA d = new DispatcherSAA();
            // Passes the SAA status straight through to the dispatcher, with no validation or
            // formatting applied at this layer.
            d.IncluirSituacaoPropostaSAA(pNumeroProposta, pLogin, pSituacaoAverbacao, pValorAverbado, pMensagem, pIDSaa, pADE);
        }

        /// <summary>
        /// Consulta a situação da proposta do SAA
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta</param>
        /// <returns>Devolve a situação da esteira do saa</returns>
        public PropostaSAA ConsultarSituacaoPropostaSAA(int pNumeroProposta)
        {
            DispatcherSAA d = new DispatcherSAA();
            // Returns a single status, while ConsultarHistoricoPropostaSAA below returns every
            // recorded status for the same proposal.
            return d.ConsultarSituacaoPropostaSAA(pNumeroProposta);
        }

        /// <summary>
        /// Consulta a lista das situações da proposta do SAA
        /// </summary>
        /// <param name="pNumeroProposta">Número da proposta</param>
        /// <returns>Devolve a lista das situações da esteira do saa</returns>
        public PropostasSAA ConsultarHistoricoPropostaSAA(int pNumeroProposta)
        {
            DispatcherSAA d = new DispatcherSAA();
            return d.ConsultarHistoricoPropostaSAA(pNumeroProposta);
        }

        /// <summary>
        /// Consulta os dados de uma proposta do SAA pelo o ID
        /// </summary>
        /// <param name="pIDSAA">ID da proposta</param>
        /// <returns>Devolve a proposta a partir do ID</returns>
        public PropostaSAA ConsultarIDPropostaSAA(string pIDSAA)
        {
            DispatcherSAA d = new DispatcherSAA();
            // The lookup key here is the string ID supplied by SAA, not the internal proposal
            // number used by the other queries.
            return d.ConsultarIDPropostaSAA(pIDSAA);
        }


        /// <summary>
        /// Consulta se o código está na lista de código de desconto
        /// </summary>
        /// <param name="pCodigoDesconto">Código a ser consultado</param>
        /// <returns>Devolve se o código é válido ou não</returns>
        public bool ConsultarCodigoDesconto(string pCodigoDesconto)
        {
            DispatcherSAA d = new DispatcherSAA();
            // The true or false answer comes entirely from the dispatcher; no rule is applied to
            // the code at this layer.
            return d.ConsultarCodigoDesconto(pCodigoDesconto);
        } 
    }
}
