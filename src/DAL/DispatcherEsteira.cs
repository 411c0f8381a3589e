/*
 * Maps Esteira models and their AtividadeEsteira steps to and from stored procedures through
 * AcessoTabelasJD. Each method packs its arguments into an object array and passes it by ref. It
 * calls ObterRegistros when the procedure returns rows and ExecutarRequisicao otherwise. Returned
 * rows from the first table become DML objects through the two private PreencherDataSet mappers.
 * Procedures that produce a single value (a new code or a row count) get a trailing placeholder
 * slot, which is read back from the same array after the call. Lookups here return null rather
 * than an empty collection when no table or no row comes back.
 */
using TELVOVIO.BPOConsig.DML;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherEsteira : DispatcherBaseJD
    {

        #region Procedures
		//<sumary>
		//	Procedures.
		//</sumary>
        private const string PROC_ESTEIRA_CONSULTA = "JD_SP_ESTEIRA_CONSULTAR_V5";
        private const string PROC_ESTEIRA_PROPOSTA_CONSULTA = "JD_SP_ESTEIRA_PROPOSTA_CONSULTAR_V9";
        private const string PROC_ESTEIRA_MODELO_INCLUIR = "JD_SP_ESTEIRA_MODELO_INCLUIR";
        private const string PROC_ESTEIRA_MODELO_ALTERAR = "JD_SP_ESTEIRA_MODELO_ALTERAR";
        /// <summary>
        /// One procedure serves both the paged rows and their total count; the third argument ("N"
        /// for rows, "S" for the count) selects which.
        /// </summary>
        private const string PROC_ESTEIRA_MODELO_LISTA_PAGINADA = "JD_SP_ESTEIRA_MODELO_LISTA_PAG";
        private const string PROC_ESTEIRA_MODELO_CONSULTAR = "JD_SP_ESTEIRA_MODELO_CONSULTAR";
        private const string PROC_ESTEIRA_MODELO_CONSULTAR_LISTA = "JD_SP_ESTEIRA_MODELO_CONSULTAR_LISTA";
        private const string PROC_ESTEIRA_EXCLUIR = "JD_SP_ESTEIRA_EXCLUIR_V3";
        private const string PROC_ESTEIRA_INCLUIR = "JD_SP_ESTEIRA_INCLUIR_V6";
        private const string PROC_ESTEIRA_DATASET_CSV = "JD_SP_ESTEIRA_DATASET_CSV_V1";
        #endregion

        #region Métodos Uaso Interno
		//<sumary>
		//	Métodos de uso interno.
		//</sumary>

        public Esteira ConsultarEsteira(int pCodigoEsteira)
        {
            // The array values carry no names, so their order is the only link to the procedure's
            // parameters. Returns null when no table or no row comes back; if several rows arrive,
            // only the first is mapped.
            object[] in_out = { pCodigoEsteira };
            DataSet dados = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_MODELO_CONSULTAR, ref in_out);

            Esteira esteira = null;
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                esteira = new Esteira();

                DataRow dr = dados.Tables[0].Rows[0];

                esteira = this.PreencherDataSetEsteira(dr);
            }

            return esteira;
        }

        public Esteiras ConsultarListaEsteiras()
        {
            // Sends no arguments and maps every returned row. An empty result yields null, not an
            // empty Esteiras, so callers must check for null before iterating.
            object[] in_out = { };
            DataSet dados = AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_MODELO_CONSULTAR_LISTA, ref in_out);

            Esteiras esteiras = null;
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                esteiras = new Esteiras();

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    esteiras.Add(this.PreencherDataSetEsteira(dr));
                }
            }

            return esteiras;
        }

        public int IncluirEsteira(Esteira pEsteira)
        {
            // The trailing 0 is a placeholder for the output value. After the call, the last slot
            // (in_out[1] in this two-slot array) holds the new model's code, which is converted
            // and returned.
            object[] in_out =
            { 
                pEsteira.NomeEsteira, 
                0
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_MODELO_INCLUIR, ref in_out);

            return Convert.ToInt32(in_out[in_out.Length - 1]);
        }

        public void AlterarEsteira(Esteira pEsteira)
        {
            // Code first, then name; no output slot is reserved, so nothing comes back to the
            // caller.
            object[] in_out = 
            { 
                pEsteira.CodigoEsteira,
                pEsteira.NomeEsteira
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_MODELO_ALTERAR, ref in_out);
        }

        public void ExcluirAtividadesEsteira(int pCodigoEsteira, string pLoginUsuario)
        {
            // DateTime.Now is taken from the clock of the machine running this code, not the
            // database's, and is sent alongside the login.
            object[] in_out = { pCodigoEsteira, pLoginUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_EXCLUIR, ref in_out);
        }

        public void IncluirAtividadeEsteira(int pCodigoEsteira, AtividadeEsteira pAtividadeEsteira)
        {
            // Twenty values in fixed order. The enum fields go through the TiposConsig converters,
            // and ValidaFase and ValidaAlcada become "S"/"N", the same encodings
            // PreencherDataSetAtividadeEsteira decodes on reading. PermiteRetornoFluxo and
            // PermiteProcessamentoEmLote are passed as bool values.
            object[] in_out =
            { 
                pCodigoEsteira, 
                pAtividadeEsteira.NumeroAtividade, 
                pAtividadeEsteira.DescricaoAtividade, 
                pAtividadeEsteira.NumeroFase, 
                pAtividadeEsteira.AtividadeAPR,
                pAtividadeEsteira.AtividadeAPRF,
                pAtividadeEsteira.AtividadeREP,
                pAtividadeEsteira.AtividadePEN,
                pAtividadeEsteira.SituacaoAPR,
                pAtividadeEsteira.SituacaoREP,
                pAtividadeEsteira.SituacaoPEN,
                TiposConsig.ConverterProcessoEsteira(pAtividadeEsteira.ProcessoEsteira), 
                TiposConsig.ConverterTipoAcaoProcessoEsteira(pAtividadeEsteira.AcaoProcessoEsteira), 
                pAtividadeEsteira.ValidaFase ? "S" : "N", 
                pAtividadeEsteira.ValidaAlcada ? "S" : "N", 
                pAtividadeEsteira.ScriptAprovacao,  
                pAtividadeEsteira.PermiteRetornoFluxo, 
                TiposConsig.ConverterTipoAcaoProcessoEsteira(pAtividadeEsteira.AcaoRepProcessoEsteira),
                TiposConsig.ConverterTipoAcaoProcessoEsteira(pAtividadeEsteira.AcaoPenProcessoEsteira),
                pAtividadeEsteira.PermiteProcessamentoEmLote
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_ESTEIRA_INCLUIR, ref in_out);
        }

        //<sumary>
		//	Métodos desenvolvidos para o Objeto DML.Esteiras.
		//</summary>
        public Esteiras ConsultarEsteira_ListaPaginada(int pCodigoEsteira, string pNomeEsteira, 
            int pStartRow, int pMaxRows)
        {                   
            Esteiras query = null;
            // Third slot "N" asks for rows; pStartRow and pMaxRows are passed through unchanged,
            // and the trailing 0 fills the slot the count variant reads. Returns null when the
            // page is empty.
            object[] in_out = 
               {pCodigoEsteira,pNomeEsteira,"N",      
               pStartRow,pMaxRows,0};

            DataSet dados = AcessoTabelasJD.ObterRegistros(
                PROC_ESTEIRA_MODELO_LISTA_PAGINADA, ref in_out);

            if (dados.Tables.Count > 0 &&
                dados.Tables[0].Rows.Count > 0)
            {
                query = new Esteiras();

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    query.Add(this.PreencherDataSetEsteira(dr));
                }
            }
                    
            return query;
        }                                                    

        public int ConsultarEsteira_QtdListaPaginada(int pCodigoEsteira, string pNomeEsteira)
        {
            // Same procedure with "S" and zeroed paging values. No rows are read; only the last
            // slot after the call (in_out[5]) is used. For example, a filter matching 37 models
            // reads back 37, which a caller can use to work out the number of pages.
            object[] in_out = 
               {pCodigoEsteira,pNomeEsteira,"S",
               0,0,0};

                AcessoTabelasJD.ExecutarRequisicao(
                    PROC_ESTEIRA_MODELO_LISTA_PAGINADA, ref in_out);

                return Convert.ToInt32(in_out[in_out.Length - 1]);
        }

                
        /// <summary>
        /// Reads EMCODEST and EMNOMEEST. A DBNull code makes Convert.ToInt32 throw
        /// InvalidCastException, while a DBNull name becomes an empty string.
        /// </summary>
        private Esteira PreencherDataSetEsteira(DataRow dr)
        {
           return new Esteira
                    {                        
                        CodigoEsteira = Convert.ToInt32(dr["EMCODEST"]),
                        NomeEsteira = Convert.ToString(dr["EMNOMEEST"])
                    };                    
        }
        
        public AtividadesEsteira ConsultarAtividadesEsteira(int pCodigoEsteira)
        {
		    AtividadesEsteira query = null;

            // Sends activity number 0 to PROC_ESTEIRA_CONSULTA and maps every returned row.
            // ConsultarAtividadeEsteira calls the same procedure with a real number and keeps only
            // the first row. Returns null when nothing comes back.
            object[] in_out = { pCodigoEsteira, 0 };

            DataSet dados =
                AcessoTabelasJD.ObterRegistros(
                    PROC_ESTEIRA_CONSULTA, ref in_out);

            if (dados.Tables.Count > 0 &&
                dados.Tables[0].Rows.Count > 0)
            {
                query = new AtividadesEsteira();

                foreach (DataRow dr in dados.Tables[0].Rows)
                {
                    query.Add(this.PreencherDataSetAtividadeEsteira(dr));
                }
            }
          
            return query;
        }

        public AtividadeEsteira ConsultarAtividadeEsteiraProposta(int pNumeroProposta)
        {
            AtividadeEsteira query = null;

            // Looks up the activity tied to a proposal number; only the first row is mapped, and
            // null means no row.
            object[] in_out = { pNumeroProposta };

            DataSet dados =
                AcessoTabelasJD.ObterRegistros(
                    PROC_ESTEIRA_PROPOSTA_CONSULTA, ref in_out);

            if (dados.Tables.Count > 0 &&
                dados.Tables[0].Rows.Count > 0)
            {
                query = this.PreencherDataSetAtividadeEsteira(dados.Tables[0].Rows[0]);
            }

            return query;
        }

        public AtividadeEsteira ConsultarAtividadeEsteira(int pCodigoEsteira, int pNumeroAtividade)
        {
            AtividadeEsteira query = null;

            // Same procedure as the list query, here with a specific activity number; rows beyond
            // the first are ignored.
            object[] in_out = { pCodigoEsteira, pNumeroAtividade };

            DataSet dados =
                AcessoTabelasJD.ObterRegistros(
                    PROC_ESTEIRA_CONSULTA, ref in_out);

            if (dados.Tables.Count > 0 &&
                dados.Tables[0].Rows.Count > 0)
            {
                query = this.PreencherDataSetAtividadeEsteira(dados.Tables[0].Rows[0]);
            }

            return query;
        }
      
      /// <summary>
      /// ETCNSFASE and ETCNSALC give true only for exactly "S"; any other text, or DBNull read as
      /// an empty string, gives false. ETRETFLUXO and ETPROCESSAEMLOTE go through Convert.ToBoolean
      /// and so must hold a value it accepts. AtividadePEN is read as a string, while the other
      /// activity numbers use Convert.ToInt32, which throws on DBNull.
      /// </summary>
      private AtividadeEsteira PreencherDataSetAtividadeEsteira(DataRow pDR)
      {
            return new AtividadeEsteira
            {
                CodigoEsteira = Convert.ToInt32(pDR["ETCODEST"]),
                NumeroAtividade = Convert.ToInt32(pDR["ETNRATIV"]),
                DescricaoAtividade = Convert.ToString(pDR["ETDESCRICAO"]),
                NumeroFase = Convert.ToInt32(pDR["ETFASE"]),
                ProcessoEsteira = TiposConsig.ConverterProcessoEsteira(Convert.ToString(pDR["ETPROCESSO"])),
                AcaoProcessoEsteira = TiposConsig.ConverterTipoAcaoProcessoEsteira(Convert.ToString(pDR["ETTPACAO"])),
                AtividadeAPR = Convert.ToInt32(pDR["ETNRAPR"]),
                AtividadeAPRF = Convert.ToInt32(pDR["ETNRAPRF"]),
                SituacaoAPR = Convert.ToString(pDR["ETSITAPR"]),
                AcaoRepProcessoEsteira = TiposConsig.ConverterTipoAcaoProcessoEsteira(Convert.ToString(pDR["ETTPACAOREP"])),                
                AtividadeREP = Convert.ToInt32(pDR["ETNRREP"]),
                SituacaoREP = Convert.ToString(pDR["ETSITREP"]),
                AcaoPenProcessoEsteira = TiposConsig.ConverterTipoAcaoProcessoEsteira(Convert.ToString(pDR["ETTPACAOPEN"])),
                AtividadePEN = Convert.ToString(pDR["ETNRPEN"]),
                SituacaoPEN = Convert.ToString(pDR["ETSITPEN"]),
                ValidaFase = Convert.ToString(pDR["ETCNSFASE"]) == "S",
                ValidaAlcada = Convert.ToString(pDR["ETCNSALC"]) == "S",
                ScriptAprovacao = Convert.ToString(pDR["ETSCRIPTAPR"]),
                PermiteRetornoFluxo = Convert.ToBoolean(pDR["ETRETFLUXO"]),
                PermiteProcessamentoEmLote = Convert.ToBoolean(pDR["ETPROCESSAEMLOTE"])
            };
      }

        /// <summary>
        /// Returns the procedure's DataSet untouched, selected only by login; turning it into CSV
        /// is left to the caller.
        /// </summary>
        public System.Data.DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            object[] in_out = { pLoginUsuario };

            return AcessoTabelasJD.ObterRegistros(PROC_ESTEIRA_DATASET_CSV, ref in_out);
        }

        #endregion
    }
}
