/*
 * Business-layer front for head offices (Matriz), built the same way: each call creates its own
 * DispatcherMatriz and no state is shared. IncluirMatriz and AlterarMatriz build a Matriz from
 * loose parameters, upper-casing name and address text, and copy bank and J17 fields verbatim.
 * They rethrow dispatcher failures as a plain Exception with a Portuguese prefix. Lookups exist by
 * code, operator, promotora, CPF/CNPJ and login. GetDataSetToCSV is the only method that changes
 * data after the dispatcher returns: for any client other than Default, it drops two J17 columns
 * from the first table.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System.Collections.Generic;
using System.Data;
using System;
using TELVOVIO.Clientes;
using TELVOVIO.BPOPadrao.Interfaces;

namespace TELVOVIO.BPOConsig.BLL
{
	public class BoMatriz: IExtrairDadosCSV
    {
        public Matriz ConsultarMatriz_Codigo(int pCodigoMatriz)
        {
            // Returns the dispatcher's result for the code as is.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            return oDPMatriz.ConsultarMatriz_Codigo(pCodigoMatriz);
        }

        public string ConsultarDescricaoMatriz(int pCodigoMatriz)
        {
            // Only the description text is fetched, not the whole Matriz.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            return oDPMatriz.ConsultarDescricaoMatriz(pCodigoMatriz);
        }

        /// <summary>
        /// Consulta as informações de uma Matriz pelo código do Operador
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        public Matriz ConsultarMatriz_Operador(int pCodigoOperador)
        {
            // Returns a single Matriz for the operator code, not a collection as the CNPJ and
            // login lookups do.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            return oDPMatriz.ConsultarMatriz_Operador(pCodigoOperador);
        }

        /// <summary>
        /// Consulta as informações de uma Matriz pelo código da Promotora
        /// </summary>
        /// <param name="pCodigoPromotora">Código da Promotora</param>
        public Matriz ConsultarMatriz_Promotora(int pCodigoPromotora)
        {
            // Returns a single Matriz for the promotora code, like the operator lookup.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            return oDPMatriz.ConsultarMatriz_Promotora(pCodigoPromotora);
        }

        /// <summary>
        /// Consulta um Matriz através do CPF/CNPJ.
        /// </summary>
        /// <param name="pCNPJ">Um CPF/CNPJ</param>
        /// <returns>Retorna um objeto Matrizes com os registros</returns>
        public Matrizes ConsultarMatriz_CNPJ(string pCNPJ)
        {
            // The document string is not normalized here. The Matrizes result may hold zero or
            // several records.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            return oDPMatriz.ConsultarMatriz_CNPJ(pCNPJ);
        }

        /// <summary>
        /// Consulta as informações de matrizes do usuario logado de acordo com suas permissões.
        /// </summary>
        /// <param name="pLoginUsuario">Login do usuario logado</param>
        /// <param name="pSituacao">Filtro por situação. Default = Todos</param>
        /// <returns>Retorna um objeto Matrizes com os registros</returns>
        public Matrizes ConsultarMatriz_Usuario(string pLoginUsuario, TipoSituacao pSituacao)
        {
            // Unlike the store and operator versions, this takes no parent code, only the login
            // and status filter.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            return oDPMatriz.ConsultarMatriz_Usuario(pLoginUsuario, pSituacao);
        }

        /// <summary>
        /// Inclusão de um Matriz.
        /// </summary>
        /// <returns>Retorna o Código do Matriz</returns>
        public int IncluirMatriz(string pNomeMatriz, string pCNPJ, string pCEP, string pLogradouro, 
             string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF,
             string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL, string pEmail, bool pSeparaProdutosPorLoja,
             string pBanco, string pAgencia, string pConta, string pContaDV, string pJ17Usuario, string pJ17Senha, string pJ17CompanyID,
            string pLoginCadastro)
		{
            DispatcherMatriz oDPMatrizes = new DispatcherMatriz();
            DispatcherProdutos oDPProdutos = new DispatcherProdutos();
            // The name and address strings passed to ToUpper must be non-null. A
            // NullReferenceException there is raised before the try and is not wrapped.
            Matriz oMatriz = new Matriz();
            
            oMatriz.NomeMatriz = pNomeMatriz.ToUpper();
            oMatriz.CNPJ = pCNPJ;
            oMatriz.EnderecoComercial.CEP = pCEP;
            oMatriz.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            oMatriz.EnderecoComercial.Numero = pNumeroLogradouro;
            oMatriz.EnderecoComercial.Complemento = pComplemento.ToUpper();
            oMatriz.EnderecoComercial.Bairro = pBairro.ToUpper();
            oMatriz.EnderecoComercial.Cidade = pCidade.ToUpper();
            oMatriz.EnderecoComercial.UF = pUF;
            oMatriz.TelefoneComercial.DDD = pDDDCom;
            oMatriz.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            oMatriz.TelefoneCelular.DDD = pDDDCel;
            oMatriz.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            oMatriz.Email = pEmail;
            // The flag for splitting products per store is stored as given.
            oMatriz.SeparaProdutosPorLoja = pSeparaProdutosPorLoja;
            oMatriz.NumeroBanco = pBanco;
            oMatriz.NumeroAgencia = pAgencia;
            oMatriz.NumeroConta = pConta;
            oMatriz.DVConta = pContaDV;
            // The J17 fields are copied verbatim, with no upper-casing and no empty check.
            oMatriz.J17Usuario = pJ17Usuario;
            oMatriz.J17Senha = pJ17Senha;
            oMatriz.J17IDCompany = pJ17CompanyID;

            oMatriz.DadosCadastro.UsuarioInclusao = pLoginCadastro;

            // Starting value only: the method either returns the dispatcher's code or throws.
            int pCodigoMatriz = 0;
            try
            {
                pCodigoMatriz = oDPMatrizes.IncluirMatriz(oMatriz);
            }
            catch (Exception ex)
            {
                // Keeps only the message, prefixed with "Erro na inclusão da Matriz. ". The
                // original exception is not attached as InnerException.
                throw (new Exception("Erro na inclusão da Matriz. " + ex.Message));
            }
            return pCodigoMatriz;
		}

        /// <summary>
        /// Altera os dados de uma Matriz já cadastrado
        /// </summary>
        public void AlterarMatriz(string pCodigoMatriz, string pNomeMatriz, string pCEP, string pLogradouro, string pNumeroLogradouro, 
            string pComplemento, string pBairro, string pCidade, string pUF, string pDDDCom, 
            string pTelefoneCOM, string pDDDCel, string pTelefoneCEL, string pEmail, bool pSeparaProdutosPorLoja, 
            string pBanco,  string pAgencia, string pConta, string pContaDV, string pJ17Usuario,
            string pJ17Senha, string pJ17CompanyID, string pLoginAlteracao)
		{
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            DispatcherProdutos oDPProdutos = new DispatcherProdutos();
            Matriz oMatriz = new Matriz();
            
            // The code is a string here, although IncluirMatriz returns an int and AlterarStatus
            // takes an int, so the caller does the conversion.
            oMatriz.Codigo = pCodigoMatriz;

            // As in IncluirMatriz, name and address text are upper-cased. CNPJ is not set on update.
            oMatriz.NomeMatriz = pNomeMatriz.ToUpper();

            oMatriz.EnderecoComercial.CEP = pCEP;
            oMatriz.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            oMatriz.EnderecoComercial.Numero = pNumeroLogradouro;
            oMatriz.EnderecoComercial.Complemento = pComplemento.ToUpper();
            oMatriz.EnderecoComercial.Bairro = pBairro.ToUpper();
            oMatriz.EnderecoComercial.Cidade = pCidade.ToUpper();
            oMatriz.EnderecoComercial.UF = pUF;
            oMatriz.TelefoneComercial.DDD = pDDDCom;
            oMatriz.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            oMatriz.TelefoneCelular.DDD = pDDDCel;
            oMatriz.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            oMatriz.Email = pEmail;
            oMatriz.SeparaProdutosPorLoja = pSeparaProdutosPorLoja;
            // Only the alteration login is set. The inclusion user is left untouched on this
            // object.
            oMatriz.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;

            oMatriz.NumeroBanco = pBanco;
            oMatriz.NumeroAgencia = pAgencia;
            oMatriz.NumeroConta = pConta;
            oMatriz.DVConta = pContaDV;
            oMatriz.J17Usuario = pJ17Usuario;
            oMatriz.J17Senha = pJ17Senha;
            oMatriz.J17IDCompany = pJ17CompanyID;

            try
            {
                oDPMatriz.AlterarMatriz(oMatriz);
            }
            catch (Exception ex)
            {
                // Same wrapping as inclusion, with the prefix "Erro na alteração da Matriz. ".
                throw (new Exception("Erro na alteração da Matriz. " + ex.Message));
            }
        }

        /// <summary>
        /// Alteração do status de um Matriz existente
        /// </summary>
        public void AlterarStatus(int pCodigoMatriz, TipoSituacao pStatus)
        {
            // Not wrapped, so dispatcher exceptions keep their original type.
            DispatcherMatriz oDPMatriz = new DispatcherMatriz();
            oDPMatriz.AlterarStatus(pCodigoMatriz, pStatus);
        }

        /// <summary>
        /// Retorna uma lista de matrizes filtradas por parâmetros
        /// </summary>
        /// <returns>Retorna uma lista do objeto Matrizes</returns>
        public Matrizes ConsultarMatriz_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade, int pStartRow, int pMaxRows)
        {
            // Filters only by code, name and city, fewer than the store and operator lists. Paging
            // values go through unchanged.
            DispatcherMatriz oDPMatrizes = new DispatcherMatriz();
            return oDPMatrizes.ConsultarMatriz_ListaPaginada(pLoginUsuario, pCodigo, pFiltroNome, pFiltroCidade, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Retorna a quantidade de matrizes filtradas por parâmetros
        /// </summary>
        /// <returns>Retorna uma quantidade de registros</returns>
        public int ConsultarMatriz_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pFiltroCidade)
        {
            DispatcherMatriz oDPMatrizes = new DispatcherMatriz();
            // Use the same four filter values as the paged query so the total matches its pages.
            return oDPMatrizes.ConsultarMatriz_QtdListaPaginada(pLoginUsuario, pCodigo, pFiltroNome,  pFiltroCidade);
        }

        public System.Data.DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // The non-Default path reads Tables[0], so the DataSet must hold at least one table
            // there.
            DataSet vDataSet = new DispatcherMatriz().GetDataSetToCSV(pLoginUsuario);
            //remover os campos excedentes se o cliente for diferente de Default
            if (Sigla.Cliente != TELVOVIO.Clientes.Sigla.Clientes.Default)
            {
                // Columns[name] returns null when the column is absent, so each removal is skipped
                // rather than letting Remove throw. Example: a table with MAJ17USER but no
                // MAJ17IDCOMP loses only MAJ17USER.
                if (vDataSet.Tables[0].Columns["MAJ17USER"] != null)
                {
                    vDataSet.Tables[0].Columns.Remove("MAJ17USER");
                }

                if (vDataSet.Tables[0].Columns["MAJ17IDCOMP"] != null)
                {
                    vDataSet.Tables[0].Columns.Remove("MAJ17IDCOMP");
                }
            }
            // For the Default client every column comes back, including both J17 columns. Other
            // clients get the table without them.
            return vDataSet;
        }
    }
}
