/*
 * Saves and loads stored filters, with one procedure per operation, called via AcessoTabelasJD.
 * TiposConsig.ConverterTipoFiltro converts the filter type in both directions. On lookup it turns
 * the enum into a procedure argument, and when reading rows it turns the integer FITPFILTRO back
 * into the enum.
 */
using TELVOVIO.BPOConsig.DML;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherFiltro : DispatcherBaseJD
    {

        #region Procedures
		//<sumary>
		//	Procedures.
		//</sumary>
        private const string PROC_FILTRO_CONSULTAR = "JD_SP_FILTRO_CONSULTAR";
        private const string PROC_FILTRO_ALTERAR = "JD_SP_FILTRO_ALTERAR";
        private const string PROC_FILTRO_INCLUIR = "JD_SP_FILTRO_INCLUIR";
        private const string PROC_FILTRO_EXCLUIR = "JD_SP_FILTRO_EXCLUIR";
        #endregion

        #region Métodos Uaso Interno
		//<sumary>
		//	Métodos de uso interno.
		//</sumary>
        public Filtros ConsultarFiltro(int pCodigoUsuario, TiposConsig.TipoFiltro pTipoFiltro)
        {
            // Filters are selected by user code and type. Returns null when no row comes back;
            // otherwise every row becomes a Filtro.
            object[] in_out = { pCodigoUsuario, TiposConsig.ConverterTipoFiltro(pTipoFiltro) };

            DataSet dados = AcessoTabelasJD.ObterRegistros(PROC_FILTRO_CONSULTAR, ref in_out);

            Filtros filtros = null;
            if (dados.Tables[0].Rows.Count > 0)
            {
                filtros = new Filtros();

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    filtros.Add(new Filtro
                                    {
                                        Codigo = Convert.ToInt32(dr["FICOD"]),
                                        Filtros = Convert.ToString(dr["FIFILTRO"]),
                                        Tipo = TiposConsig.ConverterTipoFiltro(Convert.ToInt32(dr["FITPFILTRO"])),
                                        Titulo = Convert.ToString(dr["FITITULO"]),
                                        CodigoUsuario = Convert.ToInt32(dr["FIUSUCAD"]),
                                        DataCadastro = Convert.ToDateTime(dr["FIDTCAD"])
                                    });
                }
            }

            return filtros;
        }

        public void AlterarFiltro(Filtro pFiltro)
        {
            // Only the title and the filter text are sent for change; Codigo picks the row, and
            // type, owner and creation date are not sent.
            object[] in_out = { pFiltro.Codigo, pFiltro.Titulo, pFiltro.Filtros };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FILTRO_ALTERAR, ref in_out);
        }

        public void IncluirFiltro(Filtro pFiltro)
        {
            // No code is sent and no output slot is reserved, so the new filter's code is not
            // returned to the caller.
            object[] in_out = { pFiltro.Titulo, pFiltro.Tipo, pFiltro.Filtros, pFiltro.CodigoUsuario, pFiltro.DataCadastro };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FILTRO_INCLUIR, ref in_out);
        }

        public void ExcluirFiltro(Filtro pFiltro)
        {
            // Only Codigo is taken from the given Filtro.
            object[] in_out = { pFiltro.Codigo };

            AcessoTabelasJD.ExecutarRequisicao(PROC_FILTRO_EXCLUIR, ref in_out);
        }
        #endregion
    }
}
