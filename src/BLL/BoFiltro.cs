using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente aos filtros
    /// </summary>
    public class BoFiltro
    {
        /// <summary>
        /// Serviço para retornar os filtros de um determinada tipo para um usuário
        /// </summary>
        /// <param name="pCodigoUsuario">Código do usuário</param>
        /// <param name="pTipoFiltro">Tipo do filtro</param>
        /// <returns>Objeto filtro</returns>
        public Filtros ConsultarFiltro(int pCodigoUsuario, TipoFiltro pTipoFiltro)
        {
            // Filters are stored per user and per filter type.
            DispatcherFiltro dspFiltro = new DispatcherFiltro();

            return dspFiltro.ConsultarFiltro(pCodigoUsuario, pTipoFiltro);
        }

        /// <summary>
        /// Serviço para incluir um filtro
        /// </summary>
        /// <param name="pFiltro">Filtro a incluir</param>
        public void IncluirFiltro(Filtro pFiltro)
        {
            // The filter is passed to the data layer unchanged.
            DispatcherFiltro dspFiltro = new DispatcherFiltro();
            dspFiltro.IncluirFiltro(pFiltro);
        }

        /// <summary>
        /// Serviço para excluir um filtro
        /// </summary>
        /// <param name="pFiltro">Filtro a excluir</param>
        public void ExcluirFiltro(Filtro pFiltro)
        {
            // The filter object identifies the row to delete.
            DispatcherFiltro dspFiltro = new DispatcherFiltro();
            dspFiltro.ExcluirFiltro(pFiltro);
        }

        /// <summary>
        /// Serviço para alterar um filtro
        /// </summary>
        /// <param name="pFiltro">Filtro a alterar</param>
        public void AlterarFiltro(Filtro pFiltro)
        {
            // The filter object carries both the key and the new values.
            DispatcherFiltro dspFiltro = new DispatcherFiltro();
            dspFiltro.AlterarFiltro(pFiltro);
        }
    }
}
