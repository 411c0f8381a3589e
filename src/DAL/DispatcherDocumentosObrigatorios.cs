/*
 * Handles required-document sets. Each set is a header with a name, registration date and user,
 * plus detail rows that each hold a document type, a mandatory flag and a SituacaoEsteira string.
 * Every method sends a positional array to a stored procedure through AcessoTabelasJD. Reads map
 * rows with the two Preencher helpers, and the single and list lookups share one of them. The
 * header insert and the header-history insert return an int read from the last slot of the array
 * after the call. The mandatory flag is written and read as "S" or "N".
 */
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos;
using System;
using System.Data;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherDocumentosObrigatorios : DispatcherBaseJD
    {
        // :: CONSTANTES ::

        #region "CONSTANTES"
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_CONSULTAR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_CONSULTAR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_LISTA = "JD_SP_DOCUMENTOS_OBRIGATORIOS_LISTA";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_ALTERAR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_ALTERAR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_INCLUIR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_INCLUIR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_CONSULTAR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_DETALHES_CONSULTAR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_INCLUIR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_DETALHES_INCLUIR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_EXCLUIR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_DETALHES_EXCLUIR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_HIST_INCLUIR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_HIST_INCLUIR";
        private const string PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_HIST_INCLUIR = "JD_SP_DOCUMENTOS_OBRIGATORIOS_DETALHES_HIST_INCLUIR";

        #endregion




        // :: FUNÇŐES PŰBLICAS ::

        #region "FUNÇŐES PŰBLICAS"

        /// <summary>
        /// Consultar Um Documento Obrigatório
        /// </summary>
        /// <param name="pID"></param>
        /// <returns></returns>
        public DocumentoObrigatorio ConsultarDocumentoObrigatorio(int pID)
        {
            object[] oParam = new object[] { pID };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_DOCUMENTOS_OBRIGATORIOS_CONSULTAR, ref oParam);
            // An unmatched ID returns an empty DocumentoObrigatorio, not null, so callers can't
            // detect absence by testing for null.
            DocumentoObrigatorio d = new DocumentoObrigatorio();

            if (ds.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped, even if the procedure returns several.
                d = PreencherDataSetDocumentosObrigatorios(ds.Tables[0].Rows[0]);    
            }

            return d;
        }





        /// <summary>
        /// Consultar Lista de Documentos obrigatorios
        /// </summary>
        /// <param name="pNome"></param>
        /// <returns></returns>
        public DocumentosObrigatorios ConsultarListaDocumentosObrigatorios(string pNome)
        {
            object[] oParam = new object[] { pNome };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_DOCUMENTOS_OBRIGATORIOS_LISTA, ref oParam);
            DocumentosObrigatorios d = new DocumentosObrigatorios();

            // An empty result gives an empty collection.
            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    d.Add(PreencherDataSetDocumentosObrigatorios(dr));
                }
            }

            return d;
        }





        /// <summary>
        /// Incluir Documento Obrigatório
        /// </summary>
        /// <param name="pNome"></param>
        /// <param name="pLoginUsuario"></param>
        /// <returns></returns>
        public int IncluirDocumentosObrigatorios(string pNome, int pLoginUsuario)
        {
            // The registration time is DateTime.Now, taken here rather than from the caller. The
            // trailing 0 at index 3 reserves the slot that is read back and returned as an int.
            object[] oParam = new object[] { pNome, DateTime.Now, pLoginUsuario, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DOCUMENTOS_OBRIGATORIOS_INCLUIR, ref oParam);
            return Convert.ToInt32(oParam[oParam.Length - 1]);
        }




        /// <summary>
        /// Alterar Documento
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="pNome"></param>
        public void AlterarDocumentosObrigatorios(int pID, string pNome)
        {
            object[] oParam = new object[] {
                pID,
                pNome
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DOCUMENTOS_OBRIGATORIOS_ALTERAR, ref oParam);
        }





        /// <summary>
        /// Incluir Documentos Obrigatórios Detalhes
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="pTipoDoc"></param>
        /// <param name="pObrigatorio"></param>
        public void IncluirDocumentosObrigatoriosDetalhes(int pID, TiposConsig.TipoDocumento pTipoDoc, bool pObrigatorio, string pSituacaoEsteira)
        {
            // ConverterTipoDocumentoInt turns the enum into an integer, and the bool becomes "S"
            // or "N", matching the "S" comparison used when CDOBRIGATORIO is read back.
            object[] oParam = new object[] {
                pID,
                TiposConsig.ConverterTipoDocumentoInt(pTipoDoc),
                pObrigatorio ? "S" : "N",
                pSituacaoEsteira
            };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_INCLUIR, ref oParam);
        }





        /// <summary>
        /// Excluir documentos obrigatórios detalhes
        /// </summary>
        /// <param name="pID"></param>
        public void ExcluirDocumentosObrigatoriosDetalhes(int pID)
        {
            // Only the header ID is sent, so no single detail row is singled out by this call.
            object[] oParam = new object[] { pID };
            AcessoTabelasJD.ExecutarRequisicao(PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_EXCLUIR, ref oParam);
        }




        /// <summary>
        /// Consultar Documento Detalhes
        /// </summary>
        /// <param name="pID"></param>
        /// <returns></returns>
        public DocumentoDetalhes ConsultarDocumentoDetalhes(int pID)
        {
            object[] oParam = new object[] { pID };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_CONSULTAR, ref oParam);
            // Fills the DocumentoDetalhes collection with DocumentoDetalhe items, one per row. An
            // empty result leaves the collection empty.
            DocumentoDetalhes dd = new DocumentoDetalhes();

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    dd.Add(PreencherDataSetDocumentoDetalhes(dr));
                }
            }

            return dd;
        }



        /// <summary>
        /// Preenche o Documento Obrigatório
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public DocumentoObrigatorio PreencherDataSetDocumentosObrigatorios(DataRow dr)
        {
            // Convert.ToInt32 and ToDateTime throw on a DBNull in DOID, DODTCAD or DOUSUCAD, while
            // a DBNull DONOME becomes an empty string.
            return new DocumentoObrigatorio
            {
                ID = Convert.ToInt32(dr["DOID"]),
                Nome = Convert.ToString(dr["DONOME"]),
                DataCadastro = Convert.ToDateTime(dr["DODTCAD"]),
                CodigoUsuarioCadastro = Convert.ToInt32(dr["DOUSUCAD"])
            };
        }






        /// <summary>
        /// Preencher Documento Detalhe
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public DocumentoDetalhe PreencherDataSetDocumentoDetalhes(DataRow dr)
        {
            // Only an exact "S" counts as mandatory. Lowercase "s", "N", a DBNull (read as an
            // empty string) or any other text all give false.
            return new DocumentoDetalhe
            {
                ID = Convert.ToInt32(dr["CDID"]),
                TipoDocumento = ConverterTipoDocumento(Convert.ToInt32(dr["CDTIPODOC"])),
                Obrigatorio = Convert.ToString(dr["CDOBRIGATORIO"]) == "S" ? true : false,
                SituacaoEsteira = Convert.ToString(dr["CDSITUESTEIRA"])
            };
        }
        #endregion




        /// <summary>
        /// Incluir o histórico do documento obrigatório
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="pUsuarioAlteracao"></param>
        /// <returns></returns>
        public int IncluirHistoricoDocumentosObrigatorios(int pID, int pUsuarioAlteracao)
        {
            // Same shape as the header insert: the ID, the current local time, the changing user,
            // and a trailing 0 whose slot is read back as the returned int.
            object[] oParam = new object[] { pID, DateTime.Now, pUsuarioAlteracao, 0 };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DOCUMENTOS_OBRIGATORIOS_HIST_INCLUIR, ref oParam);
            return Convert.ToInt32(oParam[oParam.Length - 1]);
        }







        /// <summary>
        /// Incluir o histórico do documento obrigatório
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="pNrSeq"></param>
        public void IncluirHistoricoDocumentosObrigatoriosDetalhes(int pID, int pNrSeq)
        {
            // Sends the header ID and a sequence number, and reads nothing back.
            object[] oParam = new object[] { pID, pNrSeq };

            AcessoTabelasJD.ExecutarRequisicao(PROC_DOCUMENTOS_OBRIGATORIOS_DETALHES_HIST_INCLUIR, ref oParam);
        }
    }
}
