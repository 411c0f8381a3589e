/*
 * Stores and reads retention proposals through stored procedures. Each public method packs its
 * arguments into a positional object array whose slot order must match the procedure's parameters.
 * It then calls AcessoTabelasJD.ExecutarRequisicao for writes or ObterRegistros for reads. Calls
 * that need a single result (a new proposal number, a count, a store code) put 0 in the last slot
 * and read that slot back after the call. Reads turn rows of the first result table into model
 * objects through the private Preencher methods. Those methods map fixed column names and convert
 * situation, document and block codes through TiposConsig. Proposal lookups make a second query
 * per proposal to attach its operation data.
 */
using TELVOVIO.BPOConsig.DML;
using static TELVOVIO.BPOConsig.DML.TiposConsig;
using Newtonsoft.Json;
using System;
using System.Data;
using System.Linq;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Data access for retention proposals, their workflow steps, notes, documents and CPF blocks.
    /// It declares no fields besides the procedure-name constants, so every call builds its own
    /// parameter array and is independent of the others.
    /// </summary>
    internal class DispatcherRetencao : DispatcherBaseJD
    {
        /// <summary>
        /// The arrays built below follow the slot order of these exact procedures, so pointing a
        /// constant at another procedure means rechecking every slot of the methods that use it.
        /// </summary>
        private const string PROC_RETENCAO_INCLUIR = "JD_SP_PROPOSTA_RETENCAO_INCLUIR_V3";
        private const string PROC_RETENCAO_OPERACAO_INCLUIR = "JD_SP_PROPOSTA_RETENCAO_OPERACAO_INCLUIR";
        /// <summary>
        /// Serves both the paged workflow listing and its row count; slot 11 of the parameter array
        /// selects which one the call asks for.
        /// </summary>
        private const string PROC_PROPOSTA_CONSULTAR_ESTEIRA_RETENCAO = "JD_SP_PROPOSTA_CONSULTAR_ESTEIRA_RETENCAO_V4";
        private const string PROC_PROPOSTA_RETENCAO_CONSULTAR = "JD_SP_PROPOSTA_RETENCAO_CONSULTAR_V2";
        private const string PROC_PROPOSTA_RETENCAO_CONSULTAR_CPF_MATR = "JD_SP_PROPOSTA_RETENCAO_CONSULTAR_CPF_MATR_V2";
        private const string PROC_PROPOSTA_RETENCAO_OPERACAO_CONSULTAR = "JD_SP_PROPOSTA_RETENCAO_OPERACAO_CONSULTAR";
        private const string PROC_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR = "JD_SP_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_V2";
        private const string PROC_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_PROPOSTA_ORIGINAL = "JD_SP_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_NRPROPORIGINAL_V2";
        private const string PROC_PROPOSTA_RETENCAO_ESTEIRA_INCLUIR = "JD_SP_PROPOSTA_RETENCAO_ESTEIRA_INCLUIR_V2";
        private const string PROC_PROPOSTA_RETENCAO_OBSERVACAO_INCLUIR = "JD_SP_PROPOSTA_RETENCAO_OBSERVACAO_INCLUIR";
        private const string PROC_PROPOSTA_RETENCAO_OBSERVACAO_CONSULTAR = "JD_SP_PROPOSTA_RETENCAO_OBSERVACAO_CONSULTAR";
        private const string PROC_PROPOSTA_RETENCAO_DOCUMENTOS_CONSULTAR = "JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_CONSULTAR";
        private const string PROC_PROPOSTA_RETENCAO_DOCUMENTOS_INCLUIR = "JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_INCLUIR";
        private const string PROC_PROPOSTA_RETENCAO_DOCUMENTOS_EXCLUIR = "JD_SP_PROPOSTA_RETENCAO_DOCUMENTOS_EXCLUIR";
        private const string PROC_PROPOSTA_BLOQUEIO_RETENCAO_CONSULTAR_CPF = "JD_SP_PROPOSTA_BLOQUEIO_RETENCAO_CONSULTAR_CPF";
        private const string PROC_PROPOSTA_RETENCAO_LOCALIZAR_PV = "JD_SP_PROPOSTA_RETENCAO_LOCALIZAR_PV";

        /// <summary>
        /// Inserts a retention proposal and returns the number written back into the last slot.
        /// pCodigoUsuario and the current local time are sent as the creating user and moment.
        /// </summary>
        public Int32 IncluirPropostaRetencao(PropostaRetencao pRetencao, Int32 pCodigoUsuario)
        {
            Object[] vParameters = new Object[21];
            vParameters[0] = pRetencao.DataDeCadastro;
            vParameters[1] = pRetencao.IdentificadorBPO;
            vParameters[2] = pRetencao.NUCTC;
            vParameters[3] = pRetencao.NumeroContrato;
            vParameters[4] = pRetencao.NumeroPropostaOriginal;
            vParameters[5] = pRetencao.CNPJIFInteressada;
            vParameters[6] = pRetencao.CodigoIFInteressada;
            vParameters[7] = pRetencao.NomeIFInteressada;
            vParameters[8] = pRetencao.CodigoCorrespondente;
            vParameters[9] = pRetencao.CodigoLoja;
            vParameters[10] = pRetencao.CNPJCorrespondente;
            vParameters[11] = pRetencao.TaxaJurosNominal;
            vParameters[12] = pRetencao.TaxaJurosEfetiva;
            vParameters[13] = pRetencao.TaxaJurosCET;
            vParameters[14] = pRetencao.QuantidadeDeParcelas;
            vParameters[15] = pRetencao.ValorParcela;
            vParameters[16] = pRetencao.ValorOperacao;
            vParameters[17] = pRetencao.DataLimite;
            vParameters[18] = pCodigoUsuario;
            vParameters[19] = DateTime.Now;
            // Placeholder for the output value, which is read back after the call. The array
            // length of 21 and this last position must stay in step with the procedure.
            vParameters[20] = 0;
            AcessoTabelasJD.ExecutarRequisicao(PROC_RETENCAO_INCLUIR, ref vParameters);
            // Reads the last slot, which with 21 slots is vParameters[20]. If that slot comes back
            // as a null reference, Convert.ToInt32 yields 0.
            return Convert.ToInt32(vParameters[vParameters.Length - 1]);
        }

        /// <summary>
        /// Inserts the operation data of a retention proposal. NumeroPropostaRetencao in slot 0
        /// links it to the proposal, and nothing is read back.
        /// </summary>
        public void IncluirPropostaRetencaoOperacao(PropostaRetencaoOperacao pOperacao)
        {
            Object[] vParameters = new Object[21];
            vParameters[0] = pOperacao.NumeroPropostaRetencao;
            vParameters[1] = pOperacao.NumeroContrato;
            vParameters[2] = pOperacao.SaldoOperacao;
            vParameters[3] = pOperacao.DataSaldo;
            vParameters[4] = pOperacao.ValorParcela;
            vParameters[5] = pOperacao.ValorIOF;
            vParameters[6] = pOperacao.TaxaEfetivaAM;
            vParameters[7] = pOperacao.TaxaEfetivaAA;
            vParameters[8] = pOperacao.TaxaCETAM;
            vParameters[9] = pOperacao.TaxaCETAA;
            vParameters[10] = pOperacao.QuantidadeParcelas;
            vParameters[11] = pOperacao.QuantidadeParcelasVencidas;
            vParameters[12] = pOperacao.QuantidadeParcelasAVencer;
            vParameters[13] = pOperacao.QuantidadeParcelasAberto;
            vParameters[14] = pOperacao.DataBase;
            vParameters[15] = pOperacao.Data1VctoAberto;
            vParameters[16] = pOperacao.DataUltimoVencimento;
            vParameters[17] = pOperacao.CodigoPromotora;
            vParameters[18] = pOperacao.CodigoEmpregador;
            vParameters[19] = pOperacao.CodigoOrgao;
            vParameters[20] = pOperacao.Observacao;
            AcessoTabelasJD.ExecutarRequisicao(PROC_RETENCAO_OPERACAO_INCLUIR, ref vParameters);
        }

        /// <summary>
        /// Appends a workflow step for a proposal. The situation enum is converted to its stored
        /// code by TiposConsig before sending.
        /// </summary>
        public void IncluirEsteiraPropostaRetencao(Int32 pNumeroProposta, Int32 pNumeroPropostaOriginal,
                                                 TipoSituacaoPropostaRetencao pTipoSituacaoProposta, Int32 pCodigoMotivo,
                                                 Int32 pCodigoUsuario, Int32 pNumeroAtividade)
        {
            Object[] vParameters = new Object[7];
            vParameters[0] = pNumeroProposta;
            vParameters[1] = pNumeroPropostaOriginal;
            // Slot order differs from argument order: the activity number goes in slot 2 although
            // it is the last argument, because slots are matched by position.
            vParameters[2] = pNumeroAtividade;
            vParameters[3] = TiposConsig.ConverterTipoSituacaoPropostaRetencao(pTipoSituacaoProposta);
            vParameters[4] = pCodigoMotivo;
            vParameters[5] = pCodigoUsuario;
            vParameters[6] = DateTime.Now;

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_RETENCAO_ESTEIRA_INCLUIR, ref vParameters);
        }

        /// <summary>
        /// Loads one retention proposal with its operation data. When no row exists it returns a
        /// new, empty PropostaRetencao rather than null, so callers must inspect its fields instead
        /// of testing for null.
        /// </summary>
        public PropostaRetencao ConsultarPropostaRetencao(Int32 pNumeroProposta)
        {
            Object[] vParameters = new Object[1];
            vParameters[0] = pNumeroProposta;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_CONSULTAR, ref vParameters);
            PropostaRetencao vRetencao = new PropostaRetencao();

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            {
                // Only the first row is mapped; any further rows are ignored.
                vRetencao = this.PreencherDataSetPropostaRetencao(vData.Tables[0].Rows[0]);

                // A fresh array is built for the second call because the first array was passed by
                // ref and is not reused.
                vParameters = new Object[1];
                vParameters[0] = pNumeroProposta;
                DataSet vDataOperacao = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_OPERACAO_CONSULTAR, ref vParameters);

                // DadosOperacao is set only when an operation row exists; otherwise it keeps
                // whatever the PropostaRetencao constructor gave it.
                if (vDataOperacao != null && vDataOperacao.Tables[0].Rows.Count > 0)
                {
                    vRetencao.DadosOperacao = this.PreencherDataSetPropostaRetencaoOperacao(vDataOperacao.Tables[0].Rows[0]);
                }
            }

            return vRetencao;
        }

        /// <summary>
        /// Lists the retention proposals for a CPF and registration number, passing the current
        /// time as a third value. Returns an empty collection when nothing matches.
        /// </summary>
        public PropostasRetencao ConsultarPropostaRetencaoCliente(String pCPF, String pMatricula)
        {
            Object[] vParameters = new Object[3];
            vParameters[0] = pCPF;
            vParameters[1] = pMatricula;
            vParameters[2] = DateTime.Now;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_CONSULTAR_CPF_MATR, ref vParameters);
            PropostasRetencao vPropostas = new PropostasRetencao();

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow vRow in vData.Tables[0].Rows)
                {
                    // Each proposal row triggers one more query for its operation, so N proposals
                    // cost N+1 procedure calls.
                    vPropostas.Add(this.PreencherDataSetPropostaRetencao(vRow));

                    vParameters = new Object[1];
                    // The operation lookup is keyed by the row's own RTNRPROPRT value, the same
                    // column mapped to NumeroPropostaRetencao.
                    vParameters[0] = vRow["RTNRPROPRT"];
                    DataSet vDataOperacao = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_OPERACAO_CONSULTAR, ref vParameters);

                    if (vDataOperacao != null && vDataOperacao.Tables[0].Rows.Count > 0)
                    {
                        // The proposal just added is the last item, so Count - 1 addresses it;
                        // after the third Add this is index 2.
                        vPropostas[vPropostas.Count - 1].DadosOperacao = this.PreencherDataSetPropostaRetencaoOperacao(vDataOperacao.Tables[0].Rows[0]);
                    }
                }
            }

            return vPropostas;
        }

        /// <summary>
        /// Returns the workflow step mapped from the last row of the first table, or null when
        /// there are no rows. Unlike ConsultarPropostaRetencao, the empty case here is null, not an
        /// empty object.
        /// </summary>
        public PropostaRetencaoEsteira ConsultarSituacaoProposta(Int32 pNumeroProposta)
        {
            PropostaRetencaoEsteira vResult = null;
            Object[] vParameters = new Object[1];
            vParameters[0] = pNumeroProposta;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR, ref vParameters);

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            {
                // Index Count - 1 selects the last row; with rows 0 to 4 it maps row 4.
                vResult = this.PreencherDataSetPropostaRetencaoEsteira(vData.Tables[0].Rows[vData.Tables[0].Rows.Count - 1]);
            }

            return vResult;
        }

        /// <summary>
        /// Works like ConsultarSituacaoProposta but looks up by the original proposal number, again
        /// returning the last row or null.
        /// </summary>
        public PropostaRetencaoEsteira ConsultarSituacaoPropostaNumeroPropostaOriginal(Int32 pNumeroPropostaOriginal)
        {
            PropostaRetencaoEsteira vResult = null;
            Object[] vParameters = new Object[1];
            vParameters[0] = pNumeroPropostaOriginal;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_ESTEIRA_CONSULTAR_PROPOSTA_ORIGINAL, ref vParameters);

            if (vData != null && vData.Tables[0].Rows.Count > 0)
            {
                vResult = this.PreencherDataSetPropostaRetencaoEsteira(vData.Tables[0].Rows[vData.Tables[0].Rows.Count - 1]);
            }

            return vResult;
        }

        /// <summary>
        /// Returns one page of the retention workflow list filtered by the given criteria. The
        /// total for the same filters comes from ConsultarEsteiraRetencaoQtdProposta, which calls
        /// the same procedure.
        /// </summary>
        public PropostasRetencaoEsteira ConsultarEsteiraRetencaoProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim,
                                                       Int32 pNumeroProposta, String pCPF, String pNomeCliente,
                                                       Int32 pCodigoPromotora, Int32 pCodigoLoja, Int32 pCodigoEmpregador,
                                                       String pSituacaoProposta, Int32 pNumeroPropostaOriginal,
                                                       Int32 pStartRow, Int32 pMaxRows)
        {
            PropostasRetencaoEsteira vResult = new PropostasRetencaoEsteira();

            Object[] vParameters = new Object[15];
            vParameters[0] = pLoginUsuario;
            vParameters[1] = pDataInicio;
            vParameters[2] = pDataFim;
            vParameters[3] = pNumeroProposta;
            // The original proposal number sits in slot 4 even though it is the last filter
            // argument. This order must match ConsultarEsteiraRetencaoQtdProposta slot for slot.
            vParameters[4] = pNumeroPropostaOriginal;
            vParameters[5] = pCPF;
            vParameters[6] = pNomeCliente;
            vParameters[7] = pCodigoPromotora;
            vParameters[8] = pCodigoLoja;
            vParameters[9] = pCodigoEmpregador;
            vParameters[10] = pSituacaoProposta;
            // "N" asks for rows rather than a count, with pStartRow and pMaxRows used for paging.
            // Slot 14 is the count placeholder and is not read here.
            vParameters[11] = "N";
            vParameters[12] = pStartRow;
            vParameters[13] = pMaxRows;
            vParameters[14] = 0;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_ESTEIRA_RETENCAO, ref vParameters);

            // Each row goes through PreencherDataSetPropostaEsteiraRetencao, which expects the
            // client, promoter, store and employer columns in every row.
            foreach (DataRow vRow in vData.Tables[0].Rows)
            {
                vResult.Add(this.PreencherDataSetPropostaEsteiraRetencao(vRow));
            }

            return vResult;
        }
        /// <summary>
        /// Counts proposals matching the same filters as ConsultarEsteiraRetencaoProposta. It calls
        /// that procedure with slot 11 set to "S" and reads the count from the last slot.
        /// </summary>
        public Int32 ConsultarEsteiraRetencaoQtdProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim,
                                               Int32 pNumeroProposta, String pCPF, String pNomeCliente,
                                               Int32 pCodigoPromotora, Int32 pCodigoLoja, Int32 pCodigoEmpregador,
                                               String pSituacaoProposta, Int32 pNumeroPropostaOriginal)
        {
            Object[] vParameters = new Object[15];
            vParameters[0] = pLoginUsuario;
            vParameters[1] = pDataInicio;
            vParameters[2] = pDataFim;
            vParameters[3] = pNumeroProposta;
            vParameters[4] = pNumeroPropostaOriginal;

            vParameters[5] = pCPF;
            vParameters[6] = pNomeCliente;
            vParameters[7] = pCodigoPromotora;
            vParameters[8] = pCodigoLoja;

            vParameters[9] = pCodigoEmpregador;
            vParameters[10] = pSituacaoProposta;

            vParameters[11] = "S";
            // Paging slots are zeroed for the count call, and slot 14 starts at 0 as the output
            // placeholder.
            vParameters[12] = 0;
            vParameters[13] = 0;
            vParameters[14] = 0;

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_CONSULTAR_ESTEIRA_RETENCAO, ref vParameters);

            // Slot 14 holds the total after the call; a null reference there converts to 0.
            int pQtdProposta = Convert.ToInt32(vParameters[vParameters.Length - 1]);
            return pQtdProposta;
        }
        /// <summary>
        /// Adds a note to a proposal. The internal flag is stored as 1 or 0, which
        /// PreencherDataSetPropostaObservacao turns back into a bool by testing &gt; 0.
        /// </summary>
        public void IncluirObservacaoProposta(Int32 pNumeroProposta, String pObservacao, Int32 pCodigoUsuario, Boolean pObservacaoInterna)
        {
            Object[] vParameters = new Object[5];
            vParameters[0] = pNumeroProposta;
            vParameters[1] = pObservacao;
            vParameters[2] = pCodigoUsuario;
            vParameters[3] = (pObservacaoInterna ? 1 : 0);
            vParameters[4] = DateTime.Now;

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_RETENCAO_OBSERVACAO_INCLUIR, ref vParameters);
        }
        /// <summary>
        /// Lists the notes of a proposal, sending the user code as a second parameter. Returns an
        /// empty collection when the first table has no rows.
        /// </summary>
        public PropostasObservacao ConsultarObservacaoProposta(Int32 pNumeroProposta, Int32 pCodigoUsuario)
        {
            PropostasObservacao vResult = new PropostasObservacao();
            Object[] vParameters = new Object[2];
            vParameters[0] = pNumeroProposta;
            vParameters[1] = pCodigoUsuario;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_OBSERVACAO_CONSULTAR, ref vParameters);

            foreach (DataRow vRow in vData.Tables[0].Rows)
            {
                vResult.Add(this.PreencherDataSetPropostaObservacao(vRow));
            }

            return vResult;
        }

        private RetencaoEsteira PreencherDataSetPropostaEsteiraRetencao(DataRow dr)
        {
            RetencaoEsteira vRetencaoEsteira = new RetencaoEsteira();

            vRetencaoEsteira.NumeroProposta = Convert.ToInt32(dr["RTNRPROPRT"]);
            vRetencaoEsteira.CPFCliente = Convert.ToString(dr["CRCPF"]);
            vRetencaoEsteira.NomeCliente = Convert.ToString(dr["CRNOMECLI"]);
            vRetencaoEsteira.MatriculaCliente = Convert.ToString(dr["CRNRMATR"]);
            vRetencaoEsteira.QuantidadeDeParcelas = Convert.ToInt32(dr["RTQTDPARC"]);
            vRetencaoEsteira.ValorParcela = Convert.ToDouble(dr["RTVLRPARC"]);
            vRetencaoEsteira.ValorOperacao = Convert.ToDouble(dr["RTVLROPER"]);
            vRetencaoEsteira.SaldoDevedor = Convert.ToDouble(dr["POSLDOPER"]);
            vRetencaoEsteira.DataDeCadastro = Convert.ToDateTime(dr["RTDTCAD"]);
            vRetencaoEsteira.DataDeSolicitacao = Convert.ToDateTime(dr["RTDTSOL"]);
            vRetencaoEsteira.DataLimite = Convert.ToDateTime(dr["RTDTLIM"]);
            // RESITPROP is read three times: as the enum, as the raw string, and as a description
            // derived from the enum.
            vRetencaoEsteira.SituacaoRetencao = TiposConsig.ConverterTipoSituacaoPropostaRetencao(Convert.ToString(dr["RESITPROP"]));
            vRetencaoEsteira.SituacaoPropostaString = Convert.ToString(dr["RESITPROP"]);
            // The description is built in two steps: the code string becomes the enum, and the
            // enum becomes the description text.
            vRetencaoEsteira.DescricaoAtividade = TiposConsig.ConverterDescricaoTipoSituacaoPropostaRetencao(TiposConsig.ConverterTipoSituacaoPropostaRetencao(Convert.ToString(dr["RESITPROP"])));
            vRetencaoEsteira.CodigoPromotora = Convert.ToInt32(dr["RTCODPROM"]);
            vRetencaoEsteira.NomePromotora = Convert.ToString(dr["PRNOMEPROM"]);
            vRetencaoEsteira.CodigoLoja = Convert.ToInt32(dr["RTCODLOJA"]);
            vRetencaoEsteira.NomeLoja = Convert.ToString(dr["LONOMELOJA"]);
            vRetencaoEsteira.CodigoEmpregador = Convert.ToInt32(dr["POCODEMPR"]);
            vRetencaoEsteira.NomeEmpregador = Convert.ToString(dr["EMNOMEEMP"]);
            vRetencaoEsteira.CodigoBancoInteressado = Convert.ToString(dr["RTCODIFINT"]);
            vRetencaoEsteira.NomeBancoInteressado = Convert.ToString(dr["RTNOMEIFINT"]);
            vRetencaoEsteira.DataSituacao = Convert.ToDateTime(dr["REDTSIT"]);

            // The original proposal number is optional. It is set only when the result has the
            // RENRPROPORIGINAL column and its value is not DBNull; otherwise the property keeps
            // its default.
            if (dr.Table.Columns.Contains("RENRPROPORIGINAL"))
                if (dr["RENRPROPORIGINAL"] != DBNull.Value) { vRetencaoEsteira.NumeroPropostaOriginal = Convert.ToInt32(dr["RENRPROPORIGINAL"]); }

            return vRetencaoEsteira;
        }
        /// <summary>
        /// Maps a proposal row for ConsultarPropostaRetencao and ConsultarPropostaRetencaoCliente.
        /// The RTCODPROM column fills CodigoCorrespondente, and RTNUPORT fills NUCTC.
        /// </summary>
        private PropostaRetencao PreencherDataSetPropostaRetencao(DataRow dr)
        {
            PropostaRetencao vRetencao = new PropostaRetencao();

            vRetencao.NumeroPropostaRetencao = Convert.ToInt32(dr["RTNRPROPRT"]);
            vRetencao.NUCTC = Convert.ToString(dr["RTNUPORT"]);
            vRetencao.IdentificadorBPO = Convert.ToString(dr["RTNUBPO"]);
            vRetencao.NumeroContrato = Convert.ToString(dr["RTNROPER"]);
            vRetencao.CodigoIFInteressada = Convert.ToString(dr["RTCODIFINT"]);
            vRetencao.NomeIFInteressada = Convert.ToString(dr["RTNOMEIFINT"]);
            vRetencao.CodigoCorrespondente = Convert.ToInt32(dr["RTCODPROM"]);
            vRetencao.CNPJCorrespondente = Convert.ToString(dr["RTCNPJPROM"]);
            vRetencao.TaxaJurosNominal = Convert.ToDouble(dr["RTTXJRNOM"]);
            vRetencao.TaxaJurosEfetiva = Convert.ToDouble(dr["RTTXJREFET"]);
            vRetencao.TaxaJurosCET = Convert.ToDouble(dr["RTTXJRCET"]);
            vRetencao.QuantidadeDeParcelas = Convert.ToInt32(dr["RTQTDPARC"]);
            vRetencao.ValorParcela = Convert.ToDouble(dr["RTVLRPARC"]);
            vRetencao.ValorOperacao = Convert.ToDouble(dr["RTVLROPER"]);
            vRetencao.DataDeCadastro = Convert.ToDateTime(dr["RTDTCAD"]);
            vRetencao.DataDeSolicitacao = Convert.ToDateTime(dr["RTDTSOL"]);
            vRetencao.DataLimite = Convert.ToDateTime(dr["RTDTLIM"]);

            // Follows the same optional-column rule as the workflow mapper, but under the name
            // RTNRPROPORIGINAL.
            if (dr.Table.Columns.Contains("RTNRPROPORIGINAL"))
                if (dr["RTNRPROPORIGINAL"] != DBNull.Value) { vRetencao.NumeroPropostaOriginal = Convert.ToInt32(dr["RTNRPROPORIGINAL"]); }

            return vRetencao;
        }
        /// <summary>
        /// Maps an operation row. Every column is read unconditionally, mirroring the 21 values
        /// sent by IncluirPropostaRetencaoOperacao, so a missing column or a DBNull in a numeric or
        /// date column throws.
        /// </summary>
        private PropostaRetencaoOperacao PreencherDataSetPropostaRetencaoOperacao(DataRow dr)
        {
            PropostaRetencaoOperacao vRetencao = new PropostaRetencaoOperacao();

            vRetencao.NumeroPropostaRetencao = Convert.ToInt32(dr["PONRPROPRT"]);
            vRetencao.NumeroContrato = Convert.ToString(dr["PONROPER"]);
            vRetencao.SaldoOperacao = Convert.ToDouble(dr["POSLDOPER"]);
            vRetencao.DataSaldo = Convert.ToDateTime(dr["PODTSLD"]);
            vRetencao.ValorParcela = Convert.ToDouble(dr["POVLRPARC"]);
            vRetencao.ValorIOF = Convert.ToDouble(dr["POVLRIOF"]);
            vRetencao.TaxaEfetivaAA = Convert.ToDouble(dr["POTXEFETAA"]);
            vRetencao.TaxaEfetivaAM = Convert.ToDouble(dr["POTXEFETAM"]);
            vRetencao.TaxaCETAA = Convert.ToDouble(dr["POTXCETAA"]);
            vRetencao.TaxaCETAM = Convert.ToDouble(dr["POTXCETAM"]);
            vRetencao.QuantidadeParcelas = Convert.ToInt32(dr["POQTDPARC"]);
            vRetencao.QuantidadeParcelasAberto = Convert.ToInt32(dr["POQTDPARCAB"]);
            vRetencao.QuantidadeParcelasVencidas = Convert.ToInt32(dr["POQTDPARCVCD"]);
            vRetencao.QuantidadeParcelasAVencer = Convert.ToInt32(dr["POQTDPARCVCR"]);
            vRetencao.DataBase = Convert.ToDateTime(dr["PODTBASE"]);
            vRetencao.Data1VctoAberto = Convert.ToDateTime(dr["PODT1VCTOAB"]);
            vRetencao.DataUltimoVencimento = Convert.ToDateTime(dr["PODTULTVCTO"]);
            vRetencao.CodigoPromotora = Convert.ToInt32(dr["POCODPROM"]);
            vRetencao.CodigoEmpregador = Convert.ToInt32(dr["POCODEMPR"]);
            vRetencao.CodigoOrgao = Convert.ToInt32(dr["POCODORGAO"]);
            vRetencao.Observacao = Convert.ToString(dr["POOBSERVACAO"]);

            return vRetencao;
        }
        /// <summary>
        /// Maps one workflow history row; used by both situation lookups.
        /// </summary>
        private PropostaRetencaoEsteira PreencherDataSetPropostaRetencaoEsteira(DataRow dr)
        {
            PropostaRetencaoEsteira vEsteiraProposta = new PropostaRetencaoEsteira();

            vEsteiraProposta.NumeroProposta = Convert.ToInt32(dr["RENRPROPRT"]);
            vEsteiraProposta.Sequencial = Convert.ToInt32(dr["RENRSEQ"]);
            vEsteiraProposta.NumeroAtividade = Convert.ToInt32(dr["RENRATIV"]);
            vEsteiraProposta.SituacaoRetencao = TiposConsig.ConverterTipoSituacaoPropostaRetencao(Convert.ToString(dr["RESITPROP"]));
            vEsteiraProposta.DataLancamento = Convert.ToDateTime(dr["REDTSIT"]);
            vEsteiraProposta.CodigoUsuario = Convert.ToInt32(dr["REUSUCAD"]);
            vEsteiraProposta.CodigoMotivo = Convert.ToInt32(dr["RECODMOTI"]);
            if (dr.Table.Columns.Contains("RENRPROPORIGINAL"))
                if (dr["RENRPROPORIGINAL"] != DBNull.Value) { vEsteiraProposta.NumeroPropostaOriginal = Convert.ToInt32(dr["RENRPROPORIGINAL"]); }

            return vEsteiraProposta;
        }
        /// <summary>
        /// Maps a note row. OBVISUOBS above 0 sets ObservacaoInterna, so 1 gives true and 0 gives
        /// false.
        /// </summary>
        private PropostaObservacao PreencherDataSetPropostaObservacao(DataRow dr)
        {
            PropostaObservacao vObservacao = new PropostaObservacao();

            vObservacao.NumeroProposta = Convert.ToInt32(dr["OBNRPROPRT"]);
            vObservacao.Sequencial = Convert.ToInt32(dr["OBNRSEQ"]);
            vObservacao.Observacao = Convert.ToString(dr["OBOBS"]);
            vObservacao.DataObservacao = Convert.ToDateTime(dr["OBDTCAD"]);
            vObservacao.CodigoUsuario = Convert.ToInt32(dr["OBUSUCAD"]);
            vObservacao.ObservacaoInterna = Convert.ToInt32(dr["OBVISUOBS"]) > 0;
            vObservacao.LoginUsuario = Convert.ToString(dr["USLOGIN"]);

            return vObservacao;
        }
        /// <summary>
        /// Registers a document's metadata for a proposal. The type enum is converted to its
        /// integer code and the extension is upper-cased, so "pdf" is sent as "PDF"; a null
        /// pExtensao throws before the procedure is called.
        /// </summary>
        public void IncluirDocumento(Int32 pNumeroProposta, String pNomeArquivo, TiposConsig.TipoDocumento pTipoDocumento,
                                String pExtensao, Int32 pTamanho, Int32 pCodigoUsuario)
        {
            Object[] vParameters = new Object[7];
            vParameters[0] = pNumeroProposta;
            vParameters[1] = pNomeArquivo;
            vParameters[2] = TiposConsig.ConverterTipoDocumentoInt(pTipoDocumento);
            vParameters[3] = pExtensao.ToUpper();
            vParameters[4] = pTamanho;
            vParameters[5] = pCodigoUsuario;
            vParameters[6] = DateTime.Now;

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_RETENCAO_DOCUMENTOS_INCLUIR, ref vParameters);
        }
        /// <summary>
        /// Removes a document by its file id, sending the user code and the current local time with
        /// it.
        /// </summary>
        public void ExcluirDocumento(Int32 pIDArquivo, Int32 pCodigoUsuario)
        {
            Object[] vParameters = new Object[3];
            vParameters[0] = pIDArquivo;
            vParameters[1] = pCodigoUsuario;
            vParameters[2] = DateTime.Now;

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_RETENCAO_DOCUMENTOS_EXCLUIR, ref vParameters);
        }
        /// <summary>
        /// Finds the store code for a promoter and contract number, returned through the last slot.
        /// 0 goes in as the placeholder, and a null reference there converts to 0.
        /// </summary>
        public Int32 ConsultarLojaRetencaoOperacao(Int32 pCodigoPromotora, String pNumeroContrato)
        {
            Object[] vParameters = new Object[3];
            vParameters[0] = pCodigoPromotora;
            vParameters[1] = pNumeroContrato;
            vParameters[2] = 0;

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_RETENCAO_LOCALIZAR_PV, ref vParameters);
            int pCodigoLoja = Convert.ToInt32(vParameters[vParameters.Length - 1]);
            return pCodigoLoja;
        }

        /// <summary>
        /// Lists a proposal's documents, returning an empty collection when there is no table or no
        /// rows.
        /// </summary>
        public PropostaDocumentos ConsultarDocumentosProposta(Int32 pNumeroProposta)
        {
            Object[] vParameters = new Object[1];
            vParameters[0] = pNumeroProposta;

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_RETENCAO_DOCUMENTOS_CONSULTAR, ref vParameters);
            PropostaDocumentos vDocumentos = new PropostaDocumentos();

            // This guard tests Tables.Count rather than null, so an empty DataSet returns no
            // documents instead of failing on Tables[0].
            if (vData.Tables.Count > 0 && vData.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow vRow in vData.Tables[0].Rows) { vDocumentos.Add(this.PreencherDataSetPropostaDocumento(vRow)); }
            }

            return vDocumentos;
        }

        /// <summary>
        /// Maps a document row, converting the extension and type columns through TiposConsig. The
        /// audit fields are written into the DadosCadastro object already present on the new
        /// PropostaDocumento, so that object must exist after construction.
        /// </summary>
        private PropostaDocumento PreencherDataSetPropostaDocumento(DataRow dr)
        {
            PropostaDocumento vDocumento = new PropostaDocumento();

            vDocumento.IDArquivo = Convert.ToInt32(dr["PDIDARQ"]);
            vDocumento.NumeroProposta = Convert.ToInt32(dr["PDNRPROPRT"]);
            vDocumento.NomeArquivo = Convert.ToString(dr["PDNOMEARQ"]);
            vDocumento.ExtensaoArquivo = TiposConsig.ConverterTipoExtensaoArquivo(Convert.ToString(dr["PDEXTENSAO"]));
            vDocumento.Tamanho = Convert.ToInt32(dr["PDTAMANHO"]);
            vDocumento.TipoDocumento = TiposConsig.ConverterTipoDocumento(Convert.ToInt32(dr["PDTIPODOC"]));
            vDocumento.DadosCadastro.UsuarioInclusao = Convert.ToString(dr["PDUSUCAD"]);
            vDocumento.DadosCadastro.DataDeCadastro = Convert.ToDateTime(dr["PDDTCAD"]);
            vDocumento.DadosCadastro.UsuarioAlteracao = Convert.ToString(dr["PDUSUALT"]);
            vDocumento.DadosCadastro.DataDeAlteracao = Convert.ToDateTime(dr["PDDTALT"]);

            return vDocumento;
        }

        /// <summary>
        /// Lists retention blocks for a CPF. The block type is fixed to Retencao and converted to
        /// its stored code, so no other block type is requested.
        /// </summary>
        public PropostaBloqueios ConsultarBloqueioPropostaCPF(String pCPF)
        {
            Object[] vParameters = new Object[2];
            vParameters[0] = pCPF;
            vParameters[1] = TiposConsig.ConverterTipoBloqueioProposta(TiposConsig.TipoBloqueioProposta.Retencao);

            DataSet vData = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_BLOQUEIO_RETENCAO_CONSULTAR_CPF, ref vParameters);
            PropostaBloqueios vBloqueios = new PropostaBloqueios();

            if (vData.Tables.Count > 0 && vData.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow vRow in vData.Tables[0].Rows) { vBloqueios.Add(this.PreencherDataSetPropostaBloqueio(vRow)); }
            }

            return vBloqueios;
        }

        /// <summary>
        /// Maps a block row. DescricaoAtividade is set to an empty string; only the activity number
        /// is read.
        /// </summary>
        private PropostaBloqueio PreencherDataSetPropostaBloqueio(DataRow dr)
        {
            PropostaBloqueio vBloqueio = new PropostaBloqueio();

            vBloqueio.NumeroProposta = Convert.ToInt32(dr["PBNRPROP"]);
            vBloqueio.TipoBloqueioProposta = TiposConsig.ConverterTipoBloqueioProposta(Convert.ToString(dr["PBTPPROP"]));
            vBloqueio.CPF = Convert.ToString(dr["PBCPF"]);
            vBloqueio.LoginUsuario = Convert.ToString(dr["PBLOGIN"]);
            vBloqueio.DataBloqueio = Convert.ToDateTime(dr["PBDTBLOQ"]);
            vBloqueio.NumeroAtividade = Convert.ToInt32(dr["PBNRATIV"]);
            vBloqueio.DescricaoAtividade = String.Empty;

            return vBloqueio;
        }
    }
}
