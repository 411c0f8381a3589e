/*
 * Business layer for promotoras. Queries, status changes and paging forward to a new
 * DAL.DispatcherPromotora per call, and the class also serves the IBoCmssPromotora list and CSV
 * export contracts. IncluirPromotora and AlterarPromotora map long argument lists into a Promotora
 * model, upper-casing the name and address text. Both wrap dispatcher failures in an Exception
 * with a prefixed message. The class has no fields, so nothing is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos.DML;
using TELVOVIO.Modulos.BLL;
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOPadrao.Interfaces;

namespace TELVOVIO.BPOConsig.BLL
{
    public class BoPromotora : IBoCmssPromotora, IExtrairDadosCSV
    {
        /// <summary>
        /// Looks up a promotora by internal code and returns the dispatcher's Promotora unchanged.
        /// The sibling lookups below do the same by external code, retention code, CNPJ, user or
        /// store.
        /// </summary>
        public Promotora ConsultarPromotora_Codigo(int pCodigoPromotora)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_Codigo(pCodigoPromotora);
        }

        public string ConsultarDescricaoPromotora(int pCodigoPromotora)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarDescricaoPromotora(pCodigoPromotora);
        }

        public Promotora ConsultarPromotora_CodigoExterno(string pCodigoExterno)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_CodigoExterno(pCodigoExterno);
        }

        public Promotora ConsultarPromotora_CodigoExternoRetencao(string pCodigoExternoRetencao)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_CodigoExternoRetencao(pCodigoExternoRetencao);
        }

        /// <summary>
        /// The CNPJ lookup returns the collection type Promotoras rather than a single record,
        /// unlike the code-based lookups around it.
        /// </summary>
        public Promotoras ConsultarPromotora_CNPJ(string pCNPJ)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_CNPJ(pCNPJ);
        }

        /// <summary>
        /// Filters by matrix, by the user's login and by a TipoSituacao, and returns a collection.
        /// </summary>
        public Promotoras ConsultarPromotora_Usuario(int pCodigoMatriz, string pLoginUsuario, DML.TiposConsig.TipoSituacao pSituacao)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_Usuario(pCodigoMatriz, pLoginUsuario, pSituacao);
        }
        public Promotora ConsultarPromotora_Loja(int pCodigoLoja)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_Loja(pCodigoLoja);
        }

        public int IncluirPromotora(string pCodigoMatriz, string pNomePromotora, string pCNPJ,
                                        string pCEP, string pLogradouro, string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF,
                                        string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL,
                                        List<string> pEmail, double pValorMeta, string pCodigoExterno, string pCodigoBancoRetencao,
                                        Boolean pRetencao, Boolean pSubstabelecido,
                                        string pBanco, string pAgencia, string pConta, string pContaDV, string pLoginCadastro,
                                        string pGerenteResponsavel, string pUrlWebHook, string pApiKey, string pUrlWebHook2, string pApiKey2)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            var wPromotora = new Promotora();

            // MatrizPromotora, EnderecoComercial, both telephone objects and DadosCadastro are
            // written to directly. This relies on new Promotora() having created them; if any is
            // null, the assignment throws before the dispatcher is reached.
            wPromotora.MatrizPromotora.Codigo = pCodigoMatriz;
            // ToUpper uses the current culture and throws on a null argument. That throw happens
            // outside the try, so it is not wrapped; the same applies to logradouro, complemento,
            // bairro and cidade. CEP, UF, phones, codes and bank data are kept as given.
            wPromotora.NomePromotora = pNomePromotora.ToUpper();
            wPromotora.CNPJ = pCNPJ;
            wPromotora.EnderecoComercial.CEP = pCEP;
            wPromotora.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            wPromotora.EnderecoComercial.Numero = pNumeroLogradouro;
            wPromotora.EnderecoComercial.Complemento = pComplemento.ToUpper();
            wPromotora.EnderecoComercial.Bairro = pBairro.ToUpper();
            wPromotora.EnderecoComercial.Cidade = pCidade.ToUpper();
            wPromotora.EnderecoComercial.UF = pUF;
            wPromotora.TelefoneComercial.DDD = pDDDCom;
            wPromotora.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            wPromotora.TelefoneCelular.DDD = pDDDCel;
            wPromotora.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            wPromotora.Email = pEmail;
            wPromotora.ValorMeta = pValorMeta;
            wPromotora.CodigoExterno = pCodigoExterno;
            wPromotora.CodigoBancoRetencao = pCodigoBancoRetencao;
            wPromotora.PromotoraRetencao = pRetencao;
            wPromotora.PromotoraSubstabelecido = pSubstabelecido;
            wPromotora.NumeroBanco = pBanco;
            wPromotora.NumeroAgencia = pAgencia;
            wPromotora.NumeroConta = pConta;
            wPromotora.DVConta = pContaDV;
            wPromotora.GerenteResponsavel = pGerenteResponsavel;
            wPromotora.UrlWebHook = pUrlWebHook;
            wPromotora.ApiKeyWebHook = pApiKey;
            wPromotora.UrlWebHook2 = pUrlWebHook2;
            wPromotora.ApiKeyWebHook2 = pApiKey2;
            // Only UsuarioInclusao is filled here; AlterarPromotora fills UsuarioAlteracao
            // instead.
            wPromotora.DadosCadastro.UsuarioInclusao = pLoginCadastro;

            // The initial 0 is never returned on failure, because the catch always rethrows. On
            // success, the result is the code from the dispatcher insert.
            var wCodigoPromotora = 0;

            try
            {
                wCodigoPromotora = wDispatcher.IncluirPromotora(wPromotora);
            }
            catch (Exception ex)
            {
                // Only the message text survives: the new Exception carries the prefix plus
                // ex.Message and no inner exception.
                throw new Exception("Erro na inclusão da Promotora. " + ex.Message);
            }

            return wCodigoPromotora;
        }

        /// <summary>
        /// Uses the same mapping as IncluirPromotora, with these differences: the code is set from
        /// the string pCodigoPromotora, no CNPJ is taken, pCodigoPVRetencao is added, and the login
        /// goes to UsuarioAlteracao. The same upper-casing and null behaviour apply.
        /// </summary>
        public void AlterarPromotora(string pCodigoPromotora, string pCodigoMatriz, string pNomePromotora,
                                        string pCEP, string pLogradouro, string pNumeroLogradouro, string pComplemento, string pBairro, string pCidade, string pUF,
                                        string pDDDCom, string pTelefoneCOM, string pDDDCel, string pTelefoneCEL,
                                        List<string> pEmail, double pValorMeta, string pCodigoExterno, string pCodigoBancoRetencao,
                                        Boolean pRetencao, int pCodigoPVRetencao, Boolean pSubstabelecido,
                                        string pBanco, string pAgencia, string pConta, string pContaDV, string pLoginAlteracao,
                                        string pGerenteResponsavel, string pUrlWebHook, string pApiKey, string pUrlWebHook2, string pApiKey2)
        {
            var wDispatcher = new DAL.DispatcherPromotora();

            var wPromotora = new Promotora();

            wPromotora.Codigo = pCodigoPromotora;
            wPromotora.MatrizPromotora.Codigo = pCodigoMatriz;
            wPromotora.NomePromotora = pNomePromotora.ToUpper();

            wPromotora.EnderecoComercial.CEP = pCEP;
            wPromotora.EnderecoComercial.Logradouro = pLogradouro.ToUpper();
            wPromotora.EnderecoComercial.Numero = pNumeroLogradouro;
            wPromotora.EnderecoComercial.Complemento = pComplemento.ToUpper();
            wPromotora.EnderecoComercial.Bairro = pBairro.ToUpper();
            wPromotora.EnderecoComercial.Cidade = pCidade.ToUpper();
            wPromotora.EnderecoComercial.UF = pUF;
            wPromotora.TelefoneComercial.DDD = pDDDCom;
            wPromotora.TelefoneComercial.NumeroTelefone = pTelefoneCOM;
            wPromotora.TelefoneCelular.DDD = pDDDCel;
            wPromotora.TelefoneCelular.NumeroTelefone = pTelefoneCEL;
            wPromotora.Email = pEmail;
            wPromotora.ValorMeta = pValorMeta;
            wPromotora.CodigoExterno = pCodigoExterno;
            wPromotora.CodigoBancoRetencao = pCodigoBancoRetencao;
            wPromotora.PromotoraRetencao = pRetencao;
            wPromotora.CodigoPVRetencao = pCodigoPVRetencao;
            wPromotora.PromotoraSubstabelecido = pSubstabelecido;
            wPromotora.NumeroBanco = pBanco;
            wPromotora.NumeroAgencia = pAgencia;
            wPromotora.NumeroConta = pConta;
            wPromotora.DVConta = pContaDV;
            wPromotora.GerenteResponsavel = pGerenteResponsavel;
            wPromotora.UrlWebHook = pUrlWebHook;
            wPromotora.ApiKeyWebHook = pApiKey;
            wPromotora.UrlWebHook2 = pUrlWebHook2;
            wPromotora.ApiKeyWebHook2 = pApiKey2;
            wPromotora.DadosCadastro.UsuarioAlteracao = pLoginAlteracao;

            try
            {
                // Dispatcher errors are rewrapped the same way as on insert, with the alteration
                // prefix instead.
                wDispatcher.AlterarPromotora(wPromotora);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro na alteração da Promotora. " + ex.Message);
            }
        }

        /// <summary>
        /// Status changes take the promotora code as an int, whereas AlterarPromotora takes it as a
        /// string.
        /// </summary>
        public void AlterarStatus(int pCodigoPromotora, DML.TiposConsig.TipoSituacao pStatus)
        {
            var wDispatcher = new DAL.DispatcherPromotora();
            wDispatcher.AlterarStatus(pCodigoPromotora, pStatus);
        }

        /// <summary>
        /// Returns a page of promotoras for the user, filtered by code, name text, matrix and a
        /// status string. ConsultarPromotora_QtdListaPaginada takes the same filters without
        /// pStartRow and pMaxRows, so it can supply the total for the pager.
        /// </summary>
        public Promotoras ConsultarPromotora_ListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pCodigoMatriz, string pStatus, int pStartRow, int pMaxRows)
        {
            var wDispatcher = new DAL.DispatcherPromotora();
            return wDispatcher.ConsultarPromotora_ListaPaginada(pLoginUsuario, pCodigo, pFiltroNome, pCodigoMatriz, pStatus, pStartRow, pMaxRows);
        }

        public int ConsultarPromotora_QtdListaPaginada(string pLoginUsuario, int pCodigo, string pFiltroNome, string pCodigoMatriz, string pStatus)
        {
            var wDispatcher = new DAL.DispatcherPromotora();
            return wDispatcher.ConsultarPromotora_QtdListaPaginada(pLoginUsuario, pCodigo, pFiltroNome, pCodigoMatriz, pStatus);
        }

        #region IBoCmssPromotora Members
        /// <summary>
        /// Implements IBoCmssPromotora by returning the dispatcher's CmssPromotoras list, with no
        /// filter applied here.
        /// </summary>
        public CmssPromotoras ConsultarListaPromotoras()
        {
            var wDispatcher = new DAL.DispatcherPromotora();
            return wDispatcher.ConsultarListaPromotoras();
        }
        #endregion

        #region IExtrairDadosCSV Members
        /// <summary>
        /// Implements the CSV export contract: the login is passed on, and the dispatcher builds
        /// the DataSet.
        /// </summary>
        public DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            return new DispatcherPromotora().GetDataSetToCSV(pLoginUsuario);
        }
        #endregion

        /// <summary>
        /// Filters by matrix and situation like ConsultarPromotora_Usuario, but without a login
        /// argument.
        /// </summary>
        public Promotoras ConsultarPromotora_ComboBox(int pCodigoMatriz, DML.TiposConsig.TipoSituacao pSituacao)
        {
            DAL.DispatcherPromotora wDispatcher = new DAL.DispatcherPromotora();

            return wDispatcher.ConsultarPromotora_ComboBox(pCodigoMatriz, pSituacao);
        }
    }
}
