/*
 * Holds the database calls for the Maxima proposal, token, document checklist, bank account, CPF
 * rate and CSV export records, each one building a positional object array and handing it with a
 * constant name to AcessoTabelasJD. Lookups expecting one record read only the first row and
 * return null when the first table is empty. Single bank lookups and the paged bank list share
 * PreencherDataSetMaximaBanco. The paged list and its row count use one name and differ by an N/S
 * flag, the count being read back from the array's last slot.
 */
using System;
using System.Data;

using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;

namespace TELVOVIO.BPOConsig.DAL
{
	
	/// <summary>
	/// Objeto responsável pelo acesso ao banco de dados TELVOVIO.
	/// Guarda as SP's e os parâmetros para tornar os DML's independentes do banco de dados.
	/// </summary>
	internal class DispatcherBancoMaxima : DispatcherBaseJD
	{
		// Inclusões
		private const string PROC_MAXIMA_PROPOSTA_INCLUIR				= "JD_SP_MAXIMA_PROPOSTA_INCLUIR";

		// Consultas
		private const string PROC_MAXIMA_PROPOSTA_CONSULTAR				= "JD_SP_MAXIMA_PROPOSTA_CONSULTAR";
		private const string PROC_MAXIMA_GED_CONSULTAR					= "JD_SP_MAXIMA_GED_CONSULTAR";		

		// Export
		private const string PROC_MAXIMA_BANCOS_DATASET_CSV				= "JD_SP_MAXIMA_BANCOS_DATASET_CSV_V1";

		private const string PROC_MAXIMA_BANCOS_CONSULTAR				= "JD_SP_MAXIMA_BANCOS_CONSULTAR_V4";
		private const string PROC_MAXIMA_BANCOS_CONSULTAR_CNPJ			= "JD_SP_MAXIMA_BANCOS_CONSULTAR_CNPJ_V1";
		private const string PROC_MAXIMA_BANCOS_INCLUIR					= "JD_SP_MAXIMA_BANCOS_INCLUIR_V3";
		private const string PROC_MAXIMA_BANCOS_ALTERAR					= "JD_SP_MAXIMA_BANCOS_ALTERAR_V3";
		private const string PROC_MAXIMA_BANCOS_ATUALIZAR_IDEXT			= "JD_SP_MAXIMA_BANCOS_ATUALIZAR_IDEXT_V1";
		
		private const string PROC_MAXIMA_TOKEN_INCLUIR					= "JD_SP_MAXIMA_TOKEN_INCLUIR";
		private const string PROC_MAXIMA_TOKEN_CONSULTAR				= "JD_SP_MAXIMA_TOKEN_CONSULTAR";

		private const string PROC_MAXIMA_CPF_REFIN_CONSULTAR			= "JD_SP_MAXIMA_CPF_REFIN_CONSULTAR";

		/// <summary>
		/// Shared by ConsultarBancos_ListaPaginada and ConsultarBancos_QtdListaPaginada, which pass
		/// "N" and "S" as the third value and read the result in different ways.
		/// </summary>
		private const string PROC_MAXIMA_BANCOS_LISTA_PAGINADA			= "JD_SP_MAXIMA_BANCOS_LISTA_PAG_V3";
		
		public void IncluirToken(string pToken, DateTime pDataValidade)
		{
			// Token and expiry are stored as the caller passes them; ConsultarToken reads them
			// back from MTTOKEN and MTDTVAL.
			object[] lstParams = { pToken, pDataValidade };
			AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_TOKEN_INCLUIR, ref lstParams);
		}

		public MaximaToken ConsultarToken()
		{
			// The lookup takes no parameters and reads only the first row, so if several tokens
			// are stored the returned row order decides which one comes back.
			object[] lstParams = { };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_TOKEN_CONSULTAR, ref lstParams);

			MaximaToken oMaximaToken = null;

			// Null when no token row exists, which is the case a caller must handle before its
			// first IncluirToken.
			if (dsRetorno != null && dsRetorno.Tables[0].Rows.Count > 0)
			{
				oMaximaToken = new MaximaToken();
				oMaximaToken.IDToken = Convert.ToString(dsRetorno.Tables[0].Rows[0]["MTTOKEN"]);
				oMaximaToken.DataDeValidade = Convert.ToDateTime(dsRetorno.Tables[0].Rows[0]["MTDTVAL"]);
			}

			return oMaximaToken;
		}

		/// <summary>
		/// Método utilizado para incluir no banco os números da proposta e contratos cadastrados no Banco Máxima
		/// </summary>
		/// <param name="pNumeroProposta">Número interno da proposta no BPO Consig</param>
		/// <param name="pNumeroPropostaMaxima">String com o número da proposta criada no serviço do Banco Máxima</param>
		/// <param name="pNumeroContratoMaxima">String com o número do contrato criado no serviço do Banco Máxima</param>
		/// <param name="pLoginUsuario">Login do usuário que está realizando a operação</param>
		/// <param name="pSituacaoProposta">Situação da proposta: Digitada, Analise.</param>
		public void IncluirPropostaBancoMaxima(int pNumeroProposta, string pNumeroPropostaMaxima, string pNumeroContratoMaxima, string pLoginUsuario, TiposConsig.TipoSituacaoProposta pSituacaoProposta)
		{
			// The situation enum is converted before sending, and DateTime.Now supplies the
			// registration time from the local clock of the calling machine.
			object[] lstParams = { pNumeroProposta, pNumeroPropostaMaxima, pNumeroContratoMaxima, pLoginUsuario, ConverterTipoSituacaoProposta(pSituacaoProposta), DateTime.Now };
			AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_PROPOSTA_INCLUIR, ref lstParams);
		}

		/// <summary>
		/// Método utilizado para obter lista de documentos para o GED dependendo do tipo de proposta
		/// </summary>
		/// <param name="pTipoProposta">Tipo de proposta</param>
		/// <returns>Coleção contendo os documentos</returns>
		public MaximaGEDLista ConsultarCheckListGEDMaxima(TipoProposta pTipoProposta)
		{
			object[] lstParams = { ConverterTipoProposta(pTipoProposta) };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_GED_CONSULTAR, ref lstParams);

			MaximaGEDLista oColecao = null;

			// Null, not an empty list, when nothing is returned for the type; otherwise one
			// MaximaGED per row, with proposal and document types turned back into enums from
			// their integer columns.
			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				oColecao = new MaximaGEDLista();
				foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
				{
					oColecao.Add(new MaximaGED()
						         {
							         	TipoProposta = ConverterTipoProposta(Convert.ToInt32(drLinha["MGTPPROP"])),							        
							         	TipoDocumento = ConverterTipoDocumento(Convert.ToInt32(drLinha["MGTIPODOC"])),
							         	SequencialBanco = Convert.ToInt32(drLinha["MGSEQBANCO"])
							         });
				}
			}
			return oColecao;
		}
		
		public MaximaProposta ConsultarPropostaBancoMaxima(int pNumeroProposta)
		{
			object[] lstParams = { pNumeroProposta };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_PROPOSTA_CONSULTAR, ref lstParams);

			MaximaProposta oMaximaProposta = null;

			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				// Obter campos de retorno com os mesmos nomes do objeto
				oMaximaProposta = new MaximaProposta();
				// Only the first row is read; SituacaoProposta is converted from a string column,
				// while TipoProposta comes from an integer column with a PR prefix instead of the
				// MR prefix the other columns use.
				oMaximaProposta.NumeroProposta = Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["MRNRPROP"]);
				oMaximaProposta.NumeroPropostaMaxima = Convert.ToString(dsRetorno.Tables[0].Rows[0]["MRNRPROPMAX"]);
				oMaximaProposta.NumeroContratoMaxima = Convert.ToString(dsRetorno.Tables[0].Rows[0]["MRNROPERMAX"]);
				oMaximaProposta.DataCadastro = Convert.ToDateTime(dsRetorno.Tables[0].Rows[0]["MRDTCAD"]);
				oMaximaProposta.LoginCadastro = Convert.ToString(dsRetorno.Tables[0].Rows[0]["MRUSUCAD"]);
				oMaximaProposta.SituacaoProposta = ConverterTipoSituacaoProposta(Convert.ToString(dsRetorno.Tables[0].Rows[0]["MRSITPROP"]));
				oMaximaProposta.TipoProposta = ConverterTipoProposta(Convert.ToInt32(dsRetorno.Tables[0].Rows[0]["PRTPPROP"]));
			}
			return oMaximaProposta;
		}
		
		public MaximaBanco ConsultaDadosBanco(string pNumeroBanco)
		{
			object[] lstParams = { pNumeroBanco };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_BANCOS_CONSULTAR, ref lstParams);
			MaximaBanco oMaximaBanco = null;

			// Obter campos de retorno com os mesmos nomes do objeto
			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				// If the number matches several rows, only the first is mapped.
				oMaximaBanco = PreencherDataSetMaximaBanco(dsRetorno.Tables[0].Rows[0]);
			}
			return oMaximaBanco;
		}

		public MaximaBanco ConsultaDadosBancoCnpj(string pCnpj)
		{
			object[] lstParams = { pCnpj };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_BANCOS_CONSULTAR_CNPJ, ref lstParams);
			MaximaBanco oMaximaBanco = null;

			// Obter campos de retorno com os mesmos nomes do objeto
			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				// Same first-row rule and shared mapping as ConsultaDadosBanco, but keyed by the
				// CNPJ string exactly as passed.
				oMaximaBanco = PreencherDataSetMaximaBanco(dsRetorno.Tables[0].Rows[0]);
			}
			return oMaximaBanco;
		}

		public void IncluirBanco(string pNumeroBanco, string pNomeBanco, string pCNPJ, TipoConta pTipoConta, string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital, string pPermitePagamentoOperacao)
		{
			// IncluirBanco and AlterarBanco send the same fifteen values in the same order and
			// differ only in the name used, so a new column must go into both arrays at the same
			// position; only the account type is converted, the flags go as raw strings.
			object[] lstParams = { pNumeroBanco, pNomeBanco, pCNPJ, ConverterTipoConta(pTipoConta), pBanco, pAgencia, pAgenciaDV, pConta, pContaDV, pCodigoOperacao, pAtivo, pPermiteTransfer, pPermitePortabilidade, pBancoDigital, pPermitePagamentoOperacao };
			AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_BANCOS_INCLUIR, ref lstParams);
		}

		public void AlterarBanco(string pNumeroBanco, string pNomeBanco, string pCNPJ, TipoConta pTipoConta, string pBanco, string pAgencia, string pAgenciaDV, string pConta, string pContaDV, string pCodigoOperacao, string pAtivo, string pPermiteTransfer, string pPermitePortabilidade, string pBancoDigital, string pPermitePagamentoOperacao)
		{
			// pBancoDigital goes out as a string, but reads return BancoDigital as a bool that is
			// true only for "S", so callers must send exactly "S" for it to read back true.
			object[] lstParams = { pNumeroBanco, pNomeBanco, pCNPJ, ConverterTipoConta(pTipoConta), pBanco, pAgencia, pAgenciaDV, pConta, pContaDV, pCodigoOperacao, pAtivo, pPermiteTransfer, pPermitePortabilidade, pBancoDigital, pPermitePagamentoOperacao };
			AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_BANCOS_ALTERAR, ref lstParams);
		}

		public void AlterarIDExternoBanco(string pNumeroBanco, string pIDExterno)
		{
			// Changes only the value read back later as MBIDEXT, for the bank with this number.
			object[] lstParams = { pNumeroBanco, pIDExterno };
			AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_BANCOS_ATUALIZAR_IDEXT, ref lstParams);
		}
		
		public MaximaCPFRefin ConsultarCPFRefin(string pCPF)
		{
			object[] lstParams = { pCPF };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_CPF_REFIN_CONSULTAR, ref lstParams);
			
			MaximaCPFRefin oMaximaCPFRefin = null;

			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				DataRow drValores = dsRetorno.Tables[0].Rows[0]; 
				oMaximaCPFRefin = new MaximaCPFRefin()
				                  {
				                  	CPF = Convert.ToString(drValores["MRCPF"]),
				                  	TaxaRefin = Convert.ToDouble(drValores["MRTAXA"])
				                  };
			}
			
			return oMaximaCPFRefin;
		}
		
		public MaximaBancos ConsultarBancos_ListaPaginada(int pNumeroBanco, string pNomeBanco, int pStartRow, int pMaxRows)
		{
			// Created before the call, so this method returns an empty collection rather than null
			// when nothing matches; it also checks Tables.Count before indexing the first table.
			MaximaBancos oMaximaBancos = new MaximaBancos();
			
			// "N" asks for rows; pStartRow and pMaxRows are forwarded unchanged, and the trailing
			// 0 fills the slot the count variant reads back.
			Object[] lstParams = { pNumeroBanco, pNomeBanco, "N", pStartRow, pMaxRows, 0 };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_BANCOS_LISTA_PAGINADA, ref lstParams);

			// Obter campos de retorno com os mesmos nomes do objeto
			if (dsRetorno.Tables.Count > 0 && dsRetorno.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
				{
					oMaximaBancos.Add(PreencherDataSetMaximaBanco(drLinha));
				}
			}
			return oMaximaBancos;
		}

		public int ConsultarBancos_QtdListaPaginada(int pNumeroBanco, string pNomeBanco)
		{
			// "S" with zero paging values; no DataSet is read here, only the array afterwards.
			Object[] lstParams = { pNumeroBanco, pNomeBanco, "S", 0, 0, 0 };
			AcessoTabelasJD.ExecutarRequisicao(PROC_MAXIMA_BANCOS_LISTA_PAGINADA, ref lstParams);
			// The array goes by ref and its last slot, index 5 of six, is read after the call, so
			// this depends on the call writing output values back into the array; if 42 is written
			// there this returns 42, and an untouched slot returns the initial 0.
			return Convert.ToInt32(lstParams[lstParams.Length-1]);
		}

		private MaximaBanco PreencherDataSetMaximaBanco(DataRow dr)
		{
			// BancoDigital is true only for the exact string "S"; "s", "N" or a NULL, which
			// Convert.ToString makes an empty string, all give false, while the other flags stay
			// raw strings. CodigoBanco comes from MBNRBCO and NumeroBanco from MBBANCO, so
			// property names do not match columns one to one.
			return new MaximaBanco
					{
						IDExterno = Convert.ToString(dr["MBIDEXT"]),
						CodigoBanco = Convert.ToString(dr["MBNRBCO"]),
						NomeBanco = Convert.ToString(dr["MBNOMEBCO"]),
						CNPJ = Convert.ToString(dr["MBCNPJ"]),
						TipoConta = ConverterTipoConta(Convert.ToInt32(dr["MBTPCONTA"])),
						NumeroBanco = Convert.ToString(dr["MBBANCO"]),
						Agencia = Convert.ToString(dr["MBAGENCIA"]),
						AgenciaDV = Convert.ToString(dr["MBAGENCIADV"]),
						Conta = Convert.ToString(dr["MBCONTA"]),
						ContaDV = Convert.ToString(dr["MBCONTADV"]),
						CodigoOperacao = Convert.ToString(dr["MBCODOPE"]),
						Ativo = Convert.ToString(dr["MBATIVO"]),
						PermiteTransfer = Convert.ToString(dr["MBTRANSFER"]),
						PermitePortabilidade = Convert.ToString(dr["MBPORTAB"]),
						BancoDigital = Convert.ToString(dr["MBDIGITAL"]) == "S",
						PermitePagamentoOperacao = Convert.ToString(dr["MBPAGOPERACAO"])
					};
		}

		public DataSet GetDataSetToCSV(string pLoginUsuario)
		{
			// Returns the DataSet unmapped, so the caller reads its columns by name and works with
			// the raw tables.
			object[] lstParams = { pLoginUsuario };
			return AcessoTabelasJD.ObterRegistros(PROC_MAXIMA_BANCOS_DATASET_CSV, ref lstParams);
		}
		
	} // DispatcherBancoMaxima
} // NameSpace BPOConsig.DAL
