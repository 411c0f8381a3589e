/*
 * Business-layer access to consigned-loan proposals. Almost every method creates a new
 * DAL.DispatcherProposta, passes its arguments through unchanged and returns the dispatcher's
 * result. IncluirPropostaConsignado is the only method that groups writes. It registers its
 * dispatcher with a DispatcherTransacionalJD, inserts the proposal and its first pipeline entry,
 * then commits both or rolls both back. The other methods each use their own fresh dispatcher, so
 * several calls made in a row from outside are not joined into one transaction here. A few query
 * overloads filter or pick from the dispatcher's results in memory with LINQ.
 */
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Util;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using static TELVOVIO.BPOConsig.DML.TiposConsig;


namespace TELVOVIO.BPOConsig.BLL
{
	public partial class BoProposta
	{

		/// <summary>
		/// Creates a proposal and its first pipeline entry as one unit and returns the new proposal
		/// code, or 0 after a failure. On failure the error is raised through JDErro.GerarErro with
		/// code 106 and the exception message. If GerarErro returns instead of throwing, the caller
		/// gets 0 and must treat it as "not created".
		/// </summary>
		public int IncluirPropostaConsignado(TiposConsig.OrigemProposta pOrigemProposta, DateTime pDataBase, int pCodigoCliente, int pCodigoProponente, TiposConsig.TipoProposta pTipoProposta, int pCodigoTabelaFinanciamento, string pCodigoMatriz, string pCodigoPromotora, string pCodigoGerente, string pCodigoOperador, string pCodigoLoja, int pCodigoEmpregador, int pCodigoOrgao, double pValorSolicitado, double pValorIOF, double pValorFinanciado, double pValorLiquidoCliente, double pValorCompra, double pValorRefin, double pValorTC, double pValorSeguro, double pTaxaCLAM, double pTaxaCLAA, double pTaxaAPAM, double pTaxaAPAA, double pTaxaNOMAM, double pTaxaNOMAA, double pTaxaCETAM, double pTaxaCETAA, int pPrazo, double pValorParcela, double pValorBruto, DateTime pData1Vcto, DateTime pDataUltVcto, TiposConsig.TipoSituacaoProposta pSituacaoProposta, bool pSaqueTotalFGTS, string pIDExterno, int pNumeroLote, int pCodigoUsuario, int pNrPropOrigTransferAcerto, string pNumeroCessao, int pCodigoClubeBeneficios, TiposConsig.TipoAutenticacaoFormalizacao pAutenticacaoFormalizacao = TiposConsig.TipoAutenticacaoFormalizacao.Padrao)
		{
			// 0 is the value returned when the insert does not complete.
			int codigoProposta = 0;
			DAL.DispatcherTransacionalJD Transacao = new DAL.DispatcherTransacionalJD();
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();
			BoEmpregador boEmpregador = new BoEmpregador();

			// The dispatcher must be registered before BeginTrans so that both statements below
			// run inside the transaction that Commit or Rollback later ends.
			Transacao.AddDispatcher(Proposta);
			Transacao.BeginTrans();
			try
			{
				// The arguments are in a different order from this method's parameters. For
				// example, pTipoProposta comes before pDataBase, pCodigoTabelaFinanciamento
				// follows pCodigoOrgao, and an empty string fills the slot before
				// pCodigoProponente. Many neighbours are doubles or ints, so a swapped argument
				// still compiles; check the dispatcher signature whenever one is added.
				codigoProposta = Proposta.IncluirProposta(
					pOrigemProposta,
					pTipoProposta,
					pDataBase,
					pCodigoCliente,
					pValorSolicitado,
					pValorIOF,
					pValorFinanciado,
					pPrazo,
					pValorParcela,
					pValorBruto,
					pValorLiquidoCliente,
					pValorCompra,
					pValorRefin,
					pValorTC,
					pValorSeguro,
					pTaxaCLAM,
					pTaxaCLAA,
					pTaxaAPAM,
					pTaxaAPAA,
					pTaxaNOMAM,
					pTaxaNOMAA,
					pTaxaCETAM,
					pTaxaCETAA,
					pCodigoMatriz,
					pCodigoPromotora,
					pCodigoGerente,
					pCodigoOperador,
					pCodigoLoja,
					pCodigoEmpregador,
					pCodigoOrgao,
					pCodigoTabelaFinanciamento,
					pData1Vcto,
					pDataUltVcto,
					string.Empty,
					pCodigoProponente,
					pSaqueTotalFGTS,
					pIDExterno,
					pNumeroLote,
					pCodigoUsuario,
					pNrPropOrigTransferAcerto,
					pNumeroCessao,
					pCodigoClubeBeneficios,
					pAutenticacaoFormalizacao);

				// Needs the code returned by the insert above, so it cannot be moved before it. It
				// records the requested situation with motive 0, activity 1, action Aprovar and
				// process NaoDefinido. It goes through the same registered dispatcher, so it is
				// part of the same transaction.
				Proposta.IncluirEsteiraProposta(codigoProposta, pSituacaoProposta, 0
				   , pCodigoUsuario, 1, TipoAcaoEsteira.Aprovar, ProcessoEsteira.NaoDefinido);
				//Conclusão da trasação onde será garantido que caso ocorra algo errado em uma transação não ocorrerá a gravação de nenhuma Classe na camada DAL (Base) 
				Transacao.Commit();
			}
			catch (Exception exceptionNivelado)
			{
				//Necessário, pois executa os Rollback de todas as transações realizadas 
				Transacao.Rollback();
				// The insert may already have set codigoProposta before the pipeline step failed,
				// and that row has just been rolled back. Resetting keeps the caller from
				// receiving a code that no longer exists.
				codigoProposta = 0;
				TELVOVIO.Util.JDErro.GerarErro(106, //param:string pCodigo
								   exceptionNivelado.Message); ///param:string pDescricao
			}
			return codigoProposta;
		}

		/// <summary>
		/// Writes back recalculated amounts, term and dates. Only the annual rates (CLAA, APAA,
		/// NOMAA, CETAA) are passed; the monthly rates set at insert are not part of this update.
		/// </summary>
		public void AtualizarProposta(int pNumeroProposta, DateTime pDataBase, double pValorSolicitado, double pValorIOF, double pValorFinanciado, double pValorLiquido, int pQtdParcelas, double pValorParcela, double pValorBruto, double pTaxaCLAA, double pTaxaAPAA, double pTaxaNOMAA, double pTaxaCETAA, DateTime pData1Vcto, DateTime pDataUltVcto, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarProposta(pNumeroProposta, pDataBase, pValorSolicitado, pValorIOF, pValorFinanciado, pValorLiquido, pQtdParcelas, pValorParcela, pValorBruto, pTaxaCLAA, pTaxaAPAA, pTaxaNOMAA, pTaxaCETAA, pData1Vcto, pDataUltVcto, pCodigoUsuario);
		}

		/// <summary>
		/// Changes only the body (orgão) code of the proposal, along with the user making the
		/// change.
		/// </summary>
		public void AtualizarPropostaOrigens(int pNumeroProposta, int pCodigoOrgao, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaOrigens(pNumeroProposta, pCodigoOrgao, pCodigoUsuario);
		}

		/// <summary>
		/// Stores the formalization type chosen for the proposal, along with the acting user code.
		/// </summary>
		public void AtualizarPropostaTipoFormalizacao(int pNumeroProposta, TiposConsig.TipoFormalizacao pTipoFormalizacao, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaTipoFormalizacao(pNumeroProposta, pTipoFormalizacao, pCodigoUsuario);
		}

		/// <summary>
		/// When pAutenticacaoFormalizacao is omitted, Padrao is what reaches the dispatcher, the
		/// same default that IncluirPropostaConsignado uses.
		/// </summary>
		public void AtualizarPropostaKapMug(int pNumeroProposta, string pIDKapMug, int pCodigoUsuario, TiposConsig.TipoAutenticacaoFormalizacao pAutenticacaoFormalizacao = TiposConsig.TipoAutenticacaoFormalizacao.Padrao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaKapMug(pNumeroProposta, pIDKapMug, pCodigoUsuario, pAutenticacaoFormalizacao);
		}

		/// <summary>
		/// Sets the external ID that ConsultarPropostaIDExterno and the string overload of
		/// ConsultarBeneficiarioProposta later search by.
		/// </summary>
		public void AtualizarPropostaIDExterno(int pNumeroProposta, string pIDExterno, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaIDExterno(pNumeroProposta, pIDExterno, pCodigoUsuario);
		}

		/// <summary>
		/// Replaces only the base date; no user code is passed, unlike AtualizarProposta, which
		/// also sets the base date.
		/// </summary>
		public void AtualizarPropostaDataBase(int pNumeroProposta, DateTime pDataBase)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaDataBase(pNumeroProposta, pDataBase);
		}

		/// <summary>
		/// Calls a different dispatcher method from AtualizarPropostaNROper even though both take a
		/// proposal number and an operation string, so pick the one that matches the intended
		/// stored field.
		/// </summary>
		public void AtualizarPropostaOperacaoConsignada(int pNumeroProposta, string pNumeroOperacao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaOperacaoConsignada(pNumeroProposta, pNumeroOperacao);
		}

		/// <summary>
		/// Stores a commission amount as given; no calculation happens at this layer.
		/// </summary>
		public void AtualizarPropostaValorComissao(int pNumeroProposta, double pValorComissao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaValorComissao(pNumeroProposta, pValorComissao);
		}

		/// <summary>
		/// Overwrites the purchase amount that IncluirPropostaConsignado first stored from
		/// pValorCompra.
		/// </summary>
		public void AtualizarPropostaValorCompra(int pNumeroProposta, double pValorCompra)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaValorCompra(pNumeroProposta, pValorCompra);
		}

		/// <summary>
		/// Forwards the ADE string as is, with no format check here.
		/// </summary>
		public void AtualizarPropostaADE(int pNumeroProposta, string pADE)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaADE(pNumeroProposta, pADE);
		}

		/// <summary>
		/// This method and AtualizarPropostaURLCCB2 go to separate dispatcher methods, so each URL
		/// is written by its own call.
		/// </summary>
		public void AtualizarPropostaURLCCB(int pNumeroProposta, string pURL)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaURLCCB(pNumeroProposta, pURL);
		}
        /// <summary>
        /// Second CCB URL slot; see AtualizarPropostaURLCCB for the first.
        /// </summary>
        public void AtualizarPropostaURLCCB2(int pNumeroProposta, string pURL)
        {
            DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

            Proposta.AtualizarPropostaURLCCB2(pNumeroProposta, pURL);
        }

        /// <summary>
        /// Changes the lot number that IncluirPropostaConsignado set from pNumeroLote.
        /// ConsultarPropostasNRLote searches by this value.
        /// </summary>
        public void AtualizarPropostaNRLOTE(int pNumeroProposta, int pNumeroLote, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaNRLOTE(pNumeroProposta, pNumeroLote, pCodigoUsuario);
		}

		/// <summary>
		/// Sets the CCB identifier that ConsultarPropostaIDCCB looks up.
		/// </summary>
		public void AtualizarPropostaIDCCB(int pNumeroProposta, string pIDCCB)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaIDCCB(pNumeroProposta, pIDCCB);
		}

		/// <summary>
		/// Stores the formalization URL text unchanged.
		/// </summary>
		public void AtualizarPropostaURLFormalizacao(int pNumeroProposta, string pURLFormalizacao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaURLFormalizacao(pNumeroProposta, pURLFormalizacao);
		}

		/// <summary>
		/// Records how formalization is sent, using a TipoEnvioFormalizacao value.
		/// </summary>
		public void AtualizarPropostaTipoEnvioFormalizacao(int pNumeroProposta, TiposConsig.TipoEnvioFormalizacao pTipoEnvioFormalizacao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			Proposta.AtualizarPropostaTipoEnvioFormalizacao(pNumeroProposta, pTipoEnvioFormalizacao);
		}

		public void AtualizarPropostaAverbada(int pNumeroProposta, TiposConsig.SituacaoAverbacao pAverbadoSN)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();
			// The averbação state is passed as a SituacaoAverbacao enum value, not a bool.
			Proposta.AtualizarPropostaAverbada(pNumeroProposta, pAverbadoSN);
		}

		/// <summary>
		/// Adds one transfer or purchase record for the proposal: origin bank and contract,
		/// instalment value, payment slip data (digitable line, QR code, due date, amount),
		/// destination bank account and the raw consultation JSON text.
		/// </summary>
		public void IncluirPropostaDadosTransf(int pNumeroProposta, TiposConsig.TipoProposta pTipoProposta, string pCodigoBanco, string pCodigoDesconto, string pNumeroContrato, string pIDContrato, double pValorPMT, string pLinhaDigitavel, string pQRCode, DateTime pDataVencimentoBoleto, double pValorBoleto, string pCodigoHistorico, int pPrazo, string pTransBanco, string pTransfAgencia, string pTransfConta, string pTransfDVConta, string pJSONConsulta )
		{
			DAL.DispatcherProposta PropostaDadosTransf = new DAL.DispatcherProposta();

			PropostaDadosTransf.IncluirPropostaDadosTransf(
				pNumeroProposta,
				pTipoProposta,
				pCodigoBanco,
				pCodigoDesconto,
				pNumeroContrato,
				pIDContrato,
				pValorPMT,
				pLinhaDigitavel,
				pQRCode,
				pDataVencimentoBoleto,
				pValorBoleto,
				pCodigoHistorico,
				pPrazo,
				pTransBanco,
				pTransfAgencia,
				pTransfConta,
				pTransfDVConta,
                pJSONConsulta);
		}

		/// <summary>
		/// Unlike the insert, this update also takes a release number (pNumeroLiberacao) and
		/// changes only the bank, contract, instalment value and slip due date.
		/// </summary>
		public void AtualizarPropostaDadosTransf(int pNumeroProposta, int pNumeroLiberacao, string pCodigoBanco, string pNumeroContrato, string pIDContrato, double pValorPMT, DateTime pDataVencimentoBoleto)
		{
			DAL.DispatcherProposta PropostaDadosTransf = new DAL.DispatcherProposta();

			PropostaDadosTransf.AtualizarPropostaDadosTransf(
				pNumeroProposta,
				pNumeroLiberacao,
				pCodigoBanco,
				pNumeroContrato,
				pIDContrato,
				pValorPMT,
				pDataVencimentoBoleto);
		}

		/// <summary>
		/// Changes only the destination account fields of a transfer record. The acting user is
		/// identified by login string here, not by numeric user code.
		/// </summary>
		public void AtualizarPropostaTransfDadosBancarios(int pNumeroProposta, int pNumeroLiberacao, string pTransBanco, string pTransfAgencia, string pTransfConta, string pTransfDVConta, string pLoginUsuario)
		{
			DAL.DispatcherProposta PropostaDadosTransf = new DAL.DispatcherProposta();

			PropostaDadosTransf.AtualizarPropostaTransfDadosBancarios(
				pNumeroProposta,
				pNumeroLiberacao,
				pTransBanco,
				pTransfAgencia,
				pTransfConta,
				pTransfDVConta,
				pLoginUsuario);
		}

		/// <summary>
		/// Removes refinance data selected by proposal number together with contract number.
		/// </summary>
		public void ExcluirPropostaDadosRefin(int pNumeroProposta, string pNumeroContrato)
		{
			DAL.DispatcherProposta PropostaDadosRefin = new DAL.DispatcherProposta();

			PropostaDadosRefin.ExcluirPropostaDadosRefin(pNumeroProposta, pNumeroContrato);
		}

		/// <summary>
		/// pCodigoCliente is a string here, while other methods in this class use an int client
		/// code. The instalment collection pParcelas is handed over whole.
		/// </summary>
		public void IncluirPropostaDadosRefin(int pNumeroProposta, string pCodigoCliente, string pCPF, string pMatricula, string pNumeroContrato, double pSaldo, double pValorParcela, int pPrazo, int pQtdParcAbertas, int pQtdParcVencidas, int pQtdParcAVencer, string pIDExterno, string pCodigoBanco, PropostaRefinParcelas pParcelas)
		{
			DAL.DispatcherProposta PropostaDadosRefin = new DAL.DispatcherProposta();

			PropostaDadosRefin.IncluirPropostaDadosRefin(
				pNumeroProposta,
				pCodigoCliente,
				pCPF,
				pMatricula,
				pNumeroContrato,
				pSaldo,
				pValorParcela,
				pPrazo,
				pQtdParcAbertas,
				pQtdParcVencidas,
				pQtdParcAVencer,
				pIDExterno,
				pCodigoBanco,
				pParcelas);
		}

		/// <summary>
		/// Updates only the refinance balance and instalment value of the contract named by
		/// pNumeroContrato.
		/// </summary>
		public void AlterarPropostaDadosRefin(int pNumeroProposta, string pNumeroContrato, double pSaldoRefin, double pValorParcela)
		{
			DAL.DispatcherProposta PropostaDadosRefin = new DAL.DispatcherProposta();

			PropostaDadosRefin.AlterarPropostaDadosRefin(pNumeroProposta, pNumeroContrato, pSaldoRefin, pValorParcela);
		}

		/// <summary>
		/// Replaces beneficiary identity and account data. pChaveExternaConta is forwarded with the
		/// other account fields.
		/// </summary>
		public void AlterarBeneficiarioProposta(int pNumeroProposta, TiposConsig.TipoBeneficiarioProposta pTipoBeneficiario, string pNomeBeneficiario, string pCGCBeneficiario, TiposConsig.TipoConta pTipoConta, string pNrBanco, string pAgencia, string pConta, string pContaDV, string pChaveExternaConta )
		{
			DAL.DispatcherProposta Beneficiario = new DAL.DispatcherProposta();

			Beneficiario.AlterarBeneficiarioProposta(
				pNumeroProposta,
				pTipoBeneficiario, 
				pNomeBeneficiario, 
				pCGCBeneficiario,
				pTipoConta,
				pNrBanco,
				pAgencia,
				pConta,
				pContaDV,
				pChaveExternaConta);
		}

		/// <summary>
		/// Same dispatcher step that IncluirPropostaConsignado uses. Here it runs on a new
		/// dispatcher with no surrounding transaction, so a failure after an earlier, separate call
		/// leaves that earlier call's data in place.
		/// </summary>
		public void IncluirEsteiraProposta(int pNumeroProposta, TiposConsig.TipoSituacaoProposta pTipoSituacaoProposta, int pCodigoMotivo, int pCodigoUsuario, int pNumeroAtividade, TipoAcaoEsteira pAcaoEsteira, ProcessoEsteira pProcessoEsteira)
		{
			DAL.DispatcherProposta Esteira = new DAL.DispatcherProposta();

			Esteira.IncluirEsteiraProposta(pNumeroProposta, pTipoSituacaoProposta, pCodigoMotivo, pCodigoUsuario, pNumeroAtividade, pAcaoEsteira, pProcessoEsteira);
		}

		/// <summary>
		/// Takes a pipeline sequence number (pNumeroSequencial) plus the acting user and forwards
		/// them unchanged.
		/// </summary>
		public void RetornarFluxoEsteira(int pNumeroProposta, int pNumeroSequencial, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Esteira = new DAL.DispatcherProposta();

			Esteira.RetornarFluxoEsteira(pNumeroProposta, pNumeroSequencial, pCodigoUsuario);
		}

		/// <summary>
		/// pObservacaoInterna marks the note as internal; AprovarProposta always passes false.
		/// </summary>
		public void IncluirObservacaoProposta(int pNumeroProposta, string pObservacao, int pCodigoUsuario, bool pObservacaoInterna)
		{
			DAL.DispatcherProposta Observacao = new DAL.DispatcherProposta();

			Observacao.IncluirObservacaoProposta(pNumeroProposta, pObservacao, pCodigoUsuario, pObservacaoInterna);
		}

		/// <summary>
		/// Stores file metadata only (name, type, extension, size, internal flag); no file content
		/// passes through this method.
		/// </summary>
		public void IncluirDocumento(int pNumeroProposta, string pNomeArquivo, TiposConsig.TipoDocumento pTipoDocumento, string pExtensao, int pTamanho, bool pDocumentoInterno, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			Documento.IncluirDocumento(pNumeroProposta, pNomeArquivo, pTipoDocumento, pExtensao, pTamanho, pDocumentoInterno, pCodigoUsuario);
		}

		/// <summary>Exclui um arquivo pelo ID</summary>
		/// <param name="pIDArquivo">ID do arquivo</param>
		/// <param name="pCodigoUsuario">Usuário que está realizando a ação</param>
		public void ExcluirDocumento(int pIDArquivo, int pCodigoUsuario)
		{
			// Addressed by file ID alone, with no proposal number.
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			Documento.ExcluirDocumento(pIDArquivo, pCodigoUsuario);
		}

		/// <summary>Vínculo do cliente na proposta. Usado apenas para facilitar consultas de uma proposta.</summary>
		/// <param name="pNumeroProposta">Número da Proposta</param>
		/// <param name="pCodigoCliente">Código do cliente</param>
		public void VincularClienteNaProposta(int pNumeroProposta, int pCodigoCliente)
		{
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			// Forwards both numbers to the dispatcher with no checks here.
			Documento.VincularClienteNaProposta(pNumeroProposta, pCodigoCliente);
		}

		/// <summary>
		/// Vincula operação de Refin como origem da operação de portabilidade
		/// </summary>
		/// <param name="pNumeroProposta">Número da proposta da operação de portabilidade</param>
		/// <param name="pNumeroPropostaRefinPort">Número da proposta da operação de Refin de portabilidade extinta</param>
		public void VincularRefinPortabilidade(int pNumeroProposta, int pNumeroPropostaRefinPort)
		{
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			// Forwards both proposal numbers unchanged.
			Documento.VincularRefinPortabilidade(pNumeroProposta, pNumeroPropostaRefinPort);
		}

		/// <summary>
		/// Records a block of the given type for a proposal together with CPF, login and activity
		/// number.
		/// </summary>
		public void IncluirBloqueioProposta(int pNumeroProposta, TiposConsig.TipoBloqueioProposta pTipoBloqueioProposta, string pCPF, string pLogin, int pNumeroAtividade)
		{
			DAL.DispatcherProposta Bloqueio = new DAL.DispatcherProposta();

			Bloqueio.IncluirBloqueioProposta(pNumeroProposta, pTipoBloqueioProposta, pCPF, pLogin, pNumeroAtividade);
		}

		/// <summary>
		/// Removes the block matching proposal, login and block type. The single-argument overload
		/// below takes only a login.
		/// </summary>
		public void ExcluirBloqueioProposta(int pNumeroProposta, string pLogin, TiposConsig.TipoBloqueioProposta pTipoBloqueioProposta)
		{
			DAL.DispatcherProposta Bloqueio = new DAL.DispatcherProposta();

			Bloqueio.ExcluirBloqueioProposta(pNumeroProposta, pLogin, pTipoBloqueioProposta);
		}

		/// <summary>
		/// Unlike the overload above, only a login is passed, with no proposal number or block
		/// type.
		/// </summary>
		public void ExcluirBloqueioProposta(string pLoginUsuario)
		{
			DAL.DispatcherProposta Bloqueio = new DAL.DispatcherProposta();

			Bloqueio.ExcluirBloqueioProposta(pLoginUsuario);
		}

		/// <summary>
		/// Returns the blocks of one proposal. The parameterless ConsultarBloqueioLista queries
		/// with no filter argument.
		/// </summary>
		public PropostaBloqueios ConsultarBloqueioProposta(int pNumeroProposta)
		{
			DAL.DispatcherProposta Bloqueio = new DAL.DispatcherProposta();

			return Bloqueio.ConsultarBloqueioProposta(pNumeroProposta);
		}

		/// <summary>
		/// Passes no filter to the dispatcher.
		/// </summary>
		public PropostaBloqueios ConsultarBloqueioLista()
		{
			DAL.DispatcherProposta Bloqueio = new DAL.DispatcherProposta();

			return Bloqueio.ConsultarBloqueioLista();
		}

		/// <summary>
		/// Looks up the beneficiary by proposal number; the overload below uses the external ID
		/// instead.
		/// </summary>
		public PropostaBeneficiario ConsultarBeneficiarioProposta(int pNumeroProposta)
		{
			DAL.DispatcherProposta Beneficiario = new DAL.DispatcherProposta();

			return Beneficiario.ConsultarBeneficiarioProposta(pNumeroProposta);
		}

		/// <summary>
		/// String overload; it searches by the value set through AtualizarPropostaIDExterno.
		/// </summary>
		public PropostaBeneficiario ConsultarBeneficiarioProposta(string pIDExterno)
		{
			DAL.DispatcherProposta Beneficiario = new DAL.DispatcherProposta();

			return Beneficiario.ConsultarBeneficiarioProposta(pIDExterno);
		}

		/// <summary>
		/// Returns the documents collection of the proposal with no type filter.
		/// </summary>
		public PropostaDocumentos ConsultarDocumentosProposta(int pNumeroProposta)
		{
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			return Documento.ConsultarDocumentosProposta(pNumeroProposta);
		}

		/// <summary>
		/// Loads every document of the proposal and then keeps those whose type is among
		/// pTiposDocumentos. Calling with no types yields an empty list, because Contains on an
		/// empty array is always false.
		/// </summary>
		public List<PropostaDocumento> ConsultarDocumentosProposta(int pNumeroProposta, params TipoDocumento[] pTiposDocumentos)
		{
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			return Documento.ConsultarDocumentosProposta(pNumeroProposta).Where(d => pTiposDocumentos.Contains(d.TipoDocumento)).ToList();
		}

		/// <summary>
		/// With a single TipoDocumento argument, the call below binds to the non-params overload
		/// (int, TipoDocumento), so the type filter runs in the dispatcher query. A null result is
		/// passed on as null. Otherwise the first document of that type is returned, or null if
		/// there is none.
		/// </summary>
		public PropostaDocumento ConsultarDocumentoProposta(int pNumeroProposta, TipoDocumento pTipoDocumento)
		{
			PropostaDocumentos propostaDocumentos = ConsultarDocumentosProposta(pNumeroProposta, pTipoDocumento);

			if (propostaDocumentos == null)
				return null;

			return propostaDocumentos.FirstOrDefault(d => d.TipoDocumento == pTipoDocumento);
		}

		/// <summary>
		/// Looks up one document by file ID, with no proposal number.
		/// </summary>
		public PropostaDocumento ConsultarDocumentoProposta(int pIDArquivo)
		{
			DAL.DispatcherProposta propostaDocumentos = new DAL.DispatcherProposta();

			return propostaDocumentos.ConsultarDocumentoProposta(pIDArquivo);
		}

		/// <summary>
		/// Filters by type in the dispatcher query rather than in memory.
		/// </summary>
		public PropostaDocumentos ConsultarDocumentosProposta(int pNumeroProposta, TipoDocumento pTipoDocumento)
		{
			DAL.DispatcherProposta Documento = new DAL.DispatcherProposta();

			return Documento.ConsultarDocumentosProposta(pNumeroProposta, pTipoDocumento);
		}

		/// <summary>
		/// Returns one page of pipeline results, starting at pStartRow with up to pMaxRows rows.
		/// Its count companion, ConsultarEsteiraConsignadoQtdProposta, takes the same filters in
		/// the same order. Pass identical filter values to both so the page and the total describe
		/// the same set.
		/// </summary>
		public PropostasEsteira ConsultarEsteiraConsignadoProposta(string pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, string pTiposProposta, int pNumeroProposta, string pCPF, string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, string pNumeroAtividade, DateTime pDataVencimentoBoleto, DateTime pDataLimiteFormalizacao, string pHistoricoLiberacao, int pNumeroLote, double pValorFinanciado, int pStartRow, int pMaxRows)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarEsteiraConsignadoProposta(
				pLoginUsuario, 
				pDataInicio, 
				pDataFim, 
				pTiposProposta,
				pNumeroProposta,
				pCPF,
				pNomeCliente,
				pCodigoMatriz,
				pCodigoPromotora,
				pCodigoGerente,
				pCodigoOperador,
				pCodigoLoja,
				pCodigoEmpregador,
				pSituacaoProposta,
				pFase,
				pCodigoEsteira,
				pNumeroAtividade,
				pDataVencimentoBoleto,
				pDataLimiteFormalizacao,
				pHistoricoLiberacao,
				pNumeroLote,
				pValorFinanciado,
				pStartRow,
				pMaxRows);
		}

		/// <summary>
		/// Looks up the pipeline data of one proposal by its number.
		/// </summary>
		public PropostaEsteira ConsultarPropostaEsteira(int pNumeroProposta)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarPropostaEsteira(pNumeroProposta);
		}

		/// <summary>
		/// Returns the count for the same filters as the list query, without paging. In this method
		/// pValorFinanciado is an out value filled by the dispatcher, not a filter.
		/// </summary>
		public int ConsultarEsteiraConsignadoQtdProposta(string pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, string pTiposProposta, int pNumeroProposta, string pCPF, string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, string pNumeroAtividade, DateTime pDataVencimentoBoleto, DateTime pDataLimiteFormalizacao, string pHistoricoLiberacao, int pNumeroLote, out double pValorFinanciado)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarEsteiraConsignadoQtdProposta(
				pLoginUsuario,
				pDataInicio,
				pDataFim,
				pTiposProposta,
				pNumeroProposta,
				pCPF,
				pNomeCliente,
				pCodigoMatriz,
				pCodigoPromotora,
				pCodigoGerente,
				pCodigoOperador,
				pCodigoLoja,
				pCodigoEmpregador,
				pSituacaoProposta,
				pFase,
				pCodigoEsteira,
				pNumeroAtividade,
				pDataVencimentoBoleto,
				pDataLimiteFormalizacao,
				pHistoricoLiberacao,
				pNumeroLote,
				out pValorFinanciado);
		}

		/// <summary>
		/// Paged club-benefits pipeline list filtered by pCodClubeBeneficios; it has no
		/// proposal-type, slip or lot filters. Counted by
		/// ConsultarEsteiraClubeBeneficiosQtdProposta.
		/// </summary>
		public PropostasEsteira ConsultarEsteiraClubeBeneficiosProposta(string pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, int pNumeroProposta, string pCPF, string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, string pNumeroAtividade, int pCodClubeBeneficios, int pStartRow, int pMaxRows)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarEsteiraClubeBeneficiosProposta(
				pLoginUsuario,
				pDataInicio,
				pDataFim,
				pNumeroProposta,
				pCPF,
				pNomeCliente,
				pCodigoMatriz,
				pCodigoPromotora,
				pCodigoGerente,
				pCodigoOperador,
				pCodigoLoja,
				pCodigoEmpregador,
				pSituacaoProposta,
				pFase,
				pCodigoEsteira,
				pNumeroAtividade,
				pCodClubeBeneficios,
				pStartRow,
				pMaxRows);
		}

		/// <summary>
		/// Count companion of the club-benefits list; it takes the same filters without pStartRow
		/// and pMaxRows.
		/// </summary>
		public int ConsultarEsteiraClubeBeneficiosQtdProposta(string pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, int pNumeroProposta, string pCPF, string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, string pNumeroAtividade, int pCodClubeBeneficios)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarEsteiraClubeBeneficiosQtdProposta(
				pLoginUsuario,
				pDataInicio,
				pDataFim,
				pNumeroProposta,
				pCPF,
				pNomeCliente,
				pCodigoMatriz,
				pCodigoPromotora,
				pCodigoGerente,
				pCodigoOperador,
				pCodigoLoja,
				pCodigoEmpregador,
				pSituacaoProposta,
				pFase,
				pCodigoEsteira,
				pNumeroAtividade,
				pCodClubeBeneficios);
		}

		/// <summary>
		/// Paged FGTS pipeline list. It takes a formalization deadline, a lot number and pNomeUsu
		/// in place of the consigned filters for slip, release history and financed amount.
		/// </summary>
		public PropostasEsteira ConsultarEsteiraFGTSProposta(string pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, string pTiposProposta, int pNumeroProposta, string pCPF, string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, string pNumeroAtividade, DateTime pDataLimiteFormalizacao,
			int pNumeroLote, string pNomeUsu, int pStartRow, int pMaxRows)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarEsteiraFGTSProposta(
				pLoginUsuario,
				pDataInicio,
				pDataFim,
				pTiposProposta,
				pNumeroProposta,
				pCPF,
				pNomeCliente,
				pCodigoMatriz,
				pCodigoPromotora,
				pCodigoGerente,
				pCodigoOperador,
				pCodigoLoja,
				pCodigoEmpregador,
				pSituacaoProposta,
				pFase,
				pCodigoEsteira,
				pNumeroAtividade,
				pDataLimiteFormalizacao,
				pNumeroLote,
				pNomeUsu,
				pStartRow,
				pMaxRows);
		}

		/// <summary>
		/// Count companion of the FGTS list; it takes the same filters without paging.
		/// </summary>
		public int ConsultarEsteiraFGTSQtdProposta(string pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, string pTiposProposta, int pNumeroProposta, string pCPF, string pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, int pCodigoEmpregador, string pSituacaoProposta, string pFase, int pCodigoEsteira, string pNumeroAtividade, DateTime pDataLimiteFormalizacao,
			int pNumeroLote, string pNomeUsu)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarEsteiraFGTSQtdProposta(
				pLoginUsuario,
				pDataInicio,
				pDataFim,
				pTiposProposta,
				pNumeroProposta,
				pCPF,
				pNomeCliente,
				pCodigoMatriz,
				pCodigoPromotora,
				pCodigoGerente,
				pCodigoOperador,
				pCodigoLoja,
				pCodigoEmpregador,
				pSituacaoProposta,
				pFase,
				pCodigoEsteira,
				pNumeroAtividade,
				pDataLimiteFormalizacao,
				pNumeroLote,
				pNomeUsu);
		}

		public PropostasSituacao ConsultarSituacaoProposta(int pNumeroProposta)
		{
			// Shortcut that passes pUltimaPosicao = false to the overload below.
			return ConsultarSituacaoProposta(pNumeroProposta, false);
		}

		public PropostasSituacao ConsultarSituacaoProposta(int pNumeroProposta, bool pUltimaPosicao)
		{
			DAL.DispatcherProposta Situacao = new DAL.DispatcherProposta();

			// pUltimaPosicao is forwarded so the dispatcher can choose what situation data to
			// return.
			return Situacao.ConsultarSituacaoProposta(pNumeroProposta, pUltimaPosicao);
		}

		/// <summary>
		/// The user code is forwarded together with the proposal number.
		/// </summary>
		public PropostasObservacao ConsultarObservacaoProposta(int pNumeroProposta, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Observacao = new DAL.DispatcherProposta();

			return Observacao.ConsultarObservacaoProposta(pNumeroProposta, pCodigoUsuario);
		}

		public Proposta ConsultarProposta(int pNumeroProposta)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			// Looks up a single proposal by its number.
			return Proposta.ConsultarProposta(pNumeroProposta);
		}

        /// <summary>
        /// Returns a Propostas collection, not a single Proposta, for a formalization ID.
        /// </summary>
        public Propostas ConsultarPropostaIDFormalizacao(string pIDFormalizacao)
        {
            DAL.DispatcherProposta PropostaDados = new DAL.DispatcherProposta();

            return PropostaDados.ConsultarPropostaIDFormalizacao(pIDFormalizacao);
        }

		/// <summary>
		/// Looks up a single proposal by the external ID.
		/// </summary>
		public Proposta ConsultarPropostaIDExterno(string pIDExterno)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarPropostaIDExterno(pIDExterno);
		}

		/// <summary>
		/// Searches by the operation number stored through AtualizarPropostaNROper.
		/// </summary>
		public Proposta ConsultarPropostaNrOper(string pNumeroOperacao)
		{
			DAL.DispatcherProposta PropostaDados = new DAL.DispatcherProposta();

			return PropostaDados.ConsultarPropostaNrOper(pNumeroOperacao);
		}

		/// <summary>
		/// Searches by the CCB ID stored through AtualizarPropostaIDCCB.
		/// </summary>
		public Proposta ConsultarPropostaIDCCB(string pIDCCB)
		{
			DAL.DispatcherProposta PropostaDados = new DAL.DispatcherProposta();

			return PropostaDados.ConsultarPropostaIDCCB(pIDCCB);
		}

		/// <summary>
		/// The history query is narrowed by a TipoMovimentoHistoricoProposta value.
		/// </summary>
		public Propostas ConsultarHistoricoProposta(int pNumeroProposta, TiposConsig.TipoMovimentoHistoricoProposta pTipoMovimentoHistorico)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarHistoricoProposta(pNumeroProposta, pTipoMovimentoHistorico);
		}

		/// <summary>
		/// Takes the refinance proposal number (the one passed as pNumeroPropostaRefinPort to
		/// VincularRefinPortabilidade) and returns the proposals linked to it.
		/// </summary>
		public Propostas ConsultarPropostaPortabilidade(int pNumeroPropostaRefinPort)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarPropostaPortabilidade(pNumeroPropostaRefinPort);
		}

		/// <summary>
		/// ConsultaProposta_AutenticacaoFormalizacao calls this with employer 0 and an empty
		/// benefit number, together with a CPF and the Integrado situation.
		/// </summary>
		public Propostas ConsultarPropostaEsteira(int pCodigoEmpregador, string pCPF, string pNumeroBeneficio, TiposConsig.TipoSituacaoProposta pSituacaoProposta)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarPropostaEsteira(pCodigoEmpregador, pCPF, pNumeroBeneficio, pSituacaoProposta);
		}

		/// <summary>Consulta das propostas da atividade</summary>
		/// <param name="pNumeroAtividade">Número da Atividade</param>
		public Propostas ConsultarPropostasNaAtividade(int pNumeroAtividade)
		{
			// Forwards the activity number to the dispatcher unchanged.
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarPropostasNaAtividade(pNumeroAtividade);
		}

		/// <summary>
		/// Searches by the lot number set at insert or through AtualizarPropostaNRLOTE.
		/// </summary>
		public Propostas ConsultarPropostasNRLote(int pNumeroLote)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarPropostasNRLote(pNumeroLote);
		}

		/// <summary>Consulta da proposta pelo usuário</summary>
		/// <param name="pNumeroProposta">Número da Proposta</param>
		/// <param name="pLoginUsuario">Código do usuario padrão</param>
		/// <returns>Lista dos dados da proposta</returns>
		public Proposta ConsultarProposta_Usuario(int pNumeroProposta, string pLoginUsuario)
		{
			// Both the proposal number and the login reach the dispatcher, which shapes the
			// result.
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			return Proposta.ConsultarProposta_Usuario(pNumeroProposta, pLoginUsuario);
		}

		public PropostaParcelas ConsultarParcelas(int pNumeroProposta)
		{
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			// Reads the regular instalments of the proposal; FGTS instalments are read by
			// ConsultarFGTSParcelas.
			return PropostaParc.ConsultarParcelas(pNumeroProposta);
		}

		///<summary>Consulta das parcelas FGTS da proposta</summary>
		///<param name="pNumeroProposta">Número da Proposta</param>
		///<returns>Parcelas FGTS</returns>
		public PropostaParcelas ConsultarFGTSParcelas(int pNumeroProposta)
		{
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			// FGTS instalments are stored through IncluirPropostaFGTSParcelas, separately from
			// regular ones.
			return PropostaParc.ConsultarFGTSParcelas(pNumeroProposta);
		}

		/// <summary>
		/// This method and ExcluirPropostaParcelas call the same dispatcher method with the same
		/// arguments, so they behave the same.
		/// </summary>
		public void ExcluirPropostaParcela(int pNumeroProposta, int pNumeroParcela)
		{
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			PropostaParc.ExcluirPropostaParcela(pNumeroProposta, pNumeroParcela);
		}

		public void IncluirPropostaParcelas(int pNumeroProposta, int pNumeroParcela, double pValorPrincipal, double pValorJuros, double pValorIOC, DateTime pDataValidade, DateTime pDataVencimento, DateTime pData1Juros, DateTime pData2Juros)
		{
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			// Despite the plural name, this adds one instalment per call, with principal,
			// interest, IOC and its dates.
			PropostaParc.IncluirPropostaParcela(pNumeroProposta, pNumeroParcela, pValorPrincipal, pValorJuros, pValorIOC, pDataValidade, pDataVencimento, pData1Juros, pData2Juros);
		}

		/// <summary>Inclui parcela FGTS</summary>
		/// <param name="pNumeroProposta">Número da proposta</param>
		/// <param name="pNumeroParcela">Número da parcela</param>
		/// <param name="pDataVencimento">Data de vencimento</param>
		/// <param name="pValorParcela">Valor da parcela</param>
		public void IncluirPropostaFGTSParcelas(int pNumeroProposta, int pNumeroParcela, DateTime pDataVencimento, double pValorParcela)
		{
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			// Adds one FGTS instalment with only a due date and an amount.
			PropostaParc.IncluirPropostaFGTSParcela(pNumeroProposta, pNumeroParcela, pDataVencimento, pValorParcela);
		}

		public void ExcluirPropostaParcelas(int pNumeroProposta, int pNumeroParcela)
		{
			// Same dispatcher call as ExcluirPropostaParcela.
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			PropostaParc.ExcluirPropostaParcela(pNumeroProposta, pNumeroParcela);
		}

		/// <summary>Atualização do campo NrTit da tabela PropParc</summary>
		/// <param name="pNumeroProposta">Número da proposta</param>
		/// <param name="pParcelas">Parcelas com o número de título enviado pelo BackOffice</param>
		public void AtualizarPropostaParcelasNrTit(int pNumeroProposta, PropostaParcelas pParcelas)
		{
			DAL.DispatcherProposta PropostaParc = new DAL.DispatcherProposta();

			// The whole collection is handed to the dispatcher in one call.
			PropostaParc.AtualizarPropostaParcelasNrTit(pNumeroProposta, pParcelas);
		}

		public void IntegrarPropostaNoBackOffice(int pNumeroProposta, int pCodigoUsuario)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			// The proposal number and user code are forwarded; nothing else happens at this layer.
			Proposta.IntegrarPropostaNoBackOffice(pNumeroProposta, pCodigoUsuario);
		}

		public void AtualizarPropostaNROper(int pNumeroProposta, string pNumeroOperacao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			// See AtualizarPropostaOperacaoConsignada, which takes the same arguments but calls a
			// different dispatcher method.
			Proposta.AtualizarPropostaNROper(pNumeroProposta, pNumeroOperacao);
		}

		/// <summary>Atualiza a proposta com a data do desembolso vinda do backoffice</summary>
		/// <param name="pNumeroProposta">Número da Proposta</param>
		/// <param name="pDataDesembolso">Data do desembolso</param>
		public void AtualizarPropostaDtDesembolso(int pNumeroProposta, DateTime pDataDesembolso)
		{
			// Shortcut that passes pPropostaPaga = false.
			AtualizarPropostaDtDesembolso(pNumeroProposta, pDataDesembolso, false);
		}

		/// <summary>Atualiza a proposta com a data do desembolso vinda do backoffice</summary>
		/// <param name="pNumeroProposta">Número da Proposta</param>
		/// <param name="pDataDesembolso">Data do desembolso</param>
		/// <param name="pPropostaPaga">Operação já paga</param>
		public void AtualizarPropostaDtDesembolso(int pNumeroProposta, DateTime pDataDesembolso, bool pPropostaPaga)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			// pPropostaPaga is forwarded together with the disbursement date.
			Proposta.AtualizarPropostaDtDesembolso(pNumeroProposta, pDataDesembolso, pPropostaPaga);
		}

		public void AtualizarPropostaDtLimiteFormalizacao(int pNumeroProposta, DateTime pDataLimiteFormalizacao)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			// Sets the formalization deadline, which the consigned and FGTS pipeline queries
			// accept as a filter.
			Proposta.AtualizarPropostaDtLimiteFormalizacao(pNumeroProposta, pDataLimiteFormalizacao);
		}

		public void AtualizarPropostaTCeSeguro(int pNumeroProposta, double pValorTC, double pValorSeguro)
		{
			DAL.DispatcherProposta Proposta = new DAL.DispatcherProposta();

			// Both amounts are written in one call; pass the current value of the one that is not
			// changing.
			Proposta.AtualizarPropostaTCeSeguro(pNumeroProposta, pValorTC, pValorSeguro);
		}

		public void AtualizarPropostaTransferIntencionarCompra(int pNumeroProposta, bool pIntencionarCompra)
		{
			// The dispatcher is created inline with no local variable; it behaves the same as the
			// other pass-through methods.
			new DAL.DispatcherProposta().AtualizarPropostaTransferIntencionarCompra(pNumeroProposta, pIntencionarCompra);
		}

		public bool ConsultaPropostaIntegrada(int pNumeroProposta)
		{
			// Returns the dispatcher's answer directly.
			return new DAL.DispatcherProposta().ConsultaPropostaIntegrada(pNumeroProposta);
		}
	}
}
