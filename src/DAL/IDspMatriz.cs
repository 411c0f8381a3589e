/*
 * Contract for looking up a Matriz by its numeric code.
 */
using System.Data.SqlClient;


using TELVOVIO.BPOConsig.DML;

namespace TELVOVIO.BPOConsig.DAL
{
    public interface IDspMatriz
    {
        Matriz ConsultarMatriz_Codigo(int pCodigoMatriz);
    }
}
