using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOPadrao.Interfaces;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.BLL
{
	/// <summary>
	/// Regra de Negócio referente aos feriados
	/// </summary>
	public class BoFeriado : IExtrairDadosCSV
	{
        /// <summary>
		/// Consulta um feriado pela data
		/// </summary>
        /// <param name="pDataFeriado">Data do feriado</param>
		/// <returns>Objeto feriado</returns>
        public Feriado ConsultarFeriado(DateTime pDataFeriado)
        {
            // Holidays are keyed by date: query, change and delete all identify a holiday by its
            // date alone.
            DispatcherFeriados dspFeriados = new DispatcherFeriados();
            return dspFeriados.ConsultarFeriado(pDataFeriado);
        }

		/// <summary>
		/// Consulta a lista de feriados contendo paginação
		/// </summary>
        /// <param name="pDataFeriado">Data do feriado</param>
        /// <param name="pDescricao">Descrição do feriado</param>
        /// <param name="pStartRow">Linha inicial da paginação</param>
		/// <param name="pMaxRows">Quantidade de linhas a consultar</param>
		/// <returns>Objeto lista de feriados</returns>
        public Feriados ConsultarFeriados_ListaPaginada(DateTime pDataFeriado, string pDescricao, int pStartRow, int pMaxRows)        
		{
            // pStartRow and pMaxRows are passed to the data layer as they are. Use the matching
            // count method with the same filters to get the total.
            DispatcherFeriados dspFeriados = new DispatcherFeriados();

		    return dspFeriados.ConsultarFeriados_ListaPaginada(pDataFeriado, pDescricao, pStartRow, pMaxRows);
		}

		/// <summary>
		/// Retornar a quantidade de registros da pesquisa dos feriados
		/// </summary>
        /// <param name="pDataFeriado">Data do feriado</param>
        /// <param name="pDescricao">Descrição do feriado</param>
        /// <returns>Quantidade de registros na pesquisa</returns>
        public int ConsultarFeriados_QtdListaPaginada(DateTime pDataFeriado, string pDescricao)
        {
            // Use the same filters as the paged list so that the total matches the pages.
            DispatcherFeriados dspFeriados = new DispatcherFeriados();

            return dspFeriados.ConsultarFeriados_QtdListaPaginada(pDataFeriado, pDescricao);
        }

		/// <summary>
		/// Incluir Feriado
		/// </summary>
        /// <param name="pDataFeriado">Data do feriado</param>
        /// <param name="pDescricao">Descrição do feriado</param>
        public void IncluirFeriado(DateTime pDataFeriado, string pDescricao)
        {
            // No duplicate-date check is made here; any rule against duplicates depends on the
            // data layer.
            DispatcherFeriados dspFeriados = new DispatcherFeriados();

            dspFeriados.IncluirFeriado(pDataFeriado, pDescricao);
        }

        /// <summary>
        /// Serviço para excluir um feriado
        /// </summary>
        /// <param name="pDataFeriado">Data do feriado</param>
        public void ExcluirFeriado(DateTime pDataFeriado)
        {
            DispatcherFeriados dspFeriados = new DispatcherFeriados();
            dspFeriados.ExcluirFeriado(pDataFeriado);
        }

		/// <summary>
		/// Serviço para alteração de um feriado
		/// </summary>
        /// <param name="pDataFeriado">Data do feriado</param>
        /// <param name="pDescricao">Descrição do feriado</param>
		public void AlterarFeriado(DateTime pDataFeriado, string pDescricao)
		{
			// Only the description can change. The date selects the holiday to update.
			DispatcherFeriados dspFeriados = new DispatcherFeriados();
			dspFeriados.AlterarFeriado(pDataFeriado, pDescricao);
		}

        /// <summary>
        /// Serviço que retorna um Dataset para ser utilizado em um componente de geração de CSV
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário para geração de arquivo</param>
        /// <returns>Um DataSet</returns>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // CSV export data filtered by the requesting user's login.
            DispatcherFeriados dspFeriados = new DispatcherFeriados();
            return dspFeriados.GetDataSetToCSV(pLoginUsuario);
        }
	}
}
