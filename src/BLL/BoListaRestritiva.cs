/*
 * Forwards restricted-list requests to the data layer. Each call builds a new
 * DispatcherListaRestritiva and passes its arguments unchanged, keeping no state and adding no
 * checks.
 */
using System;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DAL;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoListaRestritiva
    {
        public void IncluirListaRestritiva(String pCpfCnpj, TiposConsig.TipoSituacao pSituacao,
                                    String pTipoComando, String pLoginUsuario, String pMotivo)
        {
            DispatcherListaRestritiva Disp = new DispatcherListaRestritiva();

            Disp.IncluirListaRestritiva(pCpfCnpj, pSituacao, pTipoComando, pLoginUsuario, pMotivo);
        }

        public ListaRestritiva ConsultaCpfCnpj(String pCpfCnpj)
        {
            DispatcherListaRestritiva Disp = new DispatcherListaRestritiva();
            // Returns whatever the dispatcher returns, including null when no row matches.
            return Disp.ConsultaCpfCnpj(pCpfCnpj);
        }
    }
}
