using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using TiposConsig = TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Records and reads the averbação status reported for proposals; each call builds its own
    /// dispatcher.
    /// </summary>
    public class BoBPO
    {

        /// <summary>
        /// Inclui na tabela a situação das propostas enviadas para o BPO.
        /// </summary>
        public void IncluirSituacaoPropostaBPO(int pNumeroProposta, string pLogin, TiposConsig.BPOSituacaoAverbacao pSituacaoAverbacao, double pValorAverbado, string pMensagem, string pCodigoEmprestimo, string pADE)
        {
            DispatcherBPO dspBPO = new DispatcherBPO();
            // Each call adds a new status row, so repeated calls build the history read below and
            // do not overwrite it.
            dspBPO.IncluirSituacaoPropostaBPO(pNumeroProposta, pLogin, pSituacaoAverbacao, pValorAverbado, pMensagem, pCodigoEmprestimo, pADE);
        }

        /// <summary>
        /// Consulta a última situação da proposta retornada pelo BPO.
        /// </summary>
        public PropostaBPO ConsultarSituacaoPropostaBPO(int pNumeroProposta)
        {
            DispatcherBPO dspBPO = new DispatcherBPO();
            return dspBPO.ConsultarSituacaoPropostaBPO(pNumeroProposta);
        }

        /// <summary>
        /// Consulta o histórico de propostas retornadas pelo BPO.
        /// </summary>
        public PropostasBPO ConsultarHistoricoPropostaBPO(int pNumeroProposta)
        {
            DispatcherBPO dspBPO = new DispatcherBPO();
            return dspBPO.ConsultarHistoricoPropostaBPO(pNumeroProposta);
        }
        
        /// <summary>
        /// Consulta as propostas retornadas pelo BPO pelo código do empréstimo.
        /// </summary>
        public PropostasBPO ConsultarPropostaBPO(string pCodigoEmprestimo)
        {
            DispatcherBPO dspBPO = new DispatcherBPO();
            return dspBPO.ConsultarPropostaBPO(pCodigoEmprestimo);
        }

    }
}
