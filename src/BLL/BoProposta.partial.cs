/*
 * Adds two workflow operations to BoProposta, built on its pass-through methods: approval driven
 * by the pipeline rules in BoEsteira, and lookup of an integrated proposal by CPF that uses
 * standard formalization authentication.
 */
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.BPOBack.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Modulos.BLL;
using TELVOVIO.Util;
using System;
using System.Linq;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.BLL
{
	public partial class BoProposta
	{
		public void AprovarProposta(int pNumeroProposta, Usuario pUsuario, string pObservacao)
		{
			try
			{
				// The rule check runs first, so if it throws, no observation or pipeline entry is
				// written. Its result supplies the approval situation and activity used below.
				AtividadeEsteira sAtividadeEsteira = new BoEsteira().CriticarAcionamentoProposta(pNumeroProposta, TipoAcaoEsteira.Aprovar, pUsuario, 0);
				
				if (!string.IsNullOrWhiteSpace(pObservacao))
				{
					IncluirObservacaoProposta(pNumeroProposta
						, pObservacao, pUsuario.CodigoUsuario, false);
				}

				IncluirEsteiraProposta(pNumeroProposta, ConverterTipoSituacaoProposta(sAtividadeEsteira.SituacaoAPR)
					, 0, pUsuario.CodigoUsuario, sAtividadeEsteira.AtividadeAPR, TipoAcaoEsteira.Aprovar
					, ProcessoEsteira.BankSoftPropostaAprovaAutomatico);
			}
			catch (Exception vEX)
			{
				throw vEX;
			}
		}

		/// <summary>
		///	Consulta a Proposta com Autenticação de Formalização
		/// </summary>
		/// <param name="pCpfCliente">CPF do Cliente</param>
		/// <param name="pTipoAutenticacaoFormalizacao"> Tipo de Autenticação: Token ou Padrão</param>
		/// <returns>Proposta</returns>
		public Proposta ConsultaProposta_AutenticacaoFormalizacao(string pCpfCliente, TiposConsig.TipoAutenticacaoFormalizacao pTipoAutenticacaoFormalizacao)
		{
			// Of the integrated proposals for the CPF, the first one with Padrao authentication
			// and an IDFormalizacao that is neither empty nor "0" is returned. If none qualifies,
			// the result is null.
			Propostas propostas = ConsultarPropostaEsteira(0, pCpfCliente, string.Empty, TiposConsig.TipoSituacaoProposta.Integrado);

			if (propostas == null)
				return null;
			//Token não realiza autenticacao no caixa
			var propostasFiltradas = propostas.Where(proposta => proposta.AutenticacaoFormalizacao == TiposConsig.TipoAutenticacaoFormalizacao.Padrao
																&& !string.IsNullOrEmpty(proposta.IDFormalizacao)
																&& proposta.IDFormalizacao != "0");

			if (propostasFiltradas == null)
				return null;

			return propostasFiltradas.FirstOrDefault();
		}
	}
}
