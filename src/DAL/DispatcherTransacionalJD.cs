/*
 * Owns one IDALDados connection for a named environment, falling back to the BPO system when the
 * name is blank, and shares it with other dispatchers so their calls run inside one BeginTrans and
 * Commit or Rollback.
 */
using TELVOVIO.Dados;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherTransacionalJD : DispatcherBaseJD
    {

        public DispatcherTransacionalJD() => DALDados = FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO);

        public DispatcherTransacionalJD(string pNomeAmbiente)
        {
            DALDados = string.IsNullOrWhiteSpace(pNomeAmbiente) ? FactoryDados.CreateDALDados(Ambiente.SISTEMA_BPO)
                                                                : FactoryDados.CreateDALDados(pNomeAmbiente);
        }

        /// <summary>
        /// Call this before the other dispatcher first reads AcessoTabelasJD, which caches a table
        /// access built from whatever DALDados it had then.
        /// </summary>
        public void AddDispatcher(IDispatcherBase pDsp)
        {
            pDsp.DALDados = DALDados;
        }

        public void BeginTrans()
        {
            DALDados.BeginTrans();
        }

        public void Commit()
        {
            DALDados.Commit();
        }

        public void Rollback()
        {
            DALDados.Rollback();
        }

    }
}
