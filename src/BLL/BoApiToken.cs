/*
 * Forwards API token inclusion and lookup by system name to an IDspApiToken, passing every
 * argument and result through unchanged and unchecked.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoApiToken
    {
        private readonly IDspApiToken dspApiToken;

        public BoApiToken()
        {
            dspApiToken = new DispatcherApiToken();
        }

        /// <summary>
        /// Lets the caller supply the dispatcher in place of a DispatcherApiToken; a null argument
        /// is stored as is, so the first call throws.
        /// </summary>
        public BoApiToken(IDspApiToken pDspApiToken)
        {
            dspApiToken = pDspApiToken;
        }

        public void IncluirToken(string pSistema, string pTokenType, int pExpiresIn, string pAccessToken, string pRefreshToken, string pLoginUsuario)
        {
            dspApiToken.IncluirToken(pSistema, pTokenType, pExpiresIn, pAccessToken, pRefreshToken, pLoginUsuario);
        }

        public APIToken ConsultarToken(string pSistema)
        {
            return dspApiToken.ConsultarToken(pSistema);
        }
        
    }
}
