/*
 * Contract for saving an API token per system with its type, lifetime and refresh token, and
 * reading it back by system.
 */
using System.Data.SqlClient;

using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.DAL
{
    public interface IDspApiToken
    {
        void IncluirToken(string pSistema,
                      string pTokenType,
                      int pExpiresIn,
                      string pAccessToken,
                      string pRefreshToken,
                      string pLoginUsuario);

        APIToken ConsultarToken(string sistema);
    }
}
