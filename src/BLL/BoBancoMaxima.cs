using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOPadrao.Interfaces;
using TELVOVIO.Util;
using System;
using System.Data;
using System.Linq;
using TiposConsig = TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.BLL
{
    /// <summary>
    /// Classe de acesso aos itens do Banco Maxima
    /// </summary>
    public class BoBancoMaxima : IExtrairDadosCSV
    {
        /// <summary>
        /// Chamar a procedure de inclusão do Token para ser utilizado no APP
        /// </summary>
        /// <param name="pToken"></param>
        /// <param name="pDataValidade"></param>
        public void IncluirToken(string pToken, DateTime pDataValidade)
        {
            // Each call builds its own dispatcher, so no state is shared between calls on this
            // object and nothing here needs disposing or locking.
            var _dsp = new DispatcherBancoMaxima();
            _dsp.IncluirToken(pToken, pDataValidade);
        }
        /// <summary>
        /// Chamar a procedure de consulta do Token para ser utilizado no APP
        /// </summary>
        public MaximaToken ConsultarToken()
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultarToken();
        }

        /// <summary>
        /// Chamar a procedure de Inclusão na Tabela de Proposta do Banco Maxima dos dados da Proposta para serem enviados ao Maxima
        /// </summary>
        public void IncluirPropostaBancoMaxima(int pNumeroProposta, string pNumeroPropostaMaxima, string pNumeroContratoMaxima, string pLoginUsuario, TiposConsig.TipoSituacaoProposta pSituacaoProposta)
        {
            var _dsp = new DispatcherBancoMaxima();
            _dsp.IncluirPropostaBancoMaxima(pNumeroProposta, pNumeroPropostaMaxima, pNumeroContratoMaxima, pLoginUsuario, pSituacaoProposta);
        }

        /// <summary>
        /// Chamar a procedure de Consulta na Tabela de Proposta do Banco Maxima dos dados da Proposta retornados do Maxima
        /// </summary>
        public MaximaProposta ConsultarPropostaBancoMaxima(int pNumeroProposta)
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultarPropostaBancoMaxima(pNumeroProposta);
        }

        /// <summary>
        /// Chamar a procedure de Consulta para trazer as Categorias do GED do Banco Maxima dos documentos a serem enviados da Proposta
        /// </summary>
        /// <returns></returns>
        public MaximaGEDLista ConsultarCheckListGEDMaxima(TiposConsig.TipoProposta pTipoProposta)
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultarCheckListGEDMaxima(pTipoProposta);
        }

        /// <summary>
        /// Chamar a procedure de Consulta na Tabela de Bancos do Banco Maxima dos dados do Banco
        /// </summary>
        /// <returns></returns>
        public MaximaBanco ConsultaDadosBanco(string pNumeroBanco)
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultaDadosBanco(pNumeroBanco);
        }

        /// <summary>
        /// Chamar a procedure de Consulta na Tabela de Bancos do Banco Maxima dos dados do Banco a partir do CNPJ
        /// </summary>
        public MaximaBanco ConsultaDadosBancoCnpj(string pCnpj)
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultaDadosBancoCnpj(pCnpj);
        }

        /// <summary>
        /// Inserts a bank record with the same fifteen fields, in the same order, as the update
        /// below; the flags such as pAtivo are passed as strings with no checking here.
        /// </summary>
        public void IncluirBanco(string pNumeroBanco, string pNomeBanco, string pCNPJ, TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital, string pPermitePagamentoOperacao)
        {
            var _dsp = new DispatcherBancoMaxima();
            _dsp.IncluirBanco(pNumeroBanco, pNomeBanco, pCNPJ, pTipoConta, pBanco, pAgencia, pAgenciaDV, pConta, pContaDV, pCodigoOperacao, pAtivo, pPermiteTransfer, pPermitePortabilidade, pBancoDigital, pPermitePagamentoOperacao);
        }

        /// <summary>
        /// Updates a bank record keyed by pNumeroBanco; every field is sent, so callers must pass
        /// current values for the fields they do not mean to change.
        /// </summary>
        public void AlterarBanco(string pNumeroBanco, string pNomeBanco, string pCNPJ, TiposConsig.TipoConta pTipoConta, string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital, string pPermitePagamentoOperacao)
        {
            var _dsp = new DispatcherBancoMaxima();
            _dsp.AlterarBanco(pNumeroBanco, pNomeBanco, pCNPJ, pTipoConta, pBanco, pAgencia, pAgenciaDV, pConta, pContaDV, pCodigoOperacao, pAtivo, pPermiteTransfer, pPermitePortabilidade, pBancoDigital, pPermitePagamentoOperacao);
        }

        /// <summary>
        /// Changes only the external identifier of the bank given by pNumeroBanco.
        /// </summary>
        public void AlterarIDExternoBanco(string pNumeroBanco, string pIDExterno)
        {
            var _dsp = new DispatcherBancoMaxima();
            _dsp.AlterarIDExternoBanco(pNumeroBanco, pIDExterno);
        }

        /// <summary>
        /// Chamar a procedure de Consulta na Tabela do Banco Maxima dos CPFS BANCOS REFIN
        /// </summary>
        /// <returns></returns>
        public MaximaCPFRefin ConsultarCPFRefin(string pCPF)
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultarCPFRefin(pCPF);
        }

        /// <summary>
        /// Chamar a procedure de consulta para trazer todos os Bancos da Tabela do Banco Maxima
        /// </summary>
        /// <returns></returns>
        public MaximaBancos ConsultarBancos_ListaPaginada(Int32 pNumeroBanco, string pNomeBanco, Int32 pStartRow, Int32 pMaxRows)
        {
            // pStartRow and pMaxRows go straight to the data layer; the method that counts matches
            // takes the same filters, so the two should be called with matching values for paging.
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultarBancos_ListaPaginada(pNumeroBanco, pNomeBanco, pStartRow, pMaxRows);
        }

        /// <summary>
        /// Chamar a procedure de consulta para trazer quantidade de Bancos da Tabela do Banco Maxima
        /// </summary>
        /// <returns></returns>
        public Int32 ConsultarBancos_QtdListaPaginada(Int32 pNumeroBanco, string pNomeBanco)
        {
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.ConsultarBancos_QtdListaPaginada(pNumeroBanco, pNomeBanco);
        }

        public System.Collections.Generic.List<MaximaBanco> ConsultarBancosPermitemPagamentoOperacao(string pPermitePagamentoOperacao = "S")
        {
            // Fetches the first 999 rows of an unfiltered page (bank 0, empty name, row 0), then
            // filters in memory; banks beyond row 999 are never considered.
            return this.ConsultarBancos_ListaPaginada(0, string.Empty, 0, 999)
                .Where(m => m.PermitePagamentoOperacao.Equals(pPermitePagamentoOperacao))
                .ToList();
        }

        /// <summary>
        /// Retorna um DataSet com os dados dos Bancos para exportação em CSV
        /// </summary>
        public System.Data.DataSet GetDataSetToCSV(string pLoginUsuario)
        {
            // Part of the CSV export interface; the login is passed along unchanged.
            var _dsp = new DispatcherBancoMaxima();
            return _dsp.GetDataSetToCSV(pLoginUsuario);
        }
    }
}
