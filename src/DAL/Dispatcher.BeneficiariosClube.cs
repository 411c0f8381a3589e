/*
 * Maps club beneficiary rows to BeneficiarioClube objects and sends objects back for insert or
 * update, each call building a positional object array for AcessoTabelasJD. The three reads repeat
 * the same eleven-column mapping inline, so a column change has to be made in all three. Every
 * read returns null, not an empty object or an empty list, when the first table has no rows, and
 * callers have to check for that before using the result.
 */
using System;
using System.Data;

using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using TELVOVIO.Dados;

namespace TELVOVIO.BPOConsig.DAL
{
	/// <summary>
	/// Objeto de comunicação com o banco de dados para a tabela de beneficiários do clube.
	/// </summary>
	internal class DispatcherBeneficiariosClube : DispatcherBaseJD
	{
		private const string PROC_BENEFICIARIOS_CLUBE_CONSULTAR = "JD_SP_BENEFICIARIOS_CLUBE_CONSULTAR_V4";
		private const string PROC_BENEFICIARIOS_CLUBE_CONSULTAR_LISTA = "JD_SP_BENEFICIARIOS_CLUBE_CONSULTAR_LISTA_V4";
		private const string PROC_BENEFICIARIOS_CLUBE_CONSULTAR_LISTA_POR_CPF = "JD_SP_BENEFICIARIOS_CLUBE_CONSULTAR_LISTA_POR_CPF_V2";
		private const string PROC_BENEFICIARIOS_CLUBE_ALTERAR = "JD_SP_BENEFICIARIOS_CLUBE_ALTERAR_V3";
		private const string PROC_BENEFICIARIOS_CLUBE_INCLUIR = "JD_SP_BENEFICIARIOS_CLUBE_INCLUIR_V3";
		
		public BeneficiarioClube ConsultarBeneficiarioClube(int pCodigo)
		{
			object[] lstParams = { pCodigo };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_BENEFICIARIOS_CLUBE_CONSULTAR, ref lstParams);

			// Stays null when no row matches the code.
			BeneficiarioClube oBeneficiarioClube = null;

			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				oBeneficiarioClube = new BeneficiarioClube();
				// Each row replaces the object built from the one before, so if several rows come
				// back the last one is what the caller gets.
				foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
				{
					// BCDTNASC, BCDTCAD and the integer columns throw on a database NULL through
					// Convert, while a NULL name, CPF, DDD or phone becomes an empty string.
					oBeneficiarioClube = new BeneficiarioClube
											 {
												 Codigo = Convert.ToInt32(drLinha["BCCOD"]),
												 CodigoClubeBeneficios = Convert.ToInt32(drLinha["BCCODCLUBEBENEFICIOS"]),
												 NumeroProposta = Convert.ToInt32(drLinha["BCNRPROP"]),
												 CodigoCliente = Convert.ToInt32(drLinha["BCCODCLI"]),
												 Nome = Convert.ToString(drLinha["BCNOME"]),
												 Cpf = Convert.ToString(drLinha["BCCPF"]),
												 DataNascimento = Convert.ToDateTime(drLinha["BCDTNASC"]),
                                                 CodigoUsuario = Convert.ToInt32(drLinha["BCUSUCAD"]),
                                                 DataCadastro = Convert.ToDateTime(drLinha["BCDTCAD"]),
												 DDD = Convert.ToString(drLinha["BCDDD"]),
												 Telefone = Convert.ToString(drLinha["BCFONE"])												 
											 };
				}
			}
			return oBeneficiarioClube;
		}
		
		public BeneficiariosClube ConsultarListaBeneficiariosClube(int pNrProp)
		{
			object[] lstParams = { pNrProp };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_BENEFICIARIOS_CLUBE_CONSULTAR_LISTA, ref lstParams);

			// Null when the proposal has no rows; otherwise the list holds one BeneficiarioClube
			// per row in the order the database returns them.
			BeneficiariosClube oLista = null;

			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				oLista = new BeneficiariosClube();
				foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
				{
					oLista.Add(new BeneficiarioClube
                        {
                            Codigo = Convert.ToInt32(drLinha["BCCOD"]),
                            CodigoClubeBeneficios = Convert.ToInt32(drLinha["BCCODCLUBEBENEFICIOS"]),
                            CodigoCliente = Convert.ToInt32(drLinha["BCCODCLI"]),
                            NumeroProposta = Convert.ToInt32(drLinha["BCNRPROP"]),
                            Nome = Convert.ToString(drLinha["BCNOME"]),
                            Cpf = Convert.ToString(drLinha["BCCPF"]),
                            DataNascimento = Convert.ToDateTime(drLinha["BCDTNASC"]),
                            CodigoUsuario = Convert.ToInt32(drLinha["BCUSUCAD"]),
                            DataCadastro = Convert.ToDateTime(drLinha["BCDTCAD"]),
                            DDD = Convert.ToString(drLinha["BCDDD"]),
                            Telefone = Convert.ToString(drLinha["BCFONE"])
                        });
				}
			}
			return oLista;
		}

		public BeneficiariosClube ConsultarListaBeneficiariosClubePorCpf(string pCpf)
		{
			// The CPF string is sent exactly as passed, with no formatting or cleanup here, so it
			// must be in the same form as the stored BCCPF values to match.
			object[] lstParams = { pCpf };
			DataSet dsRetorno = AcessoTabelasJD.ObterRegistros(PROC_BENEFICIARIOS_CLUBE_CONSULTAR_LISTA_POR_CPF, ref lstParams);

			// As in the lookup by proposal, no rows gives null rather than an empty list.
			BeneficiariosClube oLista = null;

			if (dsRetorno.Tables[0].Rows.Count > 0)
			{
				oLista = new BeneficiariosClube();
				foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
				{
					oLista.Add(new BeneficiarioClube
					{
						Codigo = Convert.ToInt32(drLinha["BCCOD"]),
						CodigoClubeBeneficios = Convert.ToInt32(drLinha["BCCODCLUBEBENEFICIOS"]),
						CodigoCliente = Convert.ToInt32(drLinha["BCCODCLI"]),
						NumeroProposta = Convert.ToInt32(drLinha["BCNRPROP"]),
						Nome = Convert.ToString(drLinha["BCNOME"]),
						Cpf = Convert.ToString(drLinha["BCCPF"]),
						DataNascimento = Convert.ToDateTime(drLinha["BCDTNASC"]),
						CodigoUsuario = Convert.ToInt32(drLinha["BCUSUCAD"]),
						DataCadastro = Convert.ToDateTime(drLinha["BCDTCAD"]),
						DDD = Convert.ToString(drLinha["BCDDD"]),
						Telefone = Convert.ToString(drLinha["BCFONE"])
					});
				}
			}
			return oLista;
		}

		public void AlterarBeneficiarioClube(BeneficiarioClube pBeneficiarioClube)
		{
			// Codigo comes first and picks the record to change; CodigoUsuario and DataCadastro
			// are not sent, so this update cannot change who registered the row or when.
			object[] lstParams = { pBeneficiarioClube.Codigo, 
									 pBeneficiarioClube.CodigoClubeBeneficios, 
									 pBeneficiarioClube.CodigoCliente, 
									 pBeneficiarioClube.NumeroProposta, 
									 pBeneficiarioClube.Nome, 
									 pBeneficiarioClube.Cpf, 
									 pBeneficiarioClube.DataNascimento, 
									 pBeneficiarioClube.DDD, 
									 pBeneficiarioClube.Telefone };

			AcessoTabelasJD.ExecutarRequisicao(PROC_BENEFICIARIOS_CLUBE_ALTERAR, ref lstParams);
		}
		
		public void IncluirBeneficiarioClube(BeneficiarioClube pBeneficiarioClube)
		{
			// Codigo is not sent, so the caller does not supply the record key; unlike the other
			// inserts in this namespace, the registration user and date come from the object, so
			// the caller must set CodigoUsuario and DataCadastro before calling.
			object[] lstParams = { pBeneficiarioClube.CodigoClubeBeneficios, 
                                     pBeneficiarioClube.CodigoCliente, 
                                     pBeneficiarioClube.NumeroProposta, 
									 pBeneficiarioClube.Nome, 
									 pBeneficiarioClube.Cpf, 
									 pBeneficiarioClube.DataNascimento, 
									 pBeneficiarioClube.CodigoUsuario,
									 pBeneficiarioClube.DataCadastro,
									 pBeneficiarioClube.DDD,
									 pBeneficiarioClube.Telefone };

			AcessoTabelasJD.ExecutarRequisicao(PROC_BENEFICIARIOS_CLUBE_INCLUIR, ref lstParams);
		}		
	}
}
