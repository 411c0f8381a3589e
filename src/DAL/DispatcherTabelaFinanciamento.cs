/*
 * Reads and maintains financing tables through stored procedures. Every query packs its arguments
 * into an object array for AcessoTabelasJD.ObterRegistros and walks the first result table. The
 * general lookups turn each row into a full TabelaFinanciamento through
 * PreencherDataSetTabelaFinanciamento. The list and term lookups build lighter objects holding
 * only code and name, or only Prazo. Maintenance methods send their values through
 * ExecutarRequisicao, turning booleans into "S" or "N" and the calculation and formalization enums
 * into stored values through TiposConsig; the mapper converts them back when reading. One lookup
 * reads its answer out of the argument array after the call instead of from the DataSet.
 */
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Util;
using System;
using System.Web;
using System.Data;

namespace TELVOVIO.BPOConsig.DAL
{
    internal class DispatcherTabelaFinanciamento : DispatcherBaseJD
    {
        #region Declarações de constantes referente nome Procedures

        private const string PROC_TABFIN_CONSULTA = @"JD_SP_TABELAFINANC_CONSULTA_V7";
        private const string PROC_TABFIN_CONSULTA_LISTA = @"JD_SP_TABELAFINANC_CONSULTA_LISTA";
        private const string PROC_TABFIN_ID_CONSULTA = @"JD_SP_TABELAFINANC_ID_CONSULTA_V7";
        private const string PROC_TABFIN_CONSULTA_DESCRICAO = @"JD_SP_TABELAFINANC_CONSULTA_DESCRICAO";
        private const string PROC_TABFIN_SIMULACAO_CONSULTA = "JD_SP_TABELAFINANC_SIMULACAO_CONSULTA_V8";
        private const string PROC_TABFIN_SIMULACAO_CONSIGNADO = "JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_V14";
        private const string PROC_TABFIN_SIMULACAO_CONSIGNADO_CODTAB = "JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_CODTAB_V9";
        private const string PROC_TABFIN_SIMULACAO_CONSIGNADO_PRAZO_CONSULTA = "JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_PRAZO_CONSULTA_V3";
        private const string PROC_TABFIN_SIMULACAO_CONSIGNADO_PRAZO_TABELA = "JD_SP_TABELAFINANC_SIMULACAO_CONSIGNADO_PRAZO_TABELA_V2";
        private const string PROC_TABFIN_INCLUIR = @"JD_SP_TABELAFINANC_INCLUIR_V5";
        private const string PROC_TABFIN_EXCLUIR = @"JD_SP_TABELAFINANC_EXCLUIR";
        private const string PROC_TABFIN_ID_EXCLUIR = @"JD_SP_TABELAFINANC_ID_EXCLUIR";
        private const string PROC_TABFIN_ALTERAR = @"JD_SP_TABELAFINANC_ALTERAR_V5";
        #endregion

        #region Métodos de consulta da tabela de financiamento

        /// <summary>
        /// Returns text only; the DataSet that ObterRegistros returns is discarded.
        /// </summary>
        public String ConsultarDescricaoTabela(int pIDTabela)
        {
            string subtotaltabelafinanc = string.Empty;
            // The second slot starts as a string of 80 spaces. After the call the last slot is
            // read back as the description, so the method relies on ObterRegistros writing that
            // value into the array it receives by ref. If the slot is left unchanged, the result
            // is those 80 spaces.
            object[] objvalues = new object[] { pIDTabela, subtotaltabelafinanc.PadLeft(80, ' ') };
            
            AcessoTabelasJD.ObterRegistros(PROC_TABFIN_CONSULTA_DESCRICAO, ref objvalues);

            // Retorno da descricao da tabela financeira

            return System.Convert.ToString(objvalues[objvalues.Length - 1]);
        }

        /// <summary>
        /// Returns full rows for one category, promotora and employer; zero rows give an empty
        /// collection. Like the other queries in this class, it reads Tables[0] without checking
        /// that a table came back.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamento(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] objvalues = new object[] { pCategoria, pCodigoPromotora, pCodigoEmpregador };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_CONSULTA, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(PreencherDataSetTabelaFinanciamento(dr));
            }

            return oTabelasFinanciamento;
        }
        /// <summary>
        /// Simulation overload filtering by promotora, employer, state code, year and term. It uses
        /// the full mapper, so this procedure must return every column the mapper reads
        /// unconditionally.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamento(string pCodigoPromotora, int pCodigoEmpregador, String pUF, int pAno, int pPrazo)
        {

            object[] objvalues = new object[] { pCodigoPromotora, pCodigoEmpregador, pUF, pAno, pPrazo };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_CONSULTA, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(PreencherDataSetTabelaFinanciamento(dr));
            }

            return oTabelasFinanciamento;
        }
        /// <summary>
        /// Only CodigoTabela and NomeTabela are filled, from TFCODTAB and TFNOMETAB. ID, term,
        /// rates and dates keep their defaults, so these items cannot stand in for rows from the
        /// full lookups.
        /// </summary>
        public TabelasFinanciamento ConsultarListaTabelasFinanciamento(int pTipoProposta, string pCodigoPromotora, int pCodigoEmpregador)
        {
            object[] objvalues = new object[] { pTipoProposta, pCodigoPromotora, pCodigoEmpregador };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_CONSULTA_LISTA, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(new TabelaFinanciamento()
                {
                    CodigoTabela = Convert.ToString(dr["TFCODTAB"]),
                    NomeTabela = Convert.ToString(dr["TFNOMETAB"])
                });
            }

            return oTabelasFinanciamento;
        }

        /// <summary>
        /// Returns one object per row with only Prazo set, filtered by rate. The overload below
        /// shares the first three parameters but takes a string table code last, and C# chooses
        /// between them by the fourth argument's type. For example, passing 1.89 lands here, while
        /// passing "T01" lands in the table-code version.
        /// </summary>
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, double pTaxa)
        {
            object[] objvalues = new object[] { pCategoria, pCodigoPromotora, pCodigoEmpregador, pTaxa };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_CONSIGNADO_PRAZO_CONSULTA, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(new TabelaFinanciamento() { Prazo = Convert.ToInt32(dr["TFPRAZO"]) });
            }

            return oTabelasFinanciamento;
        }

        // Consulta o prazo para obtenção do valor das parcelas e taxa de juros que deverá ser utilizado nos parâmetros da função de cálculo
        public TabelasFinanciamento ConsultarPrazoTabelasConsignado(int pCategoria, string pCodigoPromotora, int pCodigoEmpregador, string pCodigoTabela)
        {
            // Same row handling as the rate overload: only TFPRAZO is read. The two overloads
            // differ only in which procedure does the filtering.
            object[] objvalues = new object[] { pCategoria, pCodigoPromotora, pCodigoEmpregador, pCodigoTabela };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_CONSIGNADO_PRAZO_TABELA, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(new TabelaFinanciamento() { Prazo = Convert.ToInt32(dr["TFPRAZO"]) });
            }

            return oTabelasFinanciamento;
        }


        /// <summary>
        /// pCodigoClubeBeneficios defaults to 0 and is always sent as the sixth value. Callers that
        /// omit it still pass zero to the procedure; the parameter is never left out.
        /// </summary>
        public TabelasFinanciamento ConsultarTabelasFinanciamentoConsignado(
            string pCodigoPromotora, int pCodigoEmpregador,
            int pTipoDeProposta, int pPrazo, double pTaxa, int pCodigoClubeBeneficios = 0)
        {
            object[] objvalues = new object[] { pCodigoPromotora, pCodigoEmpregador, pTipoDeProposta, pPrazo, pTaxa, pCodigoClubeBeneficios };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_CONSIGNADO, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(PreencherDataSetTabelaFinanciamento(dr));
            }

            return oTabelasFinanciamento;
        }
        // Para consulta de um código de tabela específico
        public TabelasFinanciamento ConsultarCodigoTabelaFinanciamentoConsignado(string pCodigoTabela, string pCodigoPromotora, int pCodigoEmpregador, int pTipoDeProposta, int pPrazo)
        {
            // Same full-row mapping as the consignment lookup, but with the table code first and
            // no rate or benefit club. The result is still a collection, not a single item.
            object[] objvalues = new object[] { pCodigoTabela, pCodigoPromotora, pCodigoEmpregador, pTipoDeProposta, pPrazo };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_SIMULACAO_CONSIGNADO_CODTAB, ref objvalues);

            TabelasFinanciamento oTabelasFinanciamento = new TabelasFinanciamento();
            foreach (DataRow dr in dsTabFin.Tables[0].Rows)
            {
                oTabelasFinanciamento.Add(PreencherDataSetTabelaFinanciamento(dr));
            }

            return oTabelasFinanciamento;
        }

        /// <summary>
        /// Looks up one table by its numeric ID. With no row it returns a freshly constructed
        /// TabelaFinanciamento instead of null, so callers must inspect its fields to detect a
        /// miss.
        /// </summary>
        public TabelaFinanciamento ConsultarTabelaFinanciamento(int pID)
        {
            object[] objvalues = new object[] { pID };
            DataSet dsTabFin = AcessoTabelasJD.ObterRegistros(PROC_TABFIN_ID_CONSULTA, ref objvalues);

            TabelaFinanciamento oTabFinanc = new TabelaFinanciamento();
            if (dsTabFin.Tables[0].Rows.Count > 0)
            {
                oTabFinanc = PreencherDataSetTabelaFinanciamento(dsTabFin.Tables[0].Rows[0]);
            }

            return oTabFinanc;
        }

        #endregion

        #region Métodos de manutenção da tabela de financiamento

        /// <summary>
        /// Deletes by category, promotora and employer rather than by ID, and passes the login
        /// along. Promotora is an int here, while the queries take it as a string.
        /// </summary>
        public void ExcluirTabelaFinanciamento(int pCategoria, int pCodigoPromotora, int pCodigoEmpregador, string pLoginUsuario)
        {
            object[] objvalues = new object[] { pCategoria, pCodigoPromotora, pCodigoEmpregador, pLoginUsuario };

            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_EXCLUIR, ref objvalues);
        }
        /// <summary>
        /// Deletes a single table by its numeric ID, also passing the login.
        /// </summary>
        public void ExcluirTabelaFinanciamentoPorID(int pID, string pLoginUsuario)
        {
            object[] objvalues = new object[] { pID, pLoginUsuario };

            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_ID_EXCLUIR, ref objvalues);
        }
        public void IncluirTabelaFinanciamento(int pCodigoProduto, string pCodigoProdutoExterno, int pCategoria,
             int pCodigoPromotora, int pCodigoEmpregador, string pCodigoTabela,
             string pNomeTabela, int pPrazo, double pCoeficiente, double pTaxa,
             double pValorTC, double pValorDespesas, int pCarencia, double pPorcentagemComissao,
             bool pIntegracaoOnline, TiposConsig.TipoCalculoOperacao pTipoCalculoOperacao, TiposConsig.TipoFormalizacao pTipoFormalizacao,
             String pNumeroCessao, int pCodigoClubeBeneficios, Boolean pExibirTabelaSimulacao, string pLoginUsuario)
        {
            // Twenty-one values in procedure order, starting with the product codes and category.
            // Booleans become "S" or "N": for example, true for pIntegracaoOnline sends "S". The
            // two enums pass through TiposConsig converters, so the procedure receives their
            // stored values, not enum members.
            object[] objvalues = new object[] { pCodigoProduto, pCodigoProdutoExterno, pCategoria,
                                                pCodigoPromotora, pCodigoEmpregador, pCodigoTabela,
                                                pNomeTabela, pPrazo, pCoeficiente, pTaxa,
                                                pValorTC, pValorDespesas, pCarencia, pPorcentagemComissao,
                                                pIntegracaoOnline ? "S" : "N" ,
                                                TiposConsig.ConverterTipoCalculoOperacao(pTipoCalculoOperacao),
                                                TiposConsig.ConverterTipoFormalizacao(pTipoFormalizacao),
                                                pNumeroCessao, pCodigoClubeBeneficios,
                                                pExibirTabelaSimulacao ? "S" : "N", pLoginUsuario };

            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_INCLUIR, ref objvalues);
        }
        public void AlterarTabelaFinanciamento(int pIdTabela, string pCodigoTabela,
             string pNomeTabela, int pCodigoProduto, string pCodigoProdutoExterno, int pPrazo,
             double pCoeficiente, double pTaxa, double pValorTC, double pValorDespesas,
             int pCarencia, double pPorcentagemComissao,
            bool pIntegracaoOnline, TiposConsig.TipoCalculoOperacao pTipoCalculoOperacao, TiposConsig.TipoFormalizacao pTipoFormalizacao,
            String pNumeroCessao, int pCodClubeBeneficios, Boolean pExibirTabelaSimulacao, string pLoginUsuario)
        {
            // Nineteen values led by the table ID, in a different order from
            // IncluirTabelaFinanciamento: table code and name come before the product codes.
            // Category, promotora and employer are not sent, so this method cannot change them.
            object[] objvalues = new object[] { pIdTabela, pCodigoTabela, pNomeTabela, pCodigoProduto, pCodigoProdutoExterno,
                                                pPrazo, pCoeficiente, pTaxa,
                                                pValorTC, pValorDespesas, pCarencia, pPorcentagemComissao,
                                                pIntegracaoOnline ? "S" : "N" ,
                                                TiposConsig.ConverterTipoCalculoOperacao(pTipoCalculoOperacao),
                                                TiposConsig.ConverterTipoFormalizacao(pTipoFormalizacao),
                                                pNumeroCessao, pCodClubeBeneficios, 
                                                pExibirTabelaSimulacao ? "S" : "N", pLoginUsuario};

            AcessoTabelasJD.ExecutarRequisicao(PROC_TABFIN_ALTERAR, ref objvalues);
        }
        #endregion

        #region Métodos internos

        /// <summary>
        /// Maps one full financing row. Every column read without an ExisteCampo check must be
        /// present, because the DataRow name indexer throws for an unknown column. Numeric and date
        /// columns must also be non-null, because Convert throws on DBNull; text columns instead
        /// turn DBNull into an empty string.
        /// </summary>
        private TabelaFinanciamento PreencherDataSetTabelaFinanciamento(DataRow dr)
        {
            TabelaFinanciamento oTabFinanc = new TabelaFinanciamento();

            oTabFinanc.ID = Convert.ToInt32(dr["TFID"]);
            oTabFinanc.CodigoPromotora = Convert.ToString(dr["TFCODPROM"]);
            oTabFinanc.CodigoEmpregador = Convert.ToInt32(dr["TFCODEMPR"]);
            oTabFinanc.CodigoTabela = Convert.ToString(dr["TFCODTAB"]);
            oTabFinanc.NomeTabela = Convert.ToString(dr["TFNOMETAB"]);
            oTabFinanc.Prazo = Convert.ToInt32(dr["TFPRAZO"]);
            oTabFinanc.Coeficiente = Convert.ToDouble(dr["TFCOEFICIENTE"]);
            
            oTabFinanc.Taxa = Convert.ToDouble(dr["TFTAXA"]);
            oTabFinanc.ValorTC = Convert.ToDouble(dr["TFVLRTC"]);
            oTabFinanc.ValorDespesa = Convert.ToDouble(dr["TFVLRDESP"]);
            oTabFinanc.Carencia = Convert.ToInt32(dr["TFCARENCIA"]);
            oTabFinanc.PorcentagemComissao = Convert.ToDouble(dr["TFPERCCMSS"]);
            // PorcentagemCessao, IDRebates and IDDistribuicaoCessao are read here, but neither
            // IncluirTabelaFinanciamento nor AlterarTabelaFinanciamento sends them.
            oTabFinanc.PorcentagemCessao = Convert.ToDouble(dr["TFPERCCESS"]);
            // True only when TFONLINE equals Constantes.CondicaoSim. TFEXIBIR below is compared
            // with the literal "S" instead. The maintenance methods send both flags as "S" or "N".
            oTabFinanc.IntegracaoOnline = Convert.ToString(dr["TFONLINE"]) == Constantes.CondicaoSim;

            oTabFinanc.CodigoProduto = Convert.ToInt32(dr["TFCODPROD"]);
            oTabFinanc.CodigoProdutoExterno = Convert.ToString(dr["TFCODPRDEXT"]);
            oTabFinanc.Ativo = Convert.ToString(dr["TFATIVO"]) == Constantes.CondicaoSim;
            // Calculation type is read as an integer and formalization as a string, each passed to
            // the same-named TiposConsig converter used when writing, here taking the stored
            // value.
            oTabFinanc.TipoDeCalculo = TiposConsig.ConverterTipoCalculoOperacao(Convert.ToInt32(dr["TFTPCALC"]));
            oTabFinanc.TipoFormalizacao = TiposConsig.ConverterTipoFormalizacao(Convert.ToString(dr["TFTPFORMALIZ"]));
            oTabFinanc.NumeroCessao = Convert.ToString(dr["TFNRCESS"]);
            oTabFinanc.CodigoClubeBeneficios = Convert.ToInt32(dr["TFCODCLUBEBENEFICIOS"]);
            oTabFinanc.ExibirTabelaSimulacao = Convert.ToString(dr["TFEXIBIR"]) == "S";
            oTabFinanc.IDRebates = Convert.ToInt32(dr["TFIDREB"]);
            oTabFinanc.IDDistribuicaoCessao = Convert.ToInt32(dr["TFIDDISTRIBCESS"]);
            // These two columns are optional: each is read only when the result set contains it.
            // Otherwise TipoCalculoSimulacao and IDTemplateCCB keep their defaults.
            if (dr.ExisteCampo("PRTPCALCSIMU"))
            {
                oTabFinanc.TipoCalculoSimulacao = TiposConsig.ConverterTipoCalculoSimulacao(Convert.ToString(dr["PRTPCALCSIMU"]));
            }
            if (dr.ExisteCampo("PRIDCCB"))
            {
                oTabFinanc.IDTemplateCCB = Convert.ToString(dr["PRIDCCB"]);
            }
            
            // Audit dates and users are read unconditionally, so every procedure feeding this
            // mapper must return them, with non-null dates.
            oTabFinanc.DataDeCadastro = Convert.ToDateTime(dr["TFDTCAD"]);
            oTabFinanc.DataDeAlteracao =Convert.ToDateTime(dr["TFDTALT"]);
            oTabFinanc.UsuarioCadastro = Convert.ToString(dr["TFUSUCAD"]);
            oTabFinanc.UsuarioAlteracao = Convert.ToString(dr["TFUSUALT"]);
            return oTabFinanc;
        }
        #endregion
    }
}
