using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Business object for mandatory-document checklists: their headers, detail rows, history, and
    /// validation of a proposal against them.
    /// </summary>
    public class BoDocumentosObrigatorios
    {
        /// <summary>
        /// Consulta se existe Documentos Obrigatorios registrado, através do id
        /// </summary>
        /// <param name="pID"></param>
        /// <returns>Retorna a consulta de Documentos Obrigatorios ou null</returns>
        public DocumentoObrigatorio ConsultarDocumentoObrigatorio(int pID)
        {
            DispatcherDocumentosObrigatorios dspDocumentos = new DispatcherDocumentosObrigatorios();
            return dspDocumentos.ConsultarDocumentoObrigatorio(pID);
        }

        /// <summary>
        /// Consulta a lista de Documentos Obrigatorios registrados, através do nome
        /// </summary>
        /// <param name="pNome"></param>
        /// <returns>Retorna a consulta de Documentos Obrigatorios ou null</returns>
        public DocumentosObrigatorios ConsultarListaDocumentosObrigatorios(string pNome)
        {
            DispatcherDocumentosObrigatorios dspDocumentos = new DispatcherDocumentosObrigatorios();
            return dspDocumentos.ConsultarListaDocumentosObrigatorios(pNome);
        }

        /// <summary>
        /// Inclui um novo Documentos Obrigatorios
        /// </summary>
        /// <param name="pNome"></param>
        /// <param name="pLoginUsuario"></param>
        /// <returns>Retorna o identificador do registro incluído</returns>
        public int IncluirDocumentosObrigatorios(string pNome, int pLoginUsuario)
        {
            // pLoginUsuario is an int here, while other classes in this layer take the login as a
            // string.
            DispatcherDocumentosObrigatorios dspDocumentos = new DispatcherDocumentosObrigatorios();
            return dspDocumentos.IncluirDocumentosObrigatorios(pNome, pLoginUsuario);
        }

        /// <summary>
        /// Altera um registro de Documentos Obrigatorios
        /// </summary>
        /// <param name="pID"></param>
        /// <param name="pNome"></param>
        /// <param name="pUsuarioAlteracao"></param>
        /// <returns>Retorna a sequência do histórico incluído</returns>
        public int AlterarDocumentosObrigatorios(int pID, string pNome, int pUsuarioAlteracao)
        {
            DispatcherDocumentosObrigatorios dspDocumentos = new DispatcherDocumentosObrigatorios();

            // The history insert and the update below share this transaction, so a history row
            // never exists without the matching change.
            DispatcherTransacionalJD dspTrans = new DispatcherTransacionalJD();
            dspTrans.AddDispatcher(dspDocumentos);

            dspTrans.BeginTrans();
            try
            {
                // History is recorded before the alteration, so the returned sequence refers to
                // the state prior to the rename. That sequence is meant to be passed to
                // AtualizarDocumentosObrigatoriosDetalhes as pNrSeq.
                int nrSeq = dspDocumentos.IncluirHistoricoDocumentosObrigatorios(pID, pUsuarioAlteracao);
                dspDocumentos.AlterarDocumentosObrigatorios(pID, pNome);
                dspTrans.Commit();
                return nrSeq;
            }
            catch (Exception ex)
            {
                dspTrans.Rollback();
                throw new Exception("Erro na alteração de Documentos Obrigatórios: " + ex.Message);
            }
        }

        /// <summary>
        /// Atualiza os registros de Documentos Obrigatorios Detalhes
        /// </summary>
        /// <param name="pDocumentoDetalhes">Detalhes dos Documentos obrigatorios</param>
        /// <param name="pNrSeq">Sequência do histórico</param>
        public void AtualizarDocumentosObrigatoriosDetalhes(DocumentoDetalhes pDocumentoDetalhes, int pNrSeq)
        {
            DispatcherDocumentosObrigatorios dspDocumentos = new DispatcherDocumentosObrigatorios();

            DispatcherTransacionalJD dspTrans = new DispatcherTransacionalJD();
            dspTrans.AddDispatcher(dspDocumentos);


            dspTrans.BeginTrans();
            try
            {
                // Every row is keyed by the ID of the first element, so the list must belong to a
                // single checklist. An empty list fails at the indexer inside the try, which
                // triggers the rollback.
                dspDocumentos.IncluirHistoricoDocumentosObrigatoriosDetalhes(pDocumentoDetalhes[0].ID, pNrSeq);
                // The detail rows are replaced wholesale: the history is taken, then all rows are
                // deleted, then every item is reinserted, all inside one transaction.
                dspDocumentos.ExcluirDocumentosObrigatoriosDetalhes(pDocumentoDetalhes[0].ID);
                foreach (DocumentoDetalhe item in pDocumentoDetalhes)
                    dspDocumentos.IncluirDocumentosObrigatoriosDetalhes(pDocumentoDetalhes[0].ID, item.TipoDocumento, item.Obrigatorio, item.SituacaoEsteira);
                dspTrans.Commit();
            }
            catch (Exception ex)
            {
                dspTrans.Rollback();
                throw new Exception("Erro na atualização de Documentos Obrigatórios Detalhes: " + ex.Message);
            }
        }

        /// <summary>
        /// Consulta os detalhes dos documentos obrigatorios
        /// </summary>
        /// <param name="pID"></param>
        /// <returns></returns>
        public DocumentoDetalhes ConsultarDocumentoDetalhes(int pID)
        {
            DispatcherDocumentosObrigatorios dspDocumentos = new DispatcherDocumentosObrigatorios();
            return dspDocumentos.ConsultarDocumentoDetalhes(pID);
        }

        /// <summary>
        /// Valida o checklist de documentos obrigatorios
        /// </summary>
        /// <param name="pNumeroProposta"></param>
        /// <returns>True ou False</returns>
        public bool ValidarCheckListDocumentosObrigatorios(int pNumeroProposta)
        {
            // Defaults to valid. A proposal whose product is missing or has no checklist (ID 0)
            // passes, and so does one with no status.
            bool result = true;
            BoProduto boProd = new BoProduto();
            Produto produto = boProd.ConsultarProdutoProposta(pNumeroProposta);
            if (produto != null && produto.IDDocumentosObrigatorios != 0)
            {
                BoProposta boProposta = new BoProposta();
                PropostasSituacao situacao = boProposta.ConsultarSituacaoProposta(pNumeroProposta, true);

                if (situacao != null && situacao.Count > 0)
                {
                    PropostaDocumentos documentos = boProposta.ConsultarDocumentosProposta(pNumeroProposta);

                    // A proposal with no document collection at all fails, even if none of its
                    // checklist items would apply to the current status.
                    if (documentos != null)
                    {
                        // An empty checklist leaves result at true.
                        foreach (DocumentoDetalhe documentoDetalhe in this.ConsultarDocumentoDetalhes(produto.IDDocumentosObrigatorios))
                        {
                            // Only mandatory items whose pipeline stage matches the proposal's
                            // current status are checked. Items for other stages reset result to
                            // true and are skipped.
                            if (documentoDetalhe.Obrigatorio && situacao[0].SituacaoProposta == TiposConsig.ConverterTipoSituacaoProposta(documentoDetalhe.SituacaoEsteira))
                            {
                                // Matching is by document type only. One attached document of that
                                // type satisfies the item.
                                if (documentos.Find(x => x.TipoDocumento == documentoDetalhe.TipoDocumento) == null)
                                {
                                    // The first missing mandatory document ends the loop with
                                    // false. Later items cannot reset it.
                                    result = false;
                                    break;
                                }
                                else
                                    result = true;
                            }
                            else
                                result = true;
                        }
                    }
                    else
                        result = false;
                }
            }
            return result;
        }

    }
}
