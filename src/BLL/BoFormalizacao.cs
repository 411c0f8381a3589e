using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using System;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente a Formalização
    /// </summary>
    public class BoFormalizacao
    {
        /// <summary>
        /// Serviço para retornar os dados da Formalizacao
        /// </summary>
        /// <param name="pIDFormalizacao">ID da Formalizacao a ser retornada</param>
        /// <returns>Objeto Formalizacao</returns>
        public Formalizacao ConsultarFormalizacao(Int32 pIDFormalizacao)
        {
            DispatcherFormalizacao dspFormalizacao = new DispatcherFormalizacao();
            return dspFormalizacao.ConsultarFormalizacao(pIDFormalizacao);
        }

        /// <summary>
        /// Serviço para retornar dados das Formalizacoes cadastradas
        /// </summary>
        /// <returns>Objeto Formalizacoes com a lista das Formalizacoes</returns>
        public Formalizacoes ConsultarListaFormalizacao()
        {
            DispatcherFormalizacao dspFormalizacao = new DispatcherFormalizacao();

            return dspFormalizacao.ConsultarListaFormalizacao();

        }

        /// <summary>
        /// Serviço para incluir ou alterar um registro de Formalizacao
        /// </summary>
        /// <param name="pIDFormalizacao">Identificador da Formalizacao</param>
        /// <param name="pNomeFormalizacao">Nome da Formalização</param>
        /// <param name="pNomeDocumento">Nome do Documento a ser gerado</param>
        /// <param name="pTipoDocumento">Tipo do Documento a ser gerado</param>
        /// <param name="pIDTemplate">Id do Template na Clicksing</param>
        /// <param name="pIDPasta">Id da pasta na Clicksing</param>
        /// <param name="pSelfie">Indica se será solicitada a selfie</param>
        /// <param name="pDocumentoIdentificacao">Indica se será solicitado o documento de identificação</param>
        /// <param name="pLiveness">Indica se será solicitada a prova de vida</param>
        /// <param name="pTAGs">Lista de tags do documento</param>
        /// <param name="pLoginUsuario">Login do operador fazendo a alteração de Formalizacao</param>
        /// <returns>ID gerado para a Formalizacao</returns>
        public Int32 IncluirFormalizacao(Int32 pIDFormalizacao,
                                        string pNomeFormalizacao,
                                        string pNomeDocumento,
                                        string pTipoDocumento,
                                        string pIDTemplate,
                                        string pIDPasta,
                                        bool pSelfie,
                                        bool pDocumentoIdentificacao,
                                        bool pLiveness,
                                        FormalizacaoTAGs pTAGs,
                                        string pLoginUsuario)
        {
            // Incluir both creates and updates: a positive ID updates, and zero or a negative ID
            // creates.
            DispatcherFormalizacao dspFormalizacao = new DispatcherFormalizacao();
            int lIDFormalizacao = 0;

            if (pIDFormalizacao > 0)
            {
                lIDFormalizacao = pIDFormalizacao;

                // On update, pIDPasta is not passed, so the folder cannot be changed this way.
                dspFormalizacao.AlterarFormalizacao(pIDFormalizacao, pNomeFormalizacao, pNomeDocumento, pTipoDocumento, pIDTemplate, pSelfie, pDocumentoIdentificacao, pLiveness, pLoginUsuario);
                // On update, all existing tags are cleared before the loop below adds the given
                // ones again. Without this, the tags would pile up as duplicates.
                dspFormalizacao.ExcluirFormalizacaoTAG(pIDFormalizacao, string.Empty);
            }
            else
            {
                // On create, the returned ID is the one the tags are linked to.
                lIDFormalizacao = dspFormalizacao.IncluirFormalizacao(pNomeFormalizacao, pNomeDocumento, pTipoDocumento, pIDTemplate, pIDPasta, pSelfie, pDocumentoIdentificacao, pLiveness, pLoginUsuario);
            }

            // pTAGs must not be null. An empty list leaves the formalization with no tags.
            foreach (FormalizacaoTAG lTAG in pTAGs)
            {
                dspFormalizacao.IncluirFormalizacaoTAG(lIDFormalizacao, lTAG.Chave);
            }

            return lIDFormalizacao;
        }
    }
}
