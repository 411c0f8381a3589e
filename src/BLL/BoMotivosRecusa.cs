/*
 * Pass-through for refusal reasons (MotivosRecusa). Each method creates its own
 * DispatcherMotivosRecusa and forwards its arguments unchanged, with no validation, upper-casing
 * or exception wrapping.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoMotivosRecusa
    {
        public MotivosRecusa ObterMotivosRecusa(TipoMotivo pTipoMotivo, TipoSituacao pTipoSituacao)
        {
            DispatcherMotivosRecusa vDPMotivosRecusa = new DispatcherMotivosRecusa();
            return vDPMotivosRecusa.ObterMotivosRecusa(pTipoMotivo, pTipoSituacao);
        }

        public void IncluirMotivo(TipoMotivo pTipoMotivo, string pDescricao)
        {
            DispatcherMotivosRecusa vDPMotivosRecusa = new DispatcherMotivosRecusa();
            vDPMotivosRecusa.IncluirMotivo(pTipoMotivo, pDescricao);
        }

        /// <summary>
        /// Only the description changes. The motive type passed at inclusion cannot be changed
        /// here.
        /// </summary>
        public void AlterarMotivo(int pCodigoMotivo, string pDescricao)
        {
            DispatcherMotivosRecusa vDPMotivosRecusa = new DispatcherMotivosRecusa();
            vDPMotivosRecusa.AlterarMotivo(pCodigoMotivo, pDescricao);
        }

        public void AlterarStatus(int pCodigoMotivo, TipoSituacao pStatus)
        {
            DispatcherMotivosRecusa vDPMotivosRecusa = new DispatcherMotivosRecusa();
            // Status changes are separate from description edits.
            vDPMotivosRecusa.AlterarStatus(pCodigoMotivo, pStatus);
        }
    }
}
