/*
 * Business-layer front for operators, using the same pattern: each call creates a fresh
 * DispatcherOperador and no state is kept. IncluirOperador and AlterarOperador fill an Operador
 * from loose parameters, upper-casing name and address text and carrying e-mail as a list. They
 * rethrow dispatcher failures as a plain Exception with a Portuguese prefix. The paged list and
 * its count share the same filters. GetDataSetToCSV returns the dispatcher's DataSet unchanged.
 */
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using System;
using System.Collections.Generic;
using System.Data;
using TELVOVIO.BPOPadrao.Interfaces;

namespace TELVOVIO.BPOConsig.BLL
{
	public class BoOperador: IExtrairDadosCSV
    {
        /// <summary>
        /// Consulta as informações de um Operador pelo Código
        /// </summary>
        /// <param name="pCodigoOperador">Código do Operador</param>
        public Operador ConsultarOperador_Codigo(int pCodigoOperador)
        {
            // Forwards the code; no range check is made here.
            DispatcherOperador oDPOperador = new DispatcherOperador();
            return oDPOperador.ConsultarOperador_Codigo(pCodigoOperador);
        }

        public string ConsultarDescricaoOperador(int pCodigoOperador)
        {
            DispatcherOperador oDPOperador = new DispatcherOperador();
            // Fetches only the descriptive text for the operator.
            return oDPOperador.ConsultarDescricaoOperador(pCodigoOperador);
        }

        /// <summary>
        /// Consulta um operador através do CPF.
        /// </summary>
        /// <param name="pCPF">Um CPF</param>
        /// <returns>Retorna um objeto Operadores com os registros</returns>
        public Operadores ConsultarOperador_CPF(string pCPF)
        {
            // Returns an Operadores collection, so the caller must handle zero or several matches
            // for one CPF. The CPF is passed unformatted.
            DispatcherOperador oDPOperador = new DispatcherOperador();
            return oDPOperador.ConsultarOperador_CPF(pCPF);
        }


        /// <summary>
        /// Consulta as informações de operadores do usuario logado de acordo com suas permissões.
        /// </summary>
        /// <param name="pCodigoGerente">Código do Gerente</param>
        /// <param name="pLoginUsuario">Login do usuario logado</param>
        /// <param name="pSituacao">Filtro por situação. Default = Todos</param>
        /// <returns>Retorna um objeto Operadores com os registros</returns>
        public Operadores ConsultarOperador_Usuario(int pCodigoGerente, string pLoginUsuario, TipoSituacao pSituacao)
        {
            // The first argument is the manager code, which narrows the result along with login
            // and status.
            DispatcherOperador oDPOperador = new DispatcherOperador();
            return oDPOperador.ConsultarOperador_Usuario(pCodigoGerente, pLoginUsuario, pSituacao);
        }

        /// <summary>
        /// Inclusão de um Operador.
        /// </summary>
        /// <returns>Retorna o Código do Operador</returns>
        public int IncluirOperador(string pCodigoGerente, string pNomeOperador, string pCPF, string pNumeroCertificacao, string pCEP, string pLogradouro, 
            string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF, 
            string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL, List<string> pEmail, bool pAtuaNaProposta, string pCodigoBanco, string pLoginCadastro)
		{
            DispatcherOperador oDPOperador = new DispatcherOperador();
            // The upper-cased strings must be non-null. A NullReferenceException from ToUpper
            // happens outside the try and is not wrapped.
            Operador oOperador = new Operador();
            
            oOperador.GerenteOperador.Codigo = pCodigoGerente;
            oOperador.NomeOperador = pNomeOperador.ToUpper();
            oOperador.CPF = pCPF;
            // Certification number, CEP, UF and phones are stored as passed.
            oOperador.NumeroCertificacao = pNumeroCertificacao;            
            oOperador.EnderecoComercial.CEP = pCEP;
            oOperador.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            oOperador.EnderecoComercial.Numero = pNumeroLogradouro;
            oOperador.EnderecoComercial.Complemento = pComplemento.ToUpper();
            oOperador.EnderecoComercial.Bairro = pBairro.ToUpper();
            oOperador.EnderecoComercial.Cidade = pCidade.ToUpper();
            oOperador.EnderecoComercial.UF = pUF;
            oOperador.TelefoneComercial.DDD = pDDDCom;
            oOperador.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            oOperador.TelefoneCelular.DDD = pDDDCel;
            oOperador.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            // E-mail is a list, so several addresses can travel together. Nothing here checks it
            // for null or empties.
            oOperador.Email = pEmail;
            oOperador.DadosCadastro.UsuarioInclusao = pLoginCadastro;
            oOperador.AtuaNaProposta = pAtuaNaProposta;
            // The bank code is a string and stored as given.
            oOperador.CodigoBanco = pCodigoBanco;

            // Starting value only: the result is the dispatcher's code, or the method throws.
            int pCodigoOperador = 0;
            try
            {
                pCodigoOperador = oDPOperador.IncluirOperador(oOperador);
            }
            catch (Exception ex)
            {
                // Keeps only the message, prefixed with "Erro na inclusão do Operador. ". The
                // original exception is not attached as InnerException.
                throw (new Exception("Erro na inclusão do Operador. " + ex.Message));
            }
            return pCodigoOperador;
		}

        /// <summary>
        /// Altera os dados de um Operador já cadastrado
        /// </summary>
        public void AlterarOperador(string pCodigoOperador, string pCodigoGerente, string pNomeOperador, string pNumeroCertificacao, string pCEP, string pLogradouro, 
            string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF, 
            string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL, List<string> pEmail, bool pAtuaNaProposta, string pCodigoBanco, string pLoginAlteracao)
		{
            DispatcherOperador oDPOperador = new DispatcherOperador();
            Operador oOperador = new Operador();
            
            // The CPF is not set on update, so this call does not carry it.
            oOperador.Codigo = pCodigoOperador;
            // The update carries the manager code along with the rest of the fields.
            oOperador.GerenteOperador.Codigo = pCodigoGerente;
            oOperador.NomeOperador = pNomeOperador.ToUpper();
            oOperador.NumeroCertificacao = pNumeroCertificacao;            
            oOperador.EnderecoComercial.CEP = pCEP;
            oOperador.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            oOperador.EnderecoComercial.Numero = pNumeroLogradouro;
            oOperador.EnderecoComercial.Complemento = pComplemento.ToUpper();
            oOperador.EnderecoComercial.Bairro = pBairro.ToUpper();
            oOperador.EnderecoComercial.Cidade = pCidade.ToUpper();
            oOperador.EnderecoComercial.UF = pUF;
            oOperador.TelefoneComercial.DDD = pDDDCom;
            oOperador.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            oOperador.TelefoneCelular.DDD = pDDDCel;
            oOperador.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            oOperador.Email = pEmail;
            // Only the alteration login is set.
            oOperador.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;
            oOperador.AtuaNaProposta = pAtuaNaProposta;
            oOperador.CodigoBanco = pCodigoBanco;

            try
            {
                oDPOperador.AlterarOperador(oOperador);
            }
            catch (Exception ex)
            {
                // Same wrapping as inclusion, with the prefix "Erro na alteração do Operador. ".
                throw (new Exception("Erro na alteração do Operador. " + ex.Message));
            }
        }

        /// <summary>
        /// Alteração do status de um Operador existente
        /// </summary>
        public void AlterarStatus(int pCodigoOperador, TipoSituacao pStatus)
        {
            DispatcherOperador oDPOperador = new DispatcherOperador();
            // Not wrapped, so dispatcher exceptions keep their original type.
            oDPOperador.AlterarStatus(pCodigoOperador, pStatus);
        }

        /// <summary>
        /// Retorna uma lista de operadores filtradas por parâmetros
        /// </summary>
        /// <returns>Retorna uma lista do objeto Operadores</returns>
        public Operadores ConsultarOperador_ListaPaginada(string pLoginUsuario, int pCodigo, string pCpf, string pFiltroNome, 
            string pFiltroCidade, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pStatus, int pStartRow, int pMaxRows)
        {
            DispatcherOperador oDPOperadores = new DispatcherOperador();
            // Nine filters plus pStartRow and pMaxRows go through unchanged.
            return oDPOperadores.ConsultarOperador_ListaPaginada(pLoginUsuario, pCodigo, pCpf, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pStatus, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Retorna a quantidade de operadores filtradas por parâmetros
        /// </summary>
        /// <returns>Retorna uma quantidade de registros</returns>
        public int ConsultarOperador_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pCpf, string pFiltroNome,
             string pFiltroCidade, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pStatus)
        {
            DispatcherOperador oDPOperadores = new DispatcherOperador();
            // Same nine filters as the paged list. Pass identical values so the count matches the
            // pages.
            return oDPOperadores.ConsultarOperador_QtdListaPaginada(pLoginUsuario, pCodigo, pCpf, pFiltroNome, pFiltroCidade, pCodigoMatriz, pCodigoPromotora, pCodigoGerente, pStatus);
        }

        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // The DataSet is returned without any column removal.
            return new DispatcherOperador().GetDataSetToCSV(pLoginUsuario);
        }
           
    }
}
