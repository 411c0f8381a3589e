/*
 * Business-layer front for stores (Loja). Each method creates its own DispatcherLoja and forwards
 * the call to it, so the class keeps no state and its methods can be called in any order. The two
 * write paths, IncluirLoja and AlterarLoja, first build a Loja from loose parameters. They
 * upper-case the name, address and beneficiary text, then rethrow any dispatcher failure as a
 * plain Exception with a Portuguese prefix. The paged list and its count take the same filters.
 * GetDataSetToCSV returns the dispatcher's DataSet for the given login without changing it.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System;
using System.Data;
using TELVOVIO.BPOPadrao.Interfaces;

namespace TELVOVIO.BPOConsig.BLL
{
	public class BoLoja: IExtrairDadosCSV
    {
        /// <summary>
        /// Returns whatever DispatcherLoja yields for the code. Zero, negative or unknown codes are
        /// not checked here.
        /// </summary>
        public Loja ConsultarLoja_Codigo(int pCodigoLoja)
        {
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarLoja_Codigo(pCodigoLoja);
        }

        /// <summary>
        /// Same forwarding as ConsultarLoja_Codigo, but asks only for the store's description text.
        /// </summary>
        public string ConsultarDescricaoLoja(int pCodigoLoja)
        {
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarDescricaoLoja(pCodigoLoja);
        }

        /// <summary>
        /// Consulta uma loja através do CPF/CNPJ.
        /// </summary>
        /// <param name="pCNPJ">Um CPF/CNPJ</param>
        /// <returns>Retorna um objeto Lojas com os registros</returns>
        public Lojas ConsultarLoja_CNPJ(string pCNPJ)
        {
            // The CPF/CNPJ string is passed as given, with no trimming or removal of punctuation,
            // so formatting is up to the caller. The result is a Lojas collection, so the caller
            // must handle zero or several matches.
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarLoja_CNPJ(pCNPJ);
        }

        /// <summary>
        /// Consulta uma retenção por promotora
        /// </summary>
        /// <param name="pCodigoPromotora">Código da promotora</param>
        /// <returns>Retorna um objeto Lojas com os registros</returns>
        public Lojas ConsultarLojasRetencaoPropria(int pCodigoPromotora)
        {
            // Forwards only the promotora code. Nothing here checks that the code exists.
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarLojasRetencaoPropria(pCodigoPromotora);
        }

        /// <summary>
        /// Consulta as informações de lojas do usuario logado de acordo com suas permissões.
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        /// <param name="pLoginUsuario">Login do usuario logado</param>
        /// <param name="pSituacao">Filtro por situação. Default = Todos</param>
        /// <returns>Retorna um objeto Lojas com os registros</returns>
        public Lojas ConsultarLoja_Usuario(int pCodigoOperador, string pLoginUsuario, TipoSituacao pSituacao)
        {
            // pSituacao and the login go straight through. This method applies no permission or
            // status filter of its own.
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarLoja_Usuario(pCodigoOperador, pLoginUsuario, pSituacao);
        }

        /// <summary>
        /// Consulta uma loja pelo usuario e operador logado
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        /// <param name="pLoginUsuario">Login do usuario logado</param>
        /// <returns></returns>
        public Lojas ConsultarLojaProdutos_Operador(int pCodigoOperador, string pLoginUsuario)
        {
            // Arguments go in the order (operator code, login), which is the reverse of
            // ConsultarLojaProdutos_Usuario, where the login comes first.
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarLojaProdutos_Operador(pCodigoOperador, pLoginUsuario);
        }

        /// <summary>
        /// Consulta uma loja pelo usuario logado e promotora
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuario logado</param>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        /// <returns></returns>
        public Lojas ConsultarLojaProdutos_Usuario(string pLoginUsuario, int pCodigoPromotora)
        {
            // Arguments go in the order (login, promotora code). Swapping them with the operator
            // variant will not compile, because the types differ.
            DispatcherLoja oDPLoja = new DispatcherLoja();
            return oDPLoja.ConsultarLojaProdutos_Usuario(pLoginUsuario, pCodigoPromotora);
        }

        /// <summary>
        /// Inclusão de um Loja.
        /// </summary>
        /// <returns>Retorna o Código da Loja</returns>
        public int IncluirLoja(string pCodigoOperador, string pNomeLoja, TipoPessoa pTipoPessoa, string pCNPJ, string pPorte, string pSituacaoCadastral, string pObservacao, 
            string pCEP, string pLogradouro, string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF, 
            string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL, string pEmail,
            string pNomeBeneficiario, string pCGCBeneficiario, string pNumeroBanco, string pNumeroAgencia, string pNumeroDVAgencia, string pNumeroConta, string pNumeroDVConta,
            bool pLojaBalcao, bool pBloqueiaNaoPerturbe, TipoRetencaoLoja pTipoRetencaoLoja,
            int pCodigoLojaRetencao,int pCRECI ,
            string pLoginCadastro)
		{
            DispatcherLoja oDPLoja = new DispatcherLoja();
            DispatcherProdutos oDPProdutos = new DispatcherProdutos();
            // Every parameter is copied onto a new Loja before one dispatcher call. The strings
            // that are upper-cased (name, logradouro, complemento, bairro, cidade, beneficiary
            // name) must be non-null, since ToUpper on null throws NullReferenceException. That
            // throw happens before the try, so it is not wrapped.
            Loja oLoja = new Loja();

            oLoja.OperadorLoja.Codigo = pCodigoOperador;
            // ToUpper uses the current culture: "loja centro" becomes "LOJA CENTRO". CNPJ, UF,
            // e-mail, bank and phone fields are stored exactly as passed.
            oLoja.NomeLoja = pNomeLoja.ToUpper();
            oLoja.TipoPessoa = pTipoPessoa;
            oLoja.CNPJ = pCNPJ;
            oLoja.Porte = pPorte;
            oLoja.SituacaoCadastral = pSituacaoCadastral;
            oLoja.Observacao = pObservacao;
            oLoja.EnderecoComercial.CEP = pCEP;
            oLoja.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            oLoja.EnderecoComercial.Numero = pNumeroLogradouro;
            oLoja.EnderecoComercial.Complemento = pComplemento.ToUpper();
            oLoja.EnderecoComercial.Bairro = pBairro.ToUpper();
            oLoja.EnderecoComercial.Cidade = pCidade.ToUpper();
            oLoja.EnderecoComercial.UF = pUF;
            oLoja.TelefoneComercial.DDD = pDDDCom;
            oLoja.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            oLoja.TelefoneCelular.DDD = pDDDCel;
            oLoja.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            oLoja.Email = pEmail;
            oLoja.NomeBeneficiario = pNomeBeneficiario.ToUpper();
            oLoja.CGCBeneficiario = pCGCBeneficiario;
            oLoja.NumeroBanco = pNumeroBanco;
            oLoja.NumeroAgencia = pNumeroAgencia;
            oLoja.NumeroDVAgencia = pNumeroDVAgencia;
            oLoja.NumeroConta = pNumeroConta;
            oLoja.NumeroDVConta = pNumeroDVConta;
            // Only the inclusion login is filled. AlterarLoja fills UsuarioAlteracao instead.
            oLoja.DadosCadastro.UsuarioInclusao = pLoginCadastro;
			oLoja.LojaBalcao = pLojaBalcao;
            oLoja.BloqueiaNaoPerturbe = pBloqueiaNaoPerturbe;
            oLoja.TipoRetencao = pTipoRetencaoLoja;
            // The retention store code is stored as given alongside the retention type. No check
            // here ties one to the other.
            oLoja.CodigoLojaRetencao = pCodigoLojaRetencao;
            oLoja.CRECI = pCRECI;
            // The 0 is only a starting value. If the dispatcher throws, the catch rethrows, so the
            // method either returns the dispatcher's code or raises.
            int pCodigoLoja = 0;
            try
            {
                pCodigoLoja = oDPLoja.IncluirLoja(oLoja);
            }
            catch (Exception ex)
            {
                // Only the message text survives, e.g. "Erro na inclusão da Loja. " followed by
                // the original message. The original exception is not attached as InnerException,
                // so callers see the plain Exception type.
                throw (new Exception("Erro na inclusão da Loja. " + ex.Message));
            }
            return pCodigoLoja;
		}

        /// <summary>
        /// Altera os dados de uma Loja já cadastrada
        /// </summary>
        public void AlterarLoja(string pCodigoLoja, string pCodigoOperador, string pNomeLoja, string pPorte, string pSituacaoCadastral, string pObservacao, 
             string pCEP, string pLogradouro, string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF, 
             string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL, string pEmail,
             string pNomeBeneficiario, string pCGCBeneficiario, string pNumeroBanco, string pNumeroAgencia, string pNumeroDVAgencia, string pNumeroConta, string pNumeroDVConta, bool pConsultaScore, int pCodigoPlano,
             bool pLojaBalcao, bool pBloqueiaNaoPerturbe, TipoRetencaoLoja pTipoRetencaoLoja, int pCodigoLojaRetencao, int pCRECI,
             string pLoginAlteracao)
		{
            DispatcherLoja oDPLoja = new DispatcherLoja();
            DispatcherProdutos oDPProdutos = new DispatcherProdutos();
            // Differs from IncluirLoja: it sets Codigo, PossuiAcessoScore, CodigoPlano and
            // UsuarioAlteracao, and it omits TipoPessoa and CNPJ. The store and operator codes
            // arrive as strings here, while IncluirLoja returns an int.
            Loja oLoja = new Loja();

            oLoja.Codigo = pCodigoLoja;
			oLoja.OperadorLoja.Codigo = pCodigoOperador;
            oLoja.NomeLoja = pNomeLoja.ToUpper();
            oLoja.Porte = pPorte;
            oLoja.SituacaoCadastral = pSituacaoCadastral;
            oLoja.Observacao = pObservacao;
            oLoja.EnderecoComercial.CEP = pCEP;
            oLoja.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            oLoja.EnderecoComercial.Numero = pNumeroLogradouro;
            oLoja.EnderecoComercial.Complemento = pComplemento.ToUpper();
            oLoja.EnderecoComercial.Bairro = pBairro.ToUpper();
            oLoja.EnderecoComercial.Cidade = pCidade.ToUpper();
            oLoja.EnderecoComercial.UF = pUF;
            oLoja.TelefoneComercial.DDD = pDDDCom;
            oLoja.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            oLoja.TelefoneCelular.DDD = pDDDCel;
            oLoja.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            oLoja.Email = pEmail;
            oLoja.NomeBeneficiario = pNomeBeneficiario.ToUpper();
            oLoja.CGCBeneficiario = pCGCBeneficiario;
            oLoja.NumeroBanco = pNumeroBanco;
            oLoja.NumeroAgencia = pNumeroAgencia;
            oLoja.NumeroDVAgencia = pNumeroDVAgencia;
            oLoja.NumeroConta = pNumeroConta;
            oLoja.NumeroDVConta = pNumeroDVConta;
			// Score access and plan code can only be set through this update path; IncluirLoja
			// takes neither parameter.
			oLoja.PossuiAcessoScore = pConsultaScore;
			oLoja.CodigoPlano = pCodigoPlano;
            oLoja.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;
			oLoja.LojaBalcao = pLojaBalcao;
            oLoja.BloqueiaNaoPerturbe = pBloqueiaNaoPerturbe;
            oLoja.TipoRetencao = pTipoRetencaoLoja;
            oLoja.CodigoLojaRetencao = pCodigoLojaRetencao;
            oLoja.CRECI = pCRECI;

            try
            {
                oDPLoja.AlterarLoja(oLoja);
            }
            catch (Exception ex)
            {
                // Same wrapping as inclusion, with the prefix "Erro na alteração da Loja. ".
                throw (new Exception("Erro na alteração da Loja. " + ex.Message));
            }
		}

        /// <summary>
        /// Alteração do status de uma loja existente
        /// </summary>
        public void AlterarStatus(int pCodigoLoja, TipoSituacao pStatus)
        {
            // No try/catch here, so dispatcher exceptions reach the caller with their original
            // type, unlike the insert and update paths.
            DispatcherLoja oDPLoja = new DispatcherLoja();
            oDPLoja.AlterarStatus(pCodigoLoja, pStatus);
        }

        /// <summary>
        /// Retorna uma lista de lojas filtradas por parâmetros
        /// </summary>
        /// <returns>Retorna uma lista do objeto Lojas</returns>
        public Lojas ConsultarLoja_ListaPaginada(string pLoginUsuario, int pCodigo, string pCpfCnpj, string pFiltroNome, string pFiltroCidade, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pCodigoOperador, string pStatus, int pStartRow, int pMaxRows)
        {
            // pStartRow and pMaxRows go straight to the dispatcher, which decides their base and
            // bounds. All filters except pCodigo are strings.
            DispatcherLoja oDPLojistas = new DispatcherLoja();
            return oDPLojistas.ConsultarLoja_ListaPaginada(pLoginUsuario, pCodigo, pCpfCnpj, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pStatus, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Retorna a quantidade de lojas filtradas por parâmetros
        /// </summary>
        /// <returns>Retorna uma quantidade de registros</returns>
        public int ConsultarLoja_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pCpfCnpj, string pFiltroNome, string pFiltroCidade, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pCodigoOperador, string pStatus)
        {
            // Takes the same ten filters as the paged query, minus pStartRow and pMaxRows. Pass
            // identical values to both so the total matches the pages: a count of 45 with pMaxRows
            // 20 gives pages of 20, 20 and 5.
            DispatcherLoja oDPLojistas = new DispatcherLoja();
            return oDPLojistas.ConsultarLoja_QtdListaPaginada(pLoginUsuario, pCodigo, pCpfCnpj, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pCodigoOperador, pStatus);
        }

        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // The DataSet is returned as the dispatcher built it; no columns are removed.
            return new DispatcherLoja().GetDataSetToCSV(pLoginUsuario);
        }
    }
}
