/*
 * Reads and writes a proposal's situation records by handing positional parameter arrays, named by
 * the constants below, to AcessoTabelasJD. The single write appends the calling machine's current
 * time as its last value. All three reads send their rows through PreencherDataSetPropostaBPO, so
 * one column mapping serves the current-situation lookup and both list lookups.
 */
using System;
using System.Data;

using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;

namespace TELVOVIO.BPOConsig.DAL
{
	internal class DispatcherBPO : DispatcherBaseJD
	{
		private const string PROC_BPO_INCLUIR = "JD_SP_PROPOSTA_BPO_INCLUIR";
		private const string PROC_BPO_CONSULTAR_SITUACAO = "JD_SP_PROPOSTA_BPO_CONSULTAR_SITUACAO";
		private const string PROC_BPO_CONSULTAR_HISTORICO = "JD_SP_PROPOSTA_BPO_CONSULTAR_HISTORICO";
		private const string PROC_BPO_CONSULTAR_CODEMPREST = "JD_SP_PROPOSTA_BPO_CONSULTAR_CODEMPREST";



		public void IncluirSituacaoPropostaBPO(int pNumeroProposta, string pLogin, BPOSituacaoAverbacao pSituacaoAverbacao, double pValorAverbado, string pMensagem, string pCodigoEmprestimo, string pADE)
		{
			// The procedure sees these values only by position, so this order must match its
			// parameters; the enum is converted before sending, and DateTime.Now stamps the record
			// with the local clock of the machine running this code.
			object[] lstParams = {   pNumeroProposta, 
									 pLogin, 
									 ConverterBPOSituacaoAverbacao(pSituacaoAverbacao), 
									 pValorAverbado, 
									 pMensagem, 
									 pCodigoEmprestimo, 
									 pADE,
									 DateTime.Now };

			AcessoTabelasJD.ExecutarRequisicao(PROC_BPO_INCLUIR, ref lstParams);
		}
		
		public PropostaBPO ConsultarSituacaoPropostaBPO(int pNumeroProposta)
		{
			object[] lstParams = { pNumeroProposta };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_BPO_CONSULTAR_SITUACAO, ref lstParams);

			// Starts as a default-constructed object, so a null DataSet or an empty first table
			// gives the caller an empty PropostaBPO, not null; only the first row is ever read.
			PropostaBPO oProposta = new PropostaBPO();
			
			if (dsRetorno != null && dsRetorno.Tables[0].Rows.Count > 0)
			{
				oProposta = PreencherDataSetPropostaBPO(dsRetorno.Tables[0].Rows[0]);
			}
			return oProposta;
		}

		public PropostasBPO ConsultarHistoricoPropostaBPO(int pNumeroProposta)
		{
			object[] lstParams = { pNumeroProposta };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_BPO_CONSULTAR_HISTORICO, ref lstParams);

			// Adds one entry per row in the order returned, so no rows yields an empty collection
			// rather than null.
			PropostasBPO oPropostasBPO = new PropostasBPO();
			for (int i = 0; i < dsRetorno.Tables[0].Rows.Count; i++)
			{
				oPropostasBPO.Add(PreencherDataSetPropostaBPO(dsRetorno.Tables[0].Rows[i]));
			}
			return oPropostasBPO;
		}

		public PropostasBPO ConsultarPropostaBPO(string pCodigoEmprestimo)
		{
			object[] lstParams = { pCodigoEmprestimo };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_BPO_CONSULTAR_CODEMPREST, ref lstParams);

			PropostasBPO oPropostasBPO = new PropostasBPO();
			for (int i = 0; i < dsRetorno.Tables[0].Rows.Count; i++)
			{
				oPropostasBPO.Add(PreencherDataSetPropostaBPO(dsRetorno.Tables[0].Rows[i]));
			}
			return oPropostasBPO;
		}

		private PropostaBPO PreencherDataSetPropostaBPO(DataRow dr)
		{
            // Convert.ToString turns a database NULL into an empty string, but the Int32, Double
            // and DateTime conversions throw on one, so those columns must be filled in every row.
            return new PropostaBPO
            {
                NumeroProposta = Convert.ToInt32(dr["PBNRPROP"]),
                Sequencial = Convert.ToInt32(dr["PBNRSEQ"]),
                Login = Convert.ToString(dr["PBLOGIN"]),
                SituacaoAverbacao = ConverterBPOSituacaoAverbacao(Convert.ToInt32(dr["PBSITAVB"])),
                ValorAverbado = Convert.ToDouble(dr["PBVLRAVB"]),
                Mensagem = Convert.ToString(dr["PBMENSAGEM"]),
                ADE = Convert.ToString(dr["PBADE"]),
                CodigoEmprestimo = Convert.ToString(dr["PBCODEMPREST"]),
                DataHoraSolicitacao = Convert.ToDateTime(dr["PBDTCAD"])
            };
		}
	}
}
