using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.BPOPadrao.Interfaces;
using System;
using System.Data;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Regra de Negócio referente ao Gerente
    /// </summary>
    public class BoGerente : IExtrairDadosCSV
    {
        /// <summary>
		/// Consultar um gerente pelo seu código
		/// </summary>
        /// <param name="pCodigoGerente">Código do gerente</param>
		/// <returns>Objeto Gerente</returns>
        public Gerente ConsultarGerente_Codigo(int pCodigoGerente)
        {
            return (new DispatcherGerente().ConsultarGerente_Codigo(pCodigoGerente));
        }

        /// <summary>
		/// Consultar a descrição do gerente pelo seu código
		/// </summary>
        /// <param name="pCodigoGerente">Código do gerente</param>
		/// <returns>A descrição do gerente</returns>
        public string ConsultarDescricaoGerente(int pCodigoGerente)
        {
            return (new DispatcherGerente().ConsultarDescricaoGerente(pCodigoGerente));
        }

        /// <summary>
		/// Consultar um gerente através do CPF informado
		/// </summary>
        /// <param name="pCPF">CPF do gerente</param>
		/// <returns>Objeto Gerente com dados de gerente</returns>
        public Gerentes ConsultarGerente_CPF(string pCPF)
        {
            return (new DispatcherGerente().ConsultarGerente_CPF(pCPF));
        }

        /// <summary>
		/// Consultar um gerente através do código da promotora, usuário e situacao informado
		/// </summary>
        /// <param name="pCodigoPromotora">Código da promotora</param>
		/// <param name="pLoginUsuario">Usuario a ser consultado</param>
		/// <param name="pSituacao">Situação do Gerente</param>
		/// <returns>Objeto Gerente com dados de gerente</returns>
        public Gerentes ConsultarGerente_Usuario(int pCodigoPromotora, string pLoginUsuario, TipoSituacao pSituacao)
        {
            return (new DispatcherGerente().ConsultarGerente_Usuario(pCodigoPromotora, pLoginUsuario, pSituacao));
        }

        /// <summary>
		/// Incluir um gerente
		/// </summary>
		/// <param name="pCodigoPromotora">Código Promotora</param>
        /// <param name="pNomeGerente">Nome do Gerente</param>
		/// <param name="pCPF">CPF do Gerente</param>
		/// <param name="pTelefoneCEL">Celular do Gerente</param>
		/// <param name="pEmail">E-mail do Gerente</param>
		/// <param name="pLoginCadastro">Login do operador realizando a inclusão</param>
        /// <returns>Código gerado para o gerente</returns>
        public int IncluirGerente(string pCodigoPromotora, string pNomeGerente, string pCPF, bool pAtuaNaProposta, string pNumeroCertificacao,
                                    string pCEP, string pLogradouro, string pNumeroLogradouro, string pComplemento,
                                    string pBairro, string pCidade, string pUF, string pDDDCom, string pTelefoneCOM, string pDDDCel,
                                    string pTelefoneCEL, string pEmail, string pLoginCadastro)
        {
            DispatcherGerente dspGerente = new DispatcherGerente();
            Gerente lGerente = new Gerente();

            lGerente.PromotoraGerente.Codigo = pCodigoPromotora;
            // Name, street, complement, district and city are stored in upper case. A null in any
            // of these strings throws NullReferenceException before any database call.
            lGerente.NomeGerente = pNomeGerente.ToUpper();
            lGerente.CPF = pCPF;
            lGerente.AtuaNaProposta = pAtuaNaProposta;
            lGerente.NumeroCertificacao = pNumeroCertificacao;
            lGerente.EnderecoComercial.CEP = pCEP;
            lGerente.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            lGerente.EnderecoComercial.Numero = pNumeroLogradouro;
            lGerente.EnderecoComercial.Complemento = pComplemento.ToUpper();
            lGerente.EnderecoComercial.Bairro = pBairro.ToUpper();
            lGerente.EnderecoComercial.Cidade = pCidade.ToUpper();
            lGerente.EnderecoComercial.UF = pUF;
            lGerente.TelefoneComercial.DDD = pDDDCom;
            lGerente.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            lGerente.TelefoneCelular.DDD = pDDDCel;
            lGerente.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            lGerente.Email = pEmail;
            // Only the inclusion login is set here. The status is left to the Gerente defaults or
            // the data layer.
            lGerente.DadosCadastro.UsuarioInclusao = pLoginCadastro;

            int lGerenteGerado = 0;

            try
            {
                lGerenteGerado = dspGerente.IncluirGerente(lGerente);
            }
            catch (Exception ex)
            {
                // The wrapping keeps only the inner message, so the original exception type and
                // stack trace are lost.
                throw new Exception("Erro na inclusão do Gerente. " + ex.Message);
            }

            return lGerenteGerado;
        }

        /// <summary>
		/// Alterar um gerente
		/// </summary>
		/// <param name="pCodigoGerente">Código do gerente</param>
        /// <param name="pNomeGerente">Nome do gerente</param>
		/// <param name="pCodigoPromotora">Código da promotora</param>
		/// <param name="pTelefoneCEL">Celular do gerente</param>
		/// <param name="pEmail">E-mail do gerente</param>
		/// <param name="pLoginAlteracao">Login do operador realizando a alteração</param>
        public void AlterarGerente(string pCodigoGerente, string pCodigoPromotora, string pNomeGerente, bool pAtuaNaProposta, string pNumeroCertificacao,
                                    string pCEP, string pLogradouro, string pNumeroLogradouro, string pComplemento,
                                    string pBairro, string pCidade, string pUF, string pDDDCom, string pTelefoneCOM, string pDDDCel,
                                    string pTelefoneCEL, string pEmail, string pLoginAlteracao)
        {
            // This builds a new Gerente rather than loading the stored one. The CPF is never set.
            DispatcherGerente dspGerente = new DispatcherGerente();
            Gerente lGerente = new Gerente();

            lGerente.Codigo = pCodigoGerente;
            lGerente.PromotoraGerente.Codigo = pCodigoPromotora;
            // The same upper-case rule and null sensitivity apply as in IncluirGerente.
            lGerente.NomeGerente = pNomeGerente.ToUpper();
            lGerente.AtuaNaProposta = pAtuaNaProposta;
            lGerente.NumeroCertificacao = pNumeroCertificacao;
            lGerente.EnderecoComercial.CEP = pCEP;
            lGerente.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            lGerente.EnderecoComercial.Numero = pNumeroLogradouro;
            lGerente.EnderecoComercial.Complemento = pComplemento.ToUpper();
            lGerente.EnderecoComercial.Bairro = pBairro.ToUpper();
            lGerente.EnderecoComercial.Cidade = pCidade.ToUpper();
            lGerente.EnderecoComercial.UF = pUF;
            lGerente.TelefoneComercial.DDD = pDDDCom;
            lGerente.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            lGerente.TelefoneCelular.DDD = pDDDCel;
            lGerente.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            lGerente.Email = pEmail;
            lGerente.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;
            try
            {
                // Any failure is rewrapped with a prefix, keeping only the message.
                dspGerente.AlterarGerente(lGerente);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro na alteração do Gerente. " + ex.Message);
            }
        }

        /// <summary>
        /// Serviço para alterar o status do gerente
        /// </summary>
        /// <param name="pCodigoGerente">Código do gerente</param>
        /// <param name="pStatus">Novo status do gerente</param>
        public void AlterarStatus(int pCodigoGerente, TipoSituacao pStatus)
        {
            // Changes only the status, without the other fields.
            DispatcherGerente dspGerente = new DispatcherGerente();

            dspGerente.AlterarStatus(pCodigoGerente, pStatus);
        }

        /// <summary>
		/// Consulta a lista de gerentes contendo paginação
		/// </summary>
        /// <param name="pLoginUsuario">Login do usuário realizando a consulta</param>
        /// <param name="pCodigo">Se informado, retorna somente o registro com o código do gerente</param>
        /// <param name="pFiltroNome">Parte do nome do gerente a pesquisar</param>
        /// <param name="pFiltroCidade">Parte da Cidade</param>
        /// <param name="pCodigoMatriz">Código matriz do usuário</param>
        /// <param name="pCodigoPromotora">Código da promotora</param>
        /// <param name="pStatus">Status do Gerente (ATIVO, BLOQUEADO, EXCLUÍDO)</param>
        /// <param name="pStartRow">Linha inicial da paginação</param>
		/// <param name="pMaxRows">Quantidade de linhas a consultar</param>
		/// <returns>Objeto lista de gerentes</returns>
        public Gerentes ConsultarGerente_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade, int pCodigoMatriz, int pCodigoPromotora, string pStatus, Int32 pStartRow, Int32 pMaxRows)
        {
            // pCodigo narrows the result to one manager when it is given. pStatus is passed as
            // text, unlike the enum used by AlterarStatus.
            DispatcherGerente dspGerente = new DispatcherGerente();

            return dspGerente.ConsultarGerente_ListaPaginada(pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pStatus, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Retornar a quantidade de registros da pesquisa dos gerentes
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário realizando a consulta</param>
        /// <param name="pCodigo">Se informado, retorna somente o registro com o código do gerente</param>
        /// <param name="pFiltroNome">Parte do nome do gerente a pesquisar</param>
        /// <param name="pFiltroCidade">Parte da Cidade</param>
        /// <param name="pCodigoMatriz">Código matriz do usuário</param>
        /// <param name="pCodigoPromotora">Código da promotora</param>
        /// <param name="pStatus">Status do Gerente (ATIVO, BLOQUEADO, EXCLUÍDO)</param>
        /// <returns>Quantidade de registros na pesquisa</returns>
        public Int32 ConsultarGerente_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade, Int32 pCodigoMatriz, Int32 pCodigoPromotora, string pStatus)
        {
            // Takes the same filters as the paged list so that the total matches it.
            return new DispatcherGerente().ConsultarGerente_QtdListaPaginada(pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pStatus);
        }

        /// <summary>
        /// Serviço que retorna um Dataset para ser utilizado em um componente de geração de CSV
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuário para geração de arquivo</param>
        /// <returns>Um DataSet</returns>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            DispatcherGerente dspGerente = new DispatcherGerente();
            return dspGerente.GetDataSetToCSV(pLoginUsuario);
        }
    }
}
