/*
 * Stores and reads holidays keyed by date through stored procedures called via AcessoTabelasJD.
 * The single-date lookup and the paged list both turn FEDTFER and FEDESCRICAO into Feriado
 * objects. The paged list is paired with a count call on the same procedure. The insert, delete
 * and update methods all go through ObterRegistros and ignore the DataSet it returns.
 */
using TELVOVIO.BPOConsig.DML;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherFeriados : DispatcherBaseJD
    {

        #region Procedures
        //<sumary>
        //	Procedures.
        //</sumary>
        private const string PROC_FERIADOS_CONSULTA_DATA = "JD_SP_FERIADOS_CONSULTA_DATA";
        private const string PROC_FERIADOS_INCLUIR = "JD_SP_FERIADOS_INCLUIR";
        private const string PROC_FERIADOS_EXCLUIR = "JD_SP_FERIADOS_EXCLUIR";
        private const string PROC_FERIADOS_ALTERAR = "JD_SP_FERIADOS_ALTERAR";
        private const string PROC_FERIADOS_CONSULTA_LISTA_PAGINADA = "JD_SP_FERIADOS_CONSULTA_LISTA_PAG";
        private const string PROC_FERIADOS_DATASET_CSV = "JD_SP_FERIADOS_DATASET_CSV_V1";
        #endregion

        #region Métodos Uaso Interno
        //<sumary>
        //	Métodos de uso interno.
        //</sumary>
        public Feriado ConsultarFeriado(DateTime pDataFeriado)
        {
            // The date alone identifies the holiday. Returns null when the first table is empty;
            // only the first row is mapped.
            object[] in_out = { pDataFeriado };

            DataSet dados = AcessoTabelasJD.ObterRegistros(
                PROC_FERIADOS_CONSULTA_DATA, ref in_out);

            Feriado feriado= null;
            if (dados.Tables[0].Rows.Count > 0)
            {
                feriado= new Feriado();

                feriado.DataFeriado = Convert.ToDateTime(dados.Tables[0].Rows[0]["FEDTFER"]);
                feriado.DescricaoFeriado = Convert.ToString(dados.Tables[0].Rows[0]["FEDESCRICAO"]);                               
            }
                        
            return feriado;
        }
        public void IncluirFeriado(DateTime pDataFeriado, string pDescricao)
        {
            // The DataSet from ObterRegistros is discarded, so nothing here tells the caller
            // whether a row was inserted.
            object[] in_out = { pDataFeriado, pDescricao};
            
            AcessoTabelasJD.ObterRegistros(
                PROC_FERIADOS_INCLUIR, ref in_out);
        }

        public void ExcluirFeriado(DateTime pDataFeriado)
        {
            object[] in_out = { pDataFeriado };

            AcessoTabelasJD.ObterRegistros(
                PROC_FERIADOS_EXCLUIR, ref in_out);
        }

        public void AlterarFeriado(DateTime pDataFeriado, string pDescricao)
        {
            object[] in_out = { pDataFeriado, pDescricao};

            AcessoTabelasJD.ObterRegistros(
                PROC_FERIADOS_ALTERAR, ref in_out);
        }

        //<sumary>
        //	Métodos desenvolvidos para o Objeto DML.Feriados.
        //</summary>
        public Feriados ConsultarFeriados_ListaPaginada(DateTime pDataFeriado, string pDescricao,
            int pStartRow, int pMaxRows)
        {
            // Unlike the Esteira paged list, this starts with an empty Feriados, so an empty page
            // returns an empty collection rather than null.
            Feriados feriados = new Feriados();
            // Third slot "N" asks for rows; the trailing 0 is the slot the count variant reads
            // back.
            object[] in_out = 
               {pDataFeriado, pDescricao, "N",      
               pStartRow,pMaxRows,0};

            DataSet dados = AcessoTabelasJD.ObterRegistros(
                PROC_FERIADOS_CONSULTA_LISTA_PAGINADA, ref in_out);
                       
                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    feriados.Add(this.PreencherDataSetFeriado(dr));
                }
                        
                return feriados;
            }                                                   
                  
        
        public int ConsultarFeriados_QtdListaPaginada(DateTime pDataFeriado, string pDescricao)
        {
            // Same procedure with "S" and zero paging values. The total is taken from the last
            // array slot (in_out[5]) after the call.
            object[] in_out = 
               {pDataFeriado,pDescricao,"S",
               0,0,0};

            AcessoTabelasJD.ExecutarRequisicao(
                PROC_FERIADOS_CONSULTA_LISTA_PAGINADA, ref in_out);

            return Convert.ToInt32(in_out[in_out.Length - 1]);
        }

        /// <summary>
        /// A DBNull FEDTFER makes Convert.ToDateTime throw, whereas a DBNull description becomes an
        /// empty string.
        /// </summary>
        private Feriado PreencherDataSetFeriado(DataRow dr)
        {
            Feriado feriado = new Feriado();
                    
            feriado.DataFeriado = Convert.ToDateTime(dr["FEDTFER"]);
            feriado.DescricaoFeriado = Convert.ToString(dr["FEDESCRICAO"]);
                    
            return feriado;
        }

        public System.Data.DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // Returns the raw DataSet for the given login; the caller turns it into CSV.
            object[] in_out = { pLoginUsuario };

            return AcessoTabelasJD.ObterRegistros(PROC_FERIADOS_DATASET_CSV, ref in_out);
        }
        #endregion
    }
}
