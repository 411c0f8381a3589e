/*
 * Turns proposal reads and writes into stored procedure calls through AcessoTabelasJD. Each write
 * packs its arguments into an object array in a fixed order. Enums go through extension
 * converters, booleans become "S"/"N" or 1/0, and many writes add DateTime.Now; some also pass
 * parallel arrays of parameter names, DbTypes and directions. Results come back in one of two
 * ways: read from the array's last slots after the call, or as a DataSet whose rows the private
 * Preencher mappers turn into DML objects. The fuller proposal lookups chain further queries for
 * transfer and refinance data, chosen by the proposal type.
 */
using TELVOVIO.BPOBack.BLL;
using TELVOVIO.BPOBack.DML;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Dados;
using TELVOVIO.Util;
using TELVOVIO.Util.Tipos;
using System;
using System.Data;
using System.Linq;

namespace TELVOVIO.BPOConsig.DAL
{
    /// <summary>
    /// Internal, so only code in this assembly can use it. All database work goes through
    /// AcessoTabelasJD in two shapes. One is a call that takes only a routine name and a ref array.
    /// The other also takes parallel arrays of names, DbTypes and directions. Writes use
    /// ExecutarRequisicao and reads use ObterRegistros or ObterRegistros2, each in one of these two
    /// shapes.
    /// </summary>
    internal class DispatcherProposta : DispatcherBaseJD
    {
        #region Constante Procedures Entidade Proposta
        /// <summary>
        /// Each constant names one database routine, and most methods here call exactly one of
        /// them. The array a method builds has to match its routine in count and order, so pointing
        /// a constant at another routine means re-checking every array that uses it.
        /// </summary>
        private const string PROC_PROPOSTA_INCLUIR = "JD_SP_PROPOSTA_INCLUIR_V19";
        private const string PROC_PROPOSTA_ATUALIZAR = "JD_SP_PROPOSTA_ATUALIZAR_V7";
        private const string PROC_PROPOSTA_ATUALIZAR_NROPER = "JD_SP_PROPOSTA_ATUALIZAR_NROPER";
        private const string PROC_PROPOSTA_ATUALIZAR_ORIGENS = "JD_SP_PROPOSTA_ATUALIZAR_ORIGENS";
        private const string PROC_PROPOSTA_ATUALIZAR_FORMALIZACAO = "JD_SP_PROPOSTA_ATUALIZAR_FORMALIZACAO";
        /// <summary>
        /// Called by AtualizarPropostaKapMug. The identifier it stores is read back by
        /// PreencherDataSetProposta from PRIDKAPMUG, where a stored "0" becomes an empty
        /// IDFormalizacao.
        /// </summary>
        private const string PROC_PROPOSTA_ATUALIZAR_IDFORMALIZACAO = "JD_SP_PROPOSTA_ATUALIZAR_IDFORMALIZACAO_V2";
        private const string PROC_PROPOSTA_ATUALIZAR_IDEXT = "JD_SP_PROPOSTA_ATUALIZAR_IDEXT";
        private const string PROC_PROPOSTA_ATUALIZAR_OPERCONS = "JD_SP_PROPOSTA_ATUALIZAR_OPERCONS";
        private const string PROC_PROPOSTA_ATUALIZAR_VLRCMSS = "JD_SP_PROPOSTA_ATUALIZAR_VLRCMS";
        private const string PROC_PROPOSTA_ATUALIZAR_VLRCOMPRA = "JD_SP_PROPOSTA_ATUALIZAR_VLRCOMPRA";
        private const string PROC_PROPOSTA_ATUALIZAR_TC_SEGURO = "JD_SP_PROPOSTA_ATUALIZAR_TC_SEGURO";
        private const string PROC_PROPOSTA_ATUALIZAR_ADE = "JD_SP_PROPOSTA_ATUALIZAR_ADE";
        private const string PROC_PROPOSTA_ATUALIZAR_URLCCB = "JD_SP_PROPOSTA_ATUALIZAR_URLCCB_V2";
        private const string PROC_PROPOSTA_ATUALIZAR_URLCCB2 = "JD_SP_PROPOSTA_ATUALIZAR_URLCCB2_V2";
        private const string PROC_PROPOSTA_ATUALIZAR_NRLOTE = "JD_SP_PROPOSTA_ATUALIZAR_NRLOTE_V2";
        private const string PROC_PROPOSTA_ATUALIZAR_IDCCB = "JD_SP_PROPOSTA_ATUALIZAR_IDCCB";
        private const string PROC_PROPOSTA_ATUALIZAR_DTDESEMBOLSO = "JD_SP_PROPOSTA_ATUALIZAR_DTDESEMBOLSO_V2";
        private const string PROC_PROPOSTA_ATUALIZAR_DTLIMITFORMALIZ = "JD_SP_PROPOSTA_ATUALIZAR_DTLIMITFORMALIZ";
        private const string PROC_PROPOSTA_ATUALIZAR_URLFORMALIZ = "JD_SP_PROPOSTA_ATUALIZAR_URLFORMALIZ";
        private const string PROC_PROPOSTA_ATUALIZAR_TPENVFORMALIZ = "JD_SP_PROPOSTA_ATUALIZAR_TPENVFORMALIZ";
        private const string PROC_PROPOSTA_ATUALIZAR_AVERBSN = "JD_SP_PROPOSTA_ATUALIZAR_AVERBSN_V2";
        private const string PROC_PROPOSTA_VINCULARCLIENTE = "JD_SP_PROPOSTA_VINCULAR_CLIENTE";
        private const string PROC_PROPOSTA_REFINPORT_VINCULAR = "JD_SP_PROPOSTA_REFINPORT_VINCULAR";
        /// <summary>
        /// Shared by the list and count methods of the consignado queue. Both send the same leading
        /// filters. They differ in the "N" or "S" value at the same position, and in whether rows
        /// or trailing output slots are read afterwards.
        /// </summary>
        private const string PROC_PROP_CONSULTAR_ESTEIRA_CONSIG_PROPOSTAS = "JD_SP_PROP_CONSULTAR_ESTEIRA_CONSIG_PROPOSTAS_V6";
        private const string PROC_PROP_CONSULTAR_PROPOSTA_ESTEIRA = "JD_SP_PROP_CONSULTAR_PROPOSTA_ESTEIRA_V1";
        /// <summary>
        /// Same list and count pairing as the consignado queue, used by
        /// ConsultarEsteiraFGTSProposta and ConsultarEsteiraFGTSQtdProposta, with a 24-value array
        /// instead of 26.
        /// </summary>
        private const string PROC_PROP_CONSULTAR_ESTEIRA_FGTS_PROPOSTAS = "JD_SP_PROP_CONSULTAR_ESTEIRA_FGTS_PROPOSTAS_V7";
        /// <summary>
        /// Same pairing for the ClubeBeneficios queue, with a 21-value array and no proposal-type
        /// filter.
        /// </summary>
        private const string PROC_PROP_CONSULTAR_ESTEIRA_CLUBE_BENEFICIOS_PROPOSTAS = "JD_SP_PROP_CONSULTAR_ESTEIRA_CLUBE_BENEFICIOS_PROPOSTAS_V3";
        #endregion
        #region Constante Procedures Entidade PropostaObservacao
        private const string PROC_PROPOSTA_OBSERVACAO_INCLUIR = "JD_SP_PROPOSTA_OBSERVACAO_INCLUIR";
        /// <summary>
        /// Takes the user code as well as the proposal number, so which notes come back for that
        /// user is decided by the routine.
        /// </summary>
        private const string PROC_PROPOSTA_OBSERVACAO_CONSULTAR = "JD_SP_PROPOSTA_OBSERVACAO_CONSULTAR";
        #endregion
        #region Constante Procedures Entidade PropostaEsteira
        private const string PROC_PROPOSTA_ESTEIRA_INCLUIR = "JD_SP_PROPOSTA_ESTEIRA_INCLUIR_V3";
        /// <summary>
        /// Read by ConsultarSituacaoProposta. Its rows are mapped by
        /// PreencherDataSetPropostaSituacao, whose situation, action, motive and activity fields
        /// match the values IncluirEsteiraProposta sends.
        /// </summary>
        private const string PROC_PROPOSTA_ESTEIRA_CONSULTAR = "JD_SP_PROPOSTA_ESTEIRA_CONSULTAR_V3";
        private const string PROC_PROPOSTA_ESTEIRA_RETORNARFLUXO = "JD_SP_PROPOSTA_ESTEIRA_RETORNARFLUXO_V3";
        #endregion
        #region Constante Procedures Entidade Proposta
        /// <summary>
        /// The lookups from here to PROC_PROPOSTA_CONSULTAR_USUARIO, except
        /// PROC_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA, all feed PreencherDataSetProposta. That mapper
        /// reads its columns without a presence check, apart from USLOGIN and
        /// PRAUTENTICACAOFORMALIZACAO, so these result sets have to keep all the others.
        /// </summary>
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_V21";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_IDFORMALIZACAO = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_IDFORMALIZACAO_V15";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_IDEXT = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_IDEXT_V17";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_NROPER = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_NROPER_V17";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_PORTABILIDADE = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_PORTABILIDADE_V19";
        /// <summary>
        /// Unlike its neighbours, this routine's rows are mapped inline in
        /// ConsultarPropostaEsteira. That method needs OPDTLIQ to filter rows and reads the
        /// CL-prefixed client columns.
        /// </summary>
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA_V18";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_ATIVIDADE = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_ATIVIDADE_V18";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_NRLOTE = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_NRLOTE_V10";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_IDCCB = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_IDCCB_V11";
        private const string PROC_PROPOSTA_CONSULTAR_USUARIO = "JD_SP_PROPOSTA_CONSULTAR_USUARIO_V20";
        /// <summary>
        /// Sits among the lookups but is an update, called by AtualizarPropostaDataBase with just
        /// the number and the date.
        /// </summary>
        private const string PROC_PROPOSTA_DTBASE_ATUALIZAR = "JD_SP_PROPOSTA_DTBASE_ATUALIZAR";
        #endregion
        #region Constante Procedures Entidade PropostaDocumentos
        /// <summary>
        /// The three document lookups (by proposal, by proposal and type, and by file id) all map
        /// rows through PreencherDataSetPropostaDocumento, so they share one column set.
        /// </summary>
        private const string PROC_PROPOSTA_DOCUMENTOS_CONSULTAR = "JD_SP_PROPOSTA_DOCUMENTOS_CONSULTAR_V2";
        private const string PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_TIPO = "JD_SP_PROPOSTA_DOCUMENTOS_CONSULTAR_TIPO_V2";
        private const string PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_ID = "JD_SP_PROPOSTA_DOCUMENTOS_CONSULTAR_ID_V2";
        private const string PROC_PROPOSTA_DOCUMENTOS_INCLUIR = "JD_SP_PROPOSTA_DOCUMENTOS_INCLUIR_V2";
        private const string PROC_PROPOSTA_DOCUMENTOS_EXCLUIR = "JD_SP_PROPOSTA_DOCUMENTOS_EXCLUIR";
        #endregion
        #region Constante Procedures Entidade Endereco
        private const string PROC_PROPOSTA_ENDERECO_INCLUIR = "JD_SP_PROPOSTA_ENDERECOINCLUIR";
        private const string PROC_PROPOSTA_ENDERECO_CONSULTAR = "JD_SP_PROPOSTA_ENDERECO_CONSULTAR";
        private const string PROC_PROPOSTA_ENDERECO_ALTERAR = "JD_SP_PROPOSTA_ENDERECO_ALTERAR";
        #endregion
        #region Constante Procedures Entidade PropostaBeneficiario
        /// <summary>
        /// Lookup by external identifier, used by the String overload of
        /// ConsultarBeneficiarioProposta. The Int32 overload uses
        /// PROC_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO, and both map the same PB columns.
        /// </summary>
        private const string PROC_PROPOSTA_BENEFICIARIO_CONSULTAR_IDEXT = "JD_SP_PROPOSTA_BENEFICIARIO_CONSULTAR_IDEXT";
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO_V4";
        private const string PROC_PROPOSTA_BENEFICIARIO_ALTERAR = "JD_SP_PROPOSTA_BENEFICIARIO_ALTERAR_V4";
        #endregion
        #region Constante Procedures Entidade PropostaTransfer
        /// <summary>
        /// IncluirPropostaDadosTransf writes the PT fields and ConsultarPropostaTransfer reads
        /// them. The read also returns PTNRLIB, PTDTCTC and PTNUCTC, which the insert does not
        /// send.
        /// </summary>
        private const string PROC_PROPOSTA_TRANSF_INCLUIR = "JD_SP_PROPOSTA_TRANSFER_INCLUIR_V7";
        private const string PROC_PROPOSTA_TRANSF_ALTERAR = "JD_SP_PROPOSTA_TRANSFER_ALTERAR_V5";
        private const string PROC_PROPOSTA_TRANSF_CONSULTAR = "JD_SP_PROPOSTA_TRANSFER_CONSULTAR_V6";
        private const string PROC_PROPOSTA_TRANSF_ATUALIZAR_CC = "JD_SP_PROPOSTA_TRANSFER_ATUALIZAR_CC";
        private const string PROC_PROPOSTA_TRANSF_ATUALIZAR_INTENCIONARCOMPRA = "JD_SP_PROPOSTA_TRANSFER_ATUALIZAR_INTENCIONARCOMPRA_V1";
        #endregion
        #region Constante Procedures Entidade PropostaBloqueio
        /// <summary>
        /// Per-proposal lookup, then the whole list of blocks. Both map rows through
        /// PreencherDataSetPropostaBloqueio, and the list routine takes no parameters.
        /// </summary>
        private const string PROC_PROPOSTA_BLOQUEIO_CONSULTAR = "JD_SP_PROPOSTA_BLOQUEIO_CONSULTAR_V2";
        private const string PROC_PROPOSTA_BLOQUEIO_LISTA = "JD_SP_PROPOSTA_BLOQUEIO_LISTA";
        private const string PROC_PROPOSTA_BLOQUEIO_INCLUIR = "JD_SP_PROPOSTA_BLOQUEIO_INCLUIR";
        private const string PROC_PROPOSTA_BLOQUEIO_EXCLUIR = "JD_SP_PROPOSTA_BLOQUEIO_EXCLUIR_V3";
        private const string PROC_PROPOSTA_BLOQUEIO_EXCLUIR_LOGIN = "JD_SP_PROPOSTA_BLOQUEIO_EXCLUIR_LOGIN";
        #endregion
        #region Constante Procedures Entidade PropostaRefin
        /// <summary>
        /// Contract-level refinance routines and their parcel routines. IncluirPropostaDadosRefin
        /// calls the contract insert first, then the parcel insert once per parcel.
        /// </summary>
        private const string PROC_PROPOSTA_REFIN_EXCLUIR = "JD_SP_PROPOSTA_REFIN_EXCLUIR_V2";
        private const string PROC_PROPOSTA_REFIN_INCLUIR = "JD_SP_PROPOSTA_REFIN_INCLUIR_V2";
        private const string PROC_PROPOSTA_REFIN_ALTERAR = "JD_SP_PROPOSTA_REFIN_ALTERAR";
        private const string PROC_PROPOSTA_REFIN_CONSULTAR = "JD_SP_PROPOSTA_REFIN_CONSULTAR_V2";
        private const string PROC_PROPOSTA_REFIN_PARCELAS_INCLUIR = "JD_SP_PROPOSTA_REFIN_PARCELAS_INCLUIR";
        private const string PROC_PROPOSTA_REFIN_PARCELAS_CONSULTAR = "JD_SP_PROPOSTA_REFIN_PARCELAS_CONSULTAR";
        #endregion
        #region Constante Procedures Entidade PropostaHistorico
        /// <summary>
        /// Rows use PH-prefixed columns and go through PreencherDataSetPropostaHistorico, not the
        /// main proposal mapper.
        /// </summary>
        private const string PROC_PROPOSTA_HISTORICO_CONSULTAR = "JD_SP_PROPOSTA_HISTORICO_CONSULTAR_V3";
        #endregion
        #region Constante Procedures Entidade PropostaParcelas
        private const string PROC_PROPOSTA_PARCELAS_CONSULTAR = "JD_SP_PROPOSTA_PARCELAS_CONSULTAR";
        private const string PROC_PROPOSTA_PARCELAS_INCLUIR = "JD_SP_PROPOSTA_PARCELAS_INCLUIR";
        private const string PROC_PROPOSTA_PARCELAS_EXCLUIR = "JD_SP_PROPOSTA_PARCELAS_EXCLUIR";
        private const string PROC_PROPOSTA_PARCELAS_ATUALIZAR_NRTIT = "JD_SP_PROPOSTA_PARCELAS_ATUALIZAR_NRTIT";
        #endregion
        #region Constante Procedures Entidade BackOffice
        private const string PROC_PROPOSTA_INTEGRACAO_BACKOFFICE = "JD_SP_PROPOSTA_INTEGRACAO_BACKOFFICE_V15";
        #endregion
        #region Constante Procedures Entidade PropostaFGTSParcela
        /// <summary>
        /// FGTS parcels use FG-prefixed columns and carry only number, due date and value, unlike
        /// the PP parcels of PROC_PROPOSTA_PARCELAS_CONSULTAR.
        /// </summary>
        private const string PROC_PROPOSTA_FGTS_PARCELAS_CONSULTAR = "JD_SP_PROPOSTA_FGTS_PARCELAS_CONSULTAR";
        private const string PROC_PROPOSTA_FGTS_PARCELAS_INCLUIR = "JD_SP_PROPOSTA_FGTS_PARCELAS_INCLUIR";
        #endregion
        #region Constante Procedures Entidade Proposta Integrada
        /// <summary>
        /// ConsultaPropostaIntegrada only checks whether this routine returns any row.
        /// </summary>
        private const string PROC_PROPOSTA_CONSULTAR_PROPOSTA_INTEGRADA = "JD_SP_PROPOSTA_CONSULTAR_PROPOSTA_INTEGRADA_V1";
        #endregion
        #region Métodos Proposta
        /// <summary>
        /// Returns whatever the call leaves in the final element of the 45-value array, converted
        /// with Convert.ToInt32. The trailing 0 is that placeholder, and if nothing replaces it the
        /// method returns 0. A new parameter must therefore be inserted before it, never appended
        /// after it. Only the authentication type has a default, Padrao, so callers that omit it
        /// send that value.
        /// </summary>
        public Int32 IncluirProposta(TiposConsig.OrigemProposta pOrigemProposta, TiposConsig.TipoProposta pTipoProposta, DateTime pDataBase, Int32 pCodigoCliente, Double pValorSolicitado, Double pValorIOF, Double pValorFinanciado, Int32 pQtdParcelas, Double pValorParcela, Double pValorBruto, Double pValorLiquidoCliente, Double pValorCompra, Double pValorRefin, Double pValorTC, Double pValorSeguro, Double pTaxaCLAM, Double pTaxaCLAA, Double pTaxaAPAM, Double pTaxaAPAA, Double pTaxaNOMAM, Double pTaxaNOMAA, Double pTaxaCETAM, Double pTaxaCETAA, String pCodigoMatriz, String pCodigoPromotora, String pCodigoGerente, String pCodigoOperador, String pCodigoLoja, Int32 pCodigoEmpregador, Int32 pCodigoOrgao, Int32 pCodigoTabelaFinanciamento, DateTime pData1Vcto, DateTime pDataUltVcto, String pNumeroContrato, Int32 pCodigoProponente, Boolean pSaqueTotalFGTS, String pIDExterno, Int32 pNumeroLote, Int32 pCodigoUsuario, Int32 pNrPropOrigTransferAcerto, String pNumeroCessao, int pCodigoClubeBeneficios, TiposConsig.TipoAutenticacaoFormalizacao pAutenticacaoFormalizacao = TiposConsig.TipoAutenticacaoFormalizacao.Padrao)
        {
            // Enum arguments become stored codes here. OrigemProposta goes through ToDefaultValue,
            // which PreencherDataSetProposta reverses with GetEnumValueFromDefaultValue.
            // TipoProposta goes through ConverterTipoProposta and is read back from PRTPPROP. The
            // FGTS flag goes out as "S" or "N", and the read side treats only "S" as true.
            // DateTime.Now is the local clock of the machine running this code when the array is
            // built.
            var array = new object[] {
                pOrigemProposta.ToDefaultValue(),
                pTipoProposta.ConverterTipoProposta(),
                pDataBase,
                pCodigoCliente,
                pValorSolicitado,
                pValorIOF,
                pValorFinanciado,
                pQtdParcelas,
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
                pNumeroContrato,
                pCodigoProponente,
                pSaqueTotalFGTS ? "S" : "N",
                pIDExterno,
                pNumeroLote,
                pCodigoUsuario,
                DateTime.Now,
                pNrPropOrigTransferAcerto,
                pNumeroCessao,
                pCodigoClubeBeneficios,
                pAutenticacaoFormalizacao.ToDefaultValue(),
                0
            };

            // The array is passed by ref, so any element the call replaces is visible in array
            // afterwards; the next line depends on that.
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_INCLUIR, ref array);
            // With 45 values the index read is 44, the slot that held the 0 placeholder.
            return Convert.ToInt32(array[array.Length - 1]);
        }

        /// <summary>
        /// Rewrites the financial figures of an existing proposal in one 17-value call. Only the
        /// annual rates are sent (CLAA, APAA, NOMAA, CETAA); the monthly rates given to
        /// IncluirProposta have no argument here. The user code and DateTime.Now close the array,
        /// and nothing is read back from it.
        /// </summary>
        public void AtualizarProposta(Int32 pNumeroProposta, DateTime pDataBase, Double pValorSolicitado, Double pValorIOF, Double pValorFinanciado, Double pValorLiquido, Int32 pQtdParcelas, Double pValorParcela, Double pValorBruto, Double pTaxaCLAA, Double pTaxaAPAA, Double pTaxaNOMAA, Double pTaxaCETAA, DateTime pData1Vcto, DateTime pDataUltVcto, Int32 pCodigoUsuario)
        {
            var array = new object[] { pNumeroProposta, pDataBase, pValorSolicitado, pValorIOF, pValorFinanciado, pValorLiquido, pQtdParcelas, pValorParcela, pValorBruto, pTaxaCLAA, pTaxaAPAA, pTaxaNOMAA, pTaxaCETAA, pData1Vcto, pDataUltVcto, pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR, ref array);
        }
        /// <summary>
        /// Four values in this order: number, pCodigoOrgao, user code and DateTime.Now. None of the
        /// other codes passed to IncluirProposta, such as pCodigoMatriz or pCodigoPromotora, is
        /// sent.
        /// </summary>
        public void AtualizarPropostaOrigens(Int32 pNumeroProposta, Int32 pCodigoOrgao, Int32 pCodigoUsuario)
        {
            var array = new object[] { pNumeroProposta, pCodigoOrgao, pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_ORIGENS, ref array);
        }
        /// <summary>
        /// The enum is converted with ConverterTipoFormalizacao before the call.
        /// PreencherDataSetProposta turns PRTPFORMALIZ back with the string form of the same
        /// converter, so both directions must agree for a value to come back as the one written.
        /// </summary>
        public void AtualizarPropostaTipoFormalizacao(Int32 pNumeroProposta, TiposConsig.TipoFormalizacao pTipoFormalizacao, Int32 pCodigoUsuario)
        {
            object[] array = new object[] { pNumeroProposta, pTipoFormalizacao.ConverterTipoFormalizacao(), pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_FORMALIZACAO, ref array);
        }
        /// <summary>
        /// Writes the formalization identifier together with the authentication type. Because
        /// pAutenticacaoFormalizacao defaults to Padrao, a caller that leaves it out sends Padrao's
        /// code, not the value already stored. On the read side a stored "0" identifier comes back
        /// as String.Empty in IDFormalizacao.
        /// </summary>
        public void AtualizarPropostaKapMug(Int32 pNumeroProposta, String pIDFormalizacao, Int32 pCodigoUsuario, TiposConsig.TipoAutenticacaoFormalizacao pAutenticacaoFormalizacao = TiposConsig.TipoAutenticacaoFormalizacao.Padrao)
        {
            var array = new object[] { 
                pNumeroProposta, 
                pIDFormalizacao, 
                pCodigoUsuario, 
                DateTime.Now,
                pAutenticacaoFormalizacao.ToDefaultValue()
            };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_IDFORMALIZACAO, ref array);
        }
        public void AtualizarPropostaIDExterno(Int32 pNumeroProposta, String pIDExterno, Int32 pCodigoUsuario)
        {
            String[] parametros = { "@NRPROP", "@IDEXT", "@USUALT", "@DATAEHORA" };
            var array = new object[] { pNumeroProposta, pIDExterno, pCodigoUsuario, DateTime.Now };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String, DbType.Int32, DbType.DateTime };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_IDEXT, parametros, ref array, parametrosType, parametroDirection);
        }
        /// <summary>
        /// Two values only, with no user code or time stamp. The text is read back as
        /// NumeroOperacaoConsignada from PROPERCONS by the proposal and queue mappers.
        /// </summary>
        public void AtualizarPropostaOperacaoConsignada(Int32 pNumeroProposta, String pNumeroOperacao)
        {
            var array = new object[] { pNumeroProposta, pNumeroOperacao };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_OPERCONS, ref array);
        }
        /// <summary>
        /// Stores the commission alone. PreencherDataSetProposta reads it back as ValorComissao
        /// from PRVLRCMSS, and the history mapper reads it from PHVLRCMSS.
        /// </summary>
        public void AtualizarPropostaValorComissao(Int32 pNumeroProposta, Double pValorComissao)
        {
            var array = new object[] { pNumeroProposta, pValorComissao };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_VLRCMSS, ref array);
        }
        /// <summary>
        /// ValorCompra is also sent at insert time by IncluirProposta. This call sends a new value
        /// afterwards, without the user code or time stamp that AtualizarProposta carries.
        /// </summary>
        public void AtualizarPropostaValorCompra(Int32 pNumeroProposta, Double pValorCompra)
        {
            var array = new object[] { pNumeroProposta, pValorCompra };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_VLRCOMPRA, ref array);
        }
        /// <summary>
        /// The signature takes both amounts, so this class has no way to send one without the
        /// other. They come back as ValorTC from PRVLRTC and ValorSeguro from PRVLRSEG.
        /// </summary>
        public void AtualizarPropostaTCeSeguro(Int32 pNumeroProposta, Double pValorTC, Double pValorSeguro)
        {
            var array = new object[] { pNumeroProposta, pValorTC, pValorSeguro };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_TC_SEGURO, ref array);
        }
        public void AtualizarPropostaNROper(Int32 pNumeroProposta, String pNumeroOperacao)
        {
            String[] parametros = { "@NRPROP", "@NROPER" };
            var arrayApoio = new object[] { pNumeroProposta, pNumeroOperacao };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_NROPER, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// Sends only the number and the date, with no user or time stamp. The date is read back as
        /// DataBase from PRDTBASE.
        /// </summary>
        public void AtualizarPropostaDataBase(Int32 pNumeroProposta, DateTime pDataBase)
        {
            var array = new object[] { pNumeroProposta, pDataBase };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_DTBASE_ATUALIZAR, ref array);
        }
        /// <summary>
        /// Read back as NumeroADE from PRADE by both the proposal mapper and the queue mappers.
        /// </summary>
        public void AtualizarPropostaADE(Int32 pNumeroProposta, String pADE)
        {
            var array = new object[] { pNumeroProposta, pADE };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_ADE, ref array);
        }
        public void AtualizarPropostaURLCCB(Int32 pNumeroProposta, String pURL)
        {
            String[] parametros = { "@NRPROP", "@URLCCB" };
            var arrayApoio = new object[] { pNumeroProposta, pURL };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_URLCCB, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        public void AtualizarPropostaURLCCB2(Int32 pNumeroProposta, String pURL)
        {
            String[] parametros = { "@NRPROP", "@URLCCB2" };
            var arrayApoio = new object[] { pNumeroProposta, pURL };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_URLCCB2, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// Sets the lot number with user code and time. ConsultarPropostasNRLote selects by this
        /// number, and the consignado and FGTS queue filters accept a pNumeroLote.
        /// </summary>
        public void AtualizarPropostaNRLOTE(Int32 pNumeroProposta, Int32 pNumeroLote, Int32 pCodigoUsuario)
        {
            var array = new object[] { pNumeroProposta, pNumeroLote, pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_NRLOTE, ref array);
        }
        /// <summary>
        /// ConsultarPropostaIDCCB finds a proposal by the identifier written here and maps only its
        /// first matching row.
        /// </summary>
        public void AtualizarPropostaIDCCB(Int32 pNumeroProposta, String pIDCCB)
        {
            var array = new object[] { pNumeroProposta, pIDCCB };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_IDCCB, ref array);
        }
        /// <summary>
        /// The paid flag goes out as "S" for true and "N" for false, and PreencherDataSetProposta
        /// sets PropostaPaga only when PRPAGOSN equals "S", so false → "N" → false. That mapper
        /// reads the date with a plain Convert.ToDateTime, while the queue mappers replace a DBNull
        /// PRDTDESEMBOLSO with Constantes.DataIndeterminada.
        /// </summary>
        public void AtualizarPropostaDtDesembolso(Int32 pNumeroProposta, DateTime pDataDesembolso, Boolean pPropostaPaga)
        {
            String[] parametros = { "@NRPROP", "@DTDESEMBOLSO", "@PAGOSN" };
            var arrayApoio = new object[] { pNumeroProposta, pDataDesembolso, pPropostaPaga ? "S" : "N" };
            var parametrosType = new DbType[] { DbType.Int32, DbType.DateTime, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_DTDESEMBOLSO, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// When PRDTLIMITFORMALIZ is DBNull, the consignado and FGTS queue mappers show
        /// Constantes.DataIndeterminada instead. The main proposal mapper does not read this
        /// column.
        /// </summary>
        public void AtualizarPropostaDtLimiteFormalizacao(Int32 pNumeroProposta, DateTime pDataLimiteFormalizacao)
        {
            String[] parametros = { "@NRPROP", "@DTLIMITFORMALIZ" };
            var arrayApoio = new object[] { pNumeroProposta, pDataLimiteFormalizacao };
            var parametrosType = new DbType[] { DbType.Int32, DbType.DateTime };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_DTLIMITFORMALIZ, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// Read back as URLFormalizacao from PRURLFORMALIZ by the main mapper and all three queue
        /// mappers.
        /// </summary>
        public void AtualizarPropostaURLFormalizacao(Int32 pNumeroProposta, String pURLFormalizacao)
        {
            String[] parametros = { "@NRPROP", "@URLFORMALIZ" };
            var arrayApoio = new object[] { pNumeroProposta, pURLFormalizacao };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_URLFORMALIZ, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// Converted with ConverterTipoEnvioFormalizacao and read back from PRTPENVFORMALIZ with
        /// the string overload of the same name. No user or time stamp is sent.
        /// </summary>
        public void AtualizarPropostaTipoEnvioFormalizacao(Int32 pNumeroProposta, TiposConsig.TipoEnvioFormalizacao pTipoEnvioFormalizacao)
        {
            object[] array = new object[] { pNumeroProposta, pTipoEnvioFormalizacao.ConverterTipoEnvioFormalizacao() };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_TPENVFORMALIZ, ref array);
        }
        /// <summary>
        /// The situation enum becomes a string through ConverterSituacaoAverbacao.
        /// PreencherDataSetProposta reads PRAVERBASN and sets PropostaAverbada only when it equals
        /// "S", so any other code the converter can produce reads back as false.
        /// </summary>
        public void AtualizarPropostaAverbada(Int32 pNumeroProposta, TiposConsig.SituacaoAverbacao pAverbadoSN)
        {
            String[] parametros = { "@NRPROP", "@AVERBSN" };
            var arrayApoio = new object[] { pNumeroProposta, pAverbadoSN.ConverterSituacaoAverbacao() };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ATUALIZAR_AVERBSN, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// The bool is placed in the array as is, not turned into "S"/"N" like the other flags
        /// here, and it defaults to true. ConsultarPropostaTransfer reads PTINTENCIONARCOMPRA with
        /// Convert.ToBoolean. That accepts a bool or a number (non-zero is true) but throws
        /// FormatException on text other than "True" or "False".
        /// </summary>
        public void AtualizarPropostaTransferIntencionarCompra(int pNumeroProposta, bool pIntencionarCompra = true)
        {
            var array = new object[] { pNumeroProposta, pIntencionarCompra };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_TRANSF_ATUALIZAR_INTENCIONARCOMPRA, ref array);
        }
        #endregion
        #region Métodos PropostaObservacao
        public void IncluirObservacaoProposta(Int32 pNumeroProposta, String pObservacao, Int32 pCodigoUsuario, Boolean pObservacaoInterna)
        {
            // Tratamento para depois passar como parametro na procedure
            Int32 visuObs = pObservacaoInterna ? 1 : 0;

            String[] parametros = { "@NRPROP", "@OBS", "@USUCAD", "@VISUOBS", "@DATAEHORA" };
            var array = new object[] { pNumeroProposta, pObservacao, pCodigoUsuario, visuObs, DateTime.Now };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String, DbType.Int32, DbType.Int32, DbType.DateTime };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_OBSERVACAO_INCLUIR, parametros, ref array, parametrosType, parametroDirection);
        }
        #endregion
        #region Métodos PropostaEsteira
        /// <summary>
        /// Adds a queue movement with eight named inputs. The situation, action and process enums
        /// are each sent as strings through their converters. ConsultarSituacaoProposta turns
        /// PESITPROP and PEACAO back with the string overloads, so each pair of converters must
        /// stay in step. pCodigoMotivo and pNumeroAtividade return as MotivoRecusa.CodigoMotivo and
        /// NumeroAtividade.
        /// </summary>
        public void IncluirEsteiraProposta(Int32 pNumeroProposta, TiposConsig.TipoSituacaoProposta pTipoSituacaoProposta, Int32 pCodigoMotivo, Int32 pCodigoUsuario, Int32 pNumeroAtividade, TiposConsig.TipoAcaoEsteira pAcao, TiposConsig.ProcessoEsteira pProcessoEsteira)
        {
            String[] parametros = { "@NRPROP", "@SITPROP", "@CODMOTI", "@USUCAD", "@NRATIV", "@ACAO", "@PROCESSO", "@DATAEHORA" };
            var array = new object[] { pNumeroProposta, pTipoSituacaoProposta.ConverterTipoSituacaoProposta(), pCodigoMotivo, pCodigoUsuario, pNumeroAtividade, pAcao.ConverterTipoAcaoEsteira(), pProcessoEsteira.ConverterProcessoEsteira(), DateTime.Now };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String, DbType.Int32, DbType.Int32, DbType.Int32, DbType.String, DbType.String, DbType.DateTime };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ESTEIRA_INCLUIR, parametros, ref array, parametrosType, parametroDirection);
        }
        /// <summary>
        /// pNumeroSequencial identifies one queue entry. PreencherDataSetPropostaSituacao exposes
        /// the same number as Sequencial from PENRSEQ, next to PermiteRetornoFluxo read from
        /// ETRETFLUXO.
        /// </summary>
        public void RetornarFluxoEsteira(Int32 pNumeroProposta, Int32 pNumeroSequencial, Int32 pCodigoUsuario)
        {
            var array = new object[] { pNumeroProposta, pNumeroSequencial, pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ESTEIRA_RETORNARFLUXO, ref array);
        }
        #endregion
        #region Métodos Endereco
        /// <summary>
        /// Reads each address property directly, so a null pEndereco throws NullReferenceException
        /// before the routine is called. After the proposal number the values go in the order CEP,
        /// Logradouro, Numero, Complemento, Bairro, Cidade, UF.
        /// </summary>
        public void IncluirEnderecoProposta(Int32 pNumeroProposta, Endereco pEndereco)
        {
            var array = new object[] { pNumeroProposta, pEndereco.CEP, pEndereco.Logradouro,
                                    pEndereco.Numero, pEndereco.Complemento, pEndereco.Bairro,
                                    pEndereco.Cidade, pEndereco.UF
                                   };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_ENDERECO_INCLUIR, ref array);
        }
        #endregion
        #region Métodos PropostaTransfer
        /// <summary>
        /// Eighteen values. The comma after pJSONConsulta is allowed by C# in an array initializer
        /// and adds no element. ConsultarPropostaTransfer reads these fields back from the PT
        /// columns, along with NumeroLiberacao, DataCTC and NUCTC, which this insert does not send.
        /// </summary>
        public void IncluirPropostaDadosTransf(Int32 pNumeroProposta, TiposConsig.TipoProposta pTipoProposta, String pCodigoBanco, String pCodigoDesconto, String pNumeroContrato, String pIDContrato, Double pValorPMT, String pLinhaDigitavel,
            String pQRCode, DateTime pDataVencimentoBoleto, Double pValorBoleto, String pCodigoHistorico, Int32 pPrazo, String pTransBanco, String pTransfAgencia, String pTransfConta, String pTransfDVConta, String pJSONConsulta)

        {
            var array = new object[] { pNumeroProposta, pTipoProposta.ConverterTipoProposta(), pCodigoBanco, pCodigoDesconto,
                                       pNumeroContrato, pIDContrato, pValorPMT, pLinhaDigitavel, pQRCode, pDataVencimentoBoleto,
                                       pValorBoleto,
                                       pCodigoHistorico, pPrazo, pTransBanco, pTransfAgencia, pTransfConta, pTransfDVConta, pJSONConsulta,
                                     };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_TRANSF_INCLUIR, ref array);
        }
        /// <summary>
        /// Targets the transfer row by proposal number plus pNumeroLiberacao, the value
        /// ConsultarPropostaTransfer returns as NumeroLiberacao from PTNRLIB. Only bank code,
        /// contract number, contract ID, PMT and boleto due date are sent.
        /// </summary>
        public void AtualizarPropostaDadosTransf(Int32 pNumeroProposta, Int32 pNumeroLiberacao, String pCodigoBanco, String pNumeroContrato, String pIDContrato, Double pValorPMT, DateTime pDataVencimentoBoleto)
        {
            var array = new object[] { pNumeroProposta, pNumeroLiberacao, pCodigoBanco, pNumeroContrato, pIDContrato, pValorPMT, pDataVencimentoBoleto };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_TRANSF_ALTERAR, ref array);
        }
        /// <summary>
        /// Same row key as AtualizarPropostaDadosTransf. It records the user by login string rather
        /// than numeric code and adds DateTime.Now last.
        /// </summary>
        public void AtualizarPropostaTransfDadosBancarios(Int32 pNumeroProposta, Int32 pNumeroLiberacao, String pTransBanco, String pTransfAgencia, String pTransfConta, String pTransfDVConta, String pLoginUsuario)
        {
            var array = new object[] { pNumeroProposta, pNumeroLiberacao, pTransBanco, pTransfAgencia, pTransfConta, pTransfDVConta, pLoginUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_TRANSF_ATUALIZAR_CC, ref array);
        }
        #endregion
        #region Métodos PropostaRefin
        /// <summary>
        /// Deletes by proposal and contract number. Whether the contract's parcels are removed too
        /// is up to the routine, not this method.
        /// </summary>
        public void ExcluirPropostaDadosRefin(Int32 pNumeroProposta, String pNumeroContrato)
        {
            var array = new object[] { pNumeroProposta, pNumeroContrato };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_EXCLUIR, ref array);
        }
        /// <summary>
        /// Inserts the contract first and then, if pParcelas is not null, one parcel row per item
        /// through the parcel routine. No transaction is opened here, so an exception on, say, the
        /// fifth parcel stops the loop after the contract and four parcels were already sent. A
        /// null pParcelas writes only the contract.
        /// </summary>
        public void IncluirPropostaDadosRefin(Int32 pNumeroProposta, String pCodigoCliente, String pCPF, String pMatricula, String pNumeroContrato, Double pSaldo, Double pValorParcela, Int32 pPrazo, Int32 pQtdParcAbertas, Int32 pQtdParcVencidas, Int32 pQtdParcAVencer, String pIDExterno, String pCodigoBanco, PropostaRefinParcelas pParcelas)
        {
            var array = new object[] { pNumeroProposta, pCodigoCliente, pCPF, pMatricula, pNumeroContrato, pSaldo, pValorParcela, pPrazo, pQtdParcAbertas, pQtdParcVencidas, pQtdParcAVencer, pIDExterno, pCodigoBanco };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_INCLUIR, ref array);

            if (pParcelas != null)
            {
                // ToList copies the items so ForEach can be used. Each parcel sends its own
                // NumeroContrato rather than pNumeroContrato, so items are not checked against the
                // contract just inserted.
                pParcelas.ToList().ForEach(item =>
                {
                    var arrayParcelas = new object[] { pNumeroProposta, item.NumeroContrato, item.NumeroParcela, item.ValorParcela, item.SaldoParcela, item.DataDeVencimento, item.ValorConfirmado };
                    AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_PARCELAS_INCLUIR, ref arrayParcelas);
                });
            }
        }
        /// <summary>
        /// Same routine and same seven-value order as the loop in IncluirPropostaDadosRefin, for
        /// adding a single parcel.
        /// </summary>
        public void IncluirPropostaDadosParcelasRefin(Int32 pNumeroProposta, String pNumeroContrato, Int32 pNumeroParcela, Double pValorParcela, Double pSaldoParcela, DateTime pDataVencimento, Double pValorConfirmado)
        {
            var array = new object[] { pNumeroProposta, pNumeroContrato, pNumeroParcela, pValorParcela, pSaldoParcela, pDataVencimento, pValorConfirmado };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_PARCELAS_INCLUIR, ref array);
        }
        /// <summary>
        /// Only the balance and parcel value of one contract are sent. The parcel counts given to
        /// the insert have no argument here.
        /// </summary>
        public void AlterarPropostaDadosRefin(Int32 pNumeroProposta, String pNumeroContrato, Double pSaldoRefin, Double pValorParcela)
        {
            var array = new object[] { pNumeroProposta, pNumeroContrato, pSaldoRefin, pValorParcela };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFIN_ALTERAR, ref array);
        }
        #endregion
        #region Métodos PropostaBeneficiario
        /// <summary>
        /// Both enums are converted before the call. The readers convert PBTPBNF back from a string
        /// and PBTPCONTA back from an Int32. They also return an agency check digit,
        /// NumeroDVAgencia, which has no argument here.
        /// </summary>
        public void AlterarBeneficiarioProposta(Int32 pNumeroProposta, TiposConsig.TipoBeneficiarioProposta pTipoBeneficiario, String pNomeBeneficiario, String pCGCBeneficiario, TiposConsig.TipoConta pTipoConta, String pNrBanco, String pAgencia, String pConta, String pContaDV, string pChaveExternaConta)
        {
            var array = new object[] { pNumeroProposta, pTipoBeneficiario.ConverterTipoBeneficiarioProposta(), pNomeBeneficiario, pCGCBeneficiario, pTipoConta.ConverterTipoConta(), pNrBanco, pAgencia, pConta, pContaDV, pChaveExternaConta };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BENEFICIARIO_ALTERAR, ref array);
        }
        #endregion
        #region Métodos PropostaDocumentos
        /// <summary>
        /// The extension is upper-cased with ToUpper, which uses the current culture and throws on
        /// a null pExtensao. The internal flag is sent as "S"/"N", and
        /// PreencherDataSetPropostaDocumento reads PDDOCINT back as true only for "S". In the value
        /// array the user code comes before the internal flag, the reverse of the signature's
        /// order, and the type array follows the value array.
        /// </summary>
        public void IncluirDocumento(Int32 pNumeroProposta, String pNomeArquivo, TiposConsig.TipoDocumento pTipoDocumento, String pExtensao, Int32 pTamanho, Boolean pDocumentoInterno, Int32 pCodigoUsuario)
        {
            String[] parametros = { "@NRPROP", "@NOMEARQ", "@TIPODOC", "@EXTENSAO", "@TAMANHO", "@USUCAD", "@DOCINT", "DATAEHORA" };
            var arrayApoio = new object[] { pNumeroProposta, pNomeArquivo, pTipoDocumento.ConverterTipoDocumentoInt(), pExtensao.ToUpper(), pTamanho, pCodigoUsuario, pDocumentoInterno ? "S" : "N", DateTime.Now };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String, DbType.Int32, DbType.String, DbType.Int32, DbType.Int32, DbType.String, DbType.DateTime };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input }; AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_DOCUMENTOS_INCLUIR, parametros, ref arrayApoio, parametrosType, parametroDirection);
        }
        /// <summary>
        /// Deletes by file identifier, the IDArquivo that PreencherDataSetPropostaDocumento reads
        /// from PDIDARQ, and sends the user code and the time with it.
        /// </summary>
        public void ExcluirDocumento(Int32 pIDArquivo, Int32 pCodigoUsuario)
        {
            var array = new object[] { pIDArquivo, pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_DOCUMENTOS_EXCLUIR, ref array);
        }
        #endregion
        #region Métodos PropostaHistorico
        /// <summary>
        /// Read back as CodigoCliente from PRCODCLI. IncluirProposta already sends a client code;
        /// this call sends one for an existing proposal.
        /// </summary>
        public void VincularClienteNaProposta(Int32 pNumeroProposta, Int32 pCodigoCliente)
        {
            var array = new object[] { pNumeroProposta, pCodigoCliente };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_VINCULARCLIENTE, ref array);
        }
        /// <summary>
        /// The linked number is read back as NumeroPropostaRefinPort from PRRFNPORT.
        /// ConsultarPropostaPortabilidade takes a number of this kind to list proposals.
        /// </summary>
        public void VincularRefinPortabilidade(int pNumeroProposta, int pNumeroPropostaRefinPort)
        {
            var array = new object[] { pNumeroProposta, pNumeroPropostaRefinPort };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_REFINPORT_VINCULAR, ref array);
        }
        #endregion
        #region Métodos PropostaBloqueio
        /// <summary>
        /// Records the block with CPF, login, activity and DateTime.Now.
        /// PreencherDataSetPropostaBloqueio maps the same values back, with the time as
        /// DataBloqueio.
        /// </summary>
        public void IncluirBloqueioProposta(Int32 pNumeroProposta, TiposConsig.TipoBloqueioProposta pTipoBloqueioProposta, string pCPF, String pLogin, Int32 pNumeroAtividade)
        {
            object[] array = new object[] { pNumeroProposta, pTipoBloqueioProposta.ConverterTipoBloqueioProposta(), pCPF, pLogin, pNumeroAtividade, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BLOQUEIO_INCLUIR, ref array);
        }
        /// <summary>
        /// Removes the block matching proposal, login and converted block type. The overload below
        /// takes only a login and calls a different routine.
        /// </summary>
        public void ExcluirBloqueioProposta(Int32 pNumeroProposta, String pLoginUsuario, TiposConsig.TipoBloqueioProposta pTipoBloqueioProposta)
        {
            var array = new object[] { pNumeroProposta, pLoginUsuario, pTipoBloqueioProposta.ConverterTipoBloqueioProposta() };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BLOQUEIO_EXCLUIR, ref array);
        }
        /// <summary>
        /// A single login string is the only value, passed to its own routine, which decides which
        /// blocks are removed.
        /// </summary>
        public void ExcluirBloqueioProposta(String pLoginUsuario)
        {
            var array = new object[] { pLoginUsuario };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_BLOQUEIO_EXCLUIR_LOGIN, ref array);
        }
        #endregion
        #region Métodos PropostaParcelas
        /// <summary>
        /// Each ValorParcela is principal plus interest rounded to two places, e.g. 80.126 + 19.5 =
        /// 99.626 → 99.63. ValorPrincipal and ValorJuros keep the stored values unrounded.
        /// Math.Round without a mode rounds an exact midpoint to the even digit. A null DataSet or
        /// no rows gives an empty collection rather than null.
        /// </summary>
        public PropostaParcelas ConsultarParcelas(Int32 pNumeroProposta)
        {
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_PARCELAS_CONSULTAR, ref array);
            var propostaParcelas = new PropostaParcelas();
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaParcelas.Add(new PropostaParcela
                    {
                        NumeroParcela = Convert.ToInt32(dr["PPNRPARC"]),
                        DataVencimento = Convert.ToDateTime(dr["PPDTVCTO"]),
                        ValorParcela = Math.Round(Convert.ToDouble(dr["PPVLRPR"]) + Convert.ToDouble(dr["PPVLRJR"]), 2),
                        ValorPrincipal = Convert.ToDouble(dr["PPVLRPR"]),
                        ValorJuros = Convert.ToDouble(dr["PPVLRJR"])
                    });
            }
            return propostaParcelas;
        }
        /// <summary>
        /// Maps FG columns and takes ValorParcela as stored, with no split into principal and
        /// interest. ValorPrincipal and ValorJuros therefore keep whatever PropostaParcela starts
        /// with. Empty or null results give an empty collection.
        /// </summary>
        public PropostaParcelas ConsultarFGTSParcelas(Int32 pNumeroProposta)
        {
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_FGTS_PARCELAS_CONSULTAR, ref array);
            var propostaParcelas = new PropostaParcelas();
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaParcelas.Add(new PropostaParcela
                    {
                        NumeroParcela = Convert.ToInt32(dr["FGNRPARC"]),
                        DataVencimento = Convert.ToDateTime(dr["FGDTVCTO"]),
                        ValorParcela = Convert.ToDouble(dr["FGVLRPARC"])
                    });
            }
            return propostaParcelas;
        }
        /// <summary>
        /// Nine values in fixed order. ConsultarParcelas reads back number, due date, principal and
        /// interest, but not pValorIOC or the other dates sent here.
        /// </summary>
        public void IncluirPropostaParcela(Int32 pNumeroProposta, Int32 pNumeroParcela, Double pValorPrincipal, Double pValorJuros, Double pValorIOC, DateTime pDataValidade, DateTime pDataVencimento, DateTime pData1Juros, DateTime pData2Juros)
        {
            var array = new object[] { pNumeroProposta, pNumeroParcela, pValorPrincipal, pValorJuros, pValorIOC, pDataValidade, pDataVencimento, pData1Juros, pData2Juros };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_PARCELAS_INCLUIR, ref array);
        }
        /// <summary>
        /// Removes one parcel by proposal and parcel number.
        /// </summary>
        public void ExcluirPropostaParcela(Int32 pNumeroProposta, Int32 pNumeroParcela)
        {
            var array = new object[] { pNumeroProposta, pNumeroParcela };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_PARCELAS_EXCLUIR, ref array);
        }
        /// <summary>
        /// One call per parcel, in the collection's order, and a null pParcelas throws at the
        /// foreach. ConsultarParcelas does not fill NumeroTitulo, so parcels taken straight from it
        /// carry PropostaParcela's default there.
        /// </summary>
        public void AtualizarPropostaParcelasNrTit(Int32 pNumeroProposta, PropostaParcelas pParcelas)
        {
            foreach (PropostaParcela pl in pParcelas)
            {
                var array = new object[] { pNumeroProposta, pl.NumeroParcela, pl.NumeroTitulo };
                AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_PARCELAS_ATUALIZAR_NRTIT, ref array);
            }
        }
        /// <summary>
        /// Four values. ConsultarFGTSParcelas reads the same number, due date and value back from
        /// the FG columns.
        /// </summary>
        public void IncluirPropostaFGTSParcela(Int32 pNumeroProposta, Int32 pNumeroParcela, DateTime pDataVencimento, Double pValorParcela)
        {
            var array = new object[] { pNumeroProposta, pNumeroParcela, pDataVencimento, pValorParcela };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_FGTS_PARCELAS_INCLUIR, ref array);
        }
        #endregion
        #region Métodos BackOffice
        /// <summary>
        /// Passes number, user code and DateTime.Now, with nothing read back.
        /// ConsultaPropostaIntegrada is the separate read, and it answers true when its routine
        /// returns any row for the number.
        /// </summary>
        public void IntegrarPropostaNoBackOffice(Int32 pNumeroProposta, Int32 pCodigoUsuario)
        {
            var array = new object[] { pNumeroProposta, pCodigoUsuario, DateTime.Now };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROPOSTA_INTEGRACAO_BACKOFFICE, ref array);
        }
        #endregion
        #region Métodos Consultas de Propostas CONSIGNADO
        /// <summary>
        /// Builds a 26-value array. Index 21 holds "N" and the next two hold pStartRow and
        /// pMaxRows, passed through unchanged. Index 24 carries pValorFinanciado and index 25 a 0
        /// placeholder. Each row of the first table becomes one PropostaEsteira through the
        /// consignado mapper, so no rows gives an empty collection.
        /// </summary>
        public PropostasEsteira ConsultarEsteiraConsignadoProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, String pTiposProposta, Int32 pNumeroProposta, String pCPF, String pNomeCliente, Int32 pCodigoMatriz, Int32 pCodigoPromotora, Int32 pCodigoGerente, Int32 pCodigoOperador, Int32 pCodigoLoja, Int32 pCodigoEmpregador, String pSituacaoProposta, String pFase, Int32 pCodigoEsteira, String pNumeroAtividade, DateTime pDataVencimentoBoleto, DateTime pDataLimiteFormalizacao, String pHistoricoLiberacao, Int32 pNumeroLote, Double pValorFinanciado, Int32 pStartRow, Int32 pMaxRows)
        {
            var propostaEsteira = new PropostasEsteira();
            var array = new object[] { pLoginUsuario, pDataInicio, pDataFim, pTiposProposta, pNumeroProposta, pCPF, pNomeCliente, pCodigoMatriz, pCodigoPromotora, pCodigoGerente,
                                       pCodigoOperador, pCodigoLoja, pCodigoEmpregador, pSituacaoProposta, pFase, pCodigoEsteira, pNumeroAtividade, pDataVencimentoBoleto,
                                       pDataLimiteFormalizacao, pHistoricoLiberacao,pNumeroLote, "N", pStartRow, pMaxRows, pValorFinanciado, 0 
            };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROP_CONSULTAR_ESTEIRA_CONSIG_PROPOSTAS, ref array);
            foreach (DataRow dr in ds.Tables[0].Rows)
                propostaEsteira.Add(PreencherDataSetPropostaEsteiraConsignado(dr));
            return propostaEsteira;
        }

        /// <summary>
        /// Returns a new, empty PropostaEsteira when no row comes back, never null, unlike
        /// ConsultarProposta. When rows exist only the first is mapped, through the same consignado
        /// mapper as the queue list.
        /// </summary>
        public PropostaEsteira ConsultarPropostaEsteira(Int32 pNumeroProposta)
        {
            PropostaEsteira propostaEsteira = new PropostaEsteira();
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROP_CONSULTAR_PROPOSTA_ESTEIRA, ref array);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                propostaEsteira = PreencherDataSetPropostaEsteiraConsignado(ds.Tables[0].Rows[0]);

            return propostaEsteira;
        }

        /// <summary>
        /// Uses the same routine as the list, with "S" at index 21 and zeros in the page and value
        /// slots, and reads no rows. After the call, with 26 values, pValorFinanciado comes from
        /// index 24 (Length − 2) and the count from index 25 (Length − 1). If the call leaves the
        /// zeros, both come back as 0. Keep the filter order identical to
        /// ConsultarEsteiraConsignadoProposta so the count uses the same filters as the list.
        /// </summary>
        public Int32 ConsultarEsteiraConsignadoQtdProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, String pTiposProposta, Int32 pNumeroProposta, String pCPF, String pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, Int32 pCodigoEmpregador, String pSituacaoProposta, String pFase, Int32 pCodigoEsteira, String pNumeroAtividade, DateTime pDataVencimentoBoleto, DateTime pDataLimiteFormalizacao, String pHistoricoLiberacao, Int32 pNumeroLote, out Double pValorFinanciado)
        {
            var array = new object[] { pLoginUsuario, pDataInicio, pDataFim, pTiposProposta, pNumeroProposta, pCPF, pNomeCliente, pCodigoMatriz,  pCodigoPromotora, pCodigoGerente,
                                       pCodigoOperador, pCodigoLoja, pCodigoEmpregador, pSituacaoProposta, pFase, pCodigoEsteira, pNumeroAtividade, pDataVencimentoBoleto,
                                       pDataLimiteFormalizacao, pHistoricoLiberacao, pNumeroLote, "S", 0,0,0,0
                                     };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROP_CONSULTAR_ESTEIRA_CONSIG_PROPOSTAS, ref array);

            pValorFinanciado = Convert.ToDouble(array[array.Length - 2]);
            return Convert.ToInt32(array[array.Length - 1]);
        }
        #endregion
        #region Métodos Consultas de Propostas - CLUBE BENEFÍCIOS
        /// <summary>
        /// 21 values: the consignado filters without proposal types, boleto date, limit date,
        /// history, lot or financed value, plus pCodClubeBeneficios. "N" at index 17 is followed by
        /// pStartRow, pMaxRows and a 0 placeholder. Rows are mapped with the ClubeBeneficios
        /// mapper.
        /// </summary>
        public PropostasEsteira ConsultarEsteiraClubeBeneficiosProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, Int32 pNumeroProposta, String pCPF, String pNomeCliente, Int32 pCodigoMatriz, Int32 pCodigoPromotora, Int32 pCodigoGerente, Int32 pCodigoOperador, Int32 pCodigoLoja, Int32 pCodigoEmpregador, String pSituacaoProposta, String pFase, Int32 pCodigoEsteira, String pNumeroAtividade,Int32 pCodClubeBeneficios, Int32 pStartRow, Int32 pMaxRows)
        {
            var propostaEsteira = new PropostasEsteira();
            var array = new object[] { pLoginUsuario, pDataInicio, pDataFim, pNumeroProposta, pCPF, pNomeCliente, pCodigoMatriz, pCodigoPromotora, pCodigoGerente,
                                       pCodigoOperador, pCodigoLoja, pCodigoEmpregador, pSituacaoProposta, pFase, pCodigoEsteira, pNumeroAtividade, pCodClubeBeneficios,
                                       "N", pStartRow, pMaxRows, 0
            };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROP_CONSULTAR_ESTEIRA_CLUBE_BENEFICIOS_PROPOSTAS, ref array);
            foreach (DataRow dr in ds.Tables[0].Rows)
                propostaEsteira.Add(PreencherDataSetPropostaEsteiraClubeBeneficios (dr));
            return propostaEsteira;
        }

        /// <summary>
        /// Same 21-value layout, with "S" at index 17 and zeros after it. Only the last element,
        /// index 20, is read back as the count; there is no financed-value output as in the
        /// consignado count.
        /// </summary>
        public Int32 ConsultarEsteiraClubeBeneficiosQtdProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, Int32 pNumeroProposta, String pCPF, String pNomeCliente, int pCodigoMatriz, int pCodigoPromotora, int pCodigoGerente, int pCodigoOperador, int pCodigoLoja, Int32 pCodigoEmpregador, String pSituacaoProposta, String pFase, Int32 pCodigoEsteira, String pNumeroAtividade,Int32 pCodClubeBeneficios)
        {
            var array = new object[] { pLoginUsuario, pDataInicio, pDataFim, pNumeroProposta, pCPF, pNomeCliente, pCodigoMatriz,  pCodigoPromotora, pCodigoGerente,
                                       pCodigoOperador, pCodigoLoja, pCodigoEmpregador, pSituacaoProposta, pFase, pCodigoEsteira, pNumeroAtividade, pCodClubeBeneficios,
                                       "S", 0, 0, 0
                                     };

            AcessoTabelasJD.ExecutarRequisicao(PROC_PROP_CONSULTAR_ESTEIRA_CLUBE_BENEFICIOS_PROPOSTAS, ref array);

            return Convert.ToInt32(array[array.Length - 1]);
        }
        #endregion
        #region Métodos Consultas de Propostas - FGTS
        /// <summary>
        /// 24 values: consignado-style filters without boleto date, history or financed value, plus
        /// pNomeUsu at index 19. "N" at index 20 is followed by pStartRow, pMaxRows and a 0
        /// placeholder. Rows go through the FGTS mapper, which also fills NomeUsuario and
        /// NumeroTabela.
        /// </summary>
        public PropostasEsteira ConsultarEsteiraFGTSProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, String pTiposProposta, Int32 pNumeroProposta, String pCPF, String pNomeCliente, Int32 pCodigoMatriz, Int32 pCodigoPromotora, Int32 pCodigoGerente, Int32 pCodigoOperador, Int32 pCodigoLoja, Int32 pCodigoEmpregador, String pSituacaoProposta, String pFase, Int32 pCodigoEsteira, String pNumeroAtividade, DateTime pDataLimiteFormalizacao, Int32 pNumeroLote, String pNomeUsu, Int32 pStartRow, Int32 pMaxRows)
        {
            var propostaEsteira = new PropostasEsteira();
            var array = new object[] { pLoginUsuario, pDataInicio, pDataFim, pTiposProposta, pNumeroProposta, pCPF, pNomeCliente, pCodigoMatriz, pCodigoPromotora, pCodigoGerente,
                                       pCodigoOperador, pCodigoLoja, pCodigoEmpregador, pSituacaoProposta, pFase, pCodigoEsteira, pNumeroAtividade, pDataLimiteFormalizacao,pNumeroLote, pNomeUsu,
                                       "N", pStartRow, pMaxRows, 0
            };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROP_CONSULTAR_ESTEIRA_FGTS_PROPOSTAS, ref array);
            foreach (DataRow dr in ds.Tables[0].Rows)
                propostaEsteira.Add(PreencherDataSetPropostaEsteiraFGTS(dr));
            return propostaEsteira;
        }

        /// <summary>
        /// Same 24-value layout, with "S" at index 20 and zeros after it. The count is read from
        /// index 23, the last slot, after the call.
        /// </summary>
        public Int32 ConsultarEsteiraFGTSQtdProposta(String pLoginUsuario, DateTime pDataInicio, DateTime pDataFim, String pTiposProposta, Int32 pNumeroProposta, String pCPF, String pNomeCliente, Int32 pCodigoMatriz, Int32 pCodigoPromotora, Int32 pCodigoGerente, Int32 pCodigoOperador, Int32 pCodigoLoja, Int32 pCodigoEmpregador, String pSituacaoProposta, String pFase, Int32 pCodigoEsteira, String pNumeroAtividade, DateTime pDataLimiteFormalizacao, Int32 pNumeroLote, String pNomeUsu)
        {
            var array = new object[] { pLoginUsuario, pDataInicio, pDataFim, pTiposProposta, pNumeroProposta, pCPF, pNomeCliente, pCodigoMatriz, pCodigoPromotora, pCodigoGerente,
                                       pCodigoOperador, pCodigoLoja, pCodigoEmpregador, pSituacaoProposta, pFase, pCodigoEsteira, pNumeroAtividade, pDataLimiteFormalizacao,pNumeroLote, pNomeUsu,
                                       "S", 0, 0, 0
                                     };
            AcessoTabelasJD.ExecutarRequisicao(PROC_PROP_CONSULTAR_ESTEIRA_FGTS_PROPOSTAS, ref array);

            return Convert.ToInt32(array[array.Length - 1]);
        }
        #endregion
        #region Métodos Preencher Datasets
        /// <summary>
        /// Builds one queue entry from a row. Text columns go through Convert.ToString, which gives
        /// an empty string for DBNull. Int32, Double and DateTime columns throw
        /// InvalidCastException on DBNull, except PRDTDESEMBOLSO and PRDTLIMITFORMALIZ, which fall
        /// back to Constantes.DataIndeterminada. NumeroPropostaExterno and NumeroContrato are both
        /// filled from PRNROPER, and TipoPropostaDescricao is derived from the converted PRTPPROP
        /// value.
        /// </summary>
        private PropostaEsteira PreencherDataSetPropostaEsteiraConsignado(DataRow dr)
        {
            var propostaEsteira = new PropostaEsteira
            {
                NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                NumeroLote = Convert.ToInt32(dr["PRNRLOTE"]),
                NumeroPropostaExterno = Convert.ToString(dr["PRNROPER"]),
                CodigoCliente = Convert.ToInt32(dr["PRCODCLI"]),
                CodigoProponente = Convert.ToInt32(dr["PRCODPROP"]),
                CodigoEsteira = Convert.ToInt32(dr["PRCODEST"]),
                NomeCliente = Convert.ToString(dr["PCNOMECLI"]),
                CPFCliente = Convert.ToString(dr["PCCPF"]),
                NumeroBeneficio = Convert.ToString(dr["PCNRBENEF"]),
                IDExterno = Convert.ToString(dr["PRIDEXT"]),
                NumeroContrato = Convert.ToString(dr["PRNROPER"]),
                NumeroOperacaoConsignada = Convert.ToString(dr["PROPERCONS"]),
                NumeroADE = Convert.ToString(dr["PRADE"]),
                ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PRVLRLIQ"]),
                Prazo = Convert.ToInt32(dr["PRQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]),
                SituacaoProposta = Convert.ToString(dr["PESITPROP"]).ConverterTipoSituacaoProposta(),
                SituacaoPropostaString = Convert.ToString(dr["PESITPROP"]),
                DataCadastro = Convert.ToDateTime(dr["PRDTCAD"]),
                DataAlteracao = Convert.ToDateTime(dr["PRDTALT"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"]),
                NumeroAtividade = Convert.ToInt32(dr["PENRATIV"]),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
                FaseEsteira = Convert.ToInt32(dr["ETFASE"]),
                ProcessoEsteira = Convert.ToString(dr["ETPROCESSO"]).ConverterProcessoEsteira(),
                CodigoEmpregador = Convert.ToInt32(dr["PRCODEMPR"]),
                NomeEmpregador = Convert.ToString(dr["EMNOMEEMP"]),
                CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                TipoProposta = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta(),
                TipoPropostaDescricao = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta().ConverterDescricaoTipoProposta(),
                DataVencimentoBoleto = Convert.ToDateTime(dr["DTVCTOBOL"]),
                DataDesembolso = dr["PRDTDESEMBOLSO"] == null || dr["PRDTDESEMBOLSO"] == DBNull.Value
                    ? Constantes.DataIndeterminada
                    : Convert.ToDateTime(dr["PRDTDESEMBOLSO"]),
                DataLimiteFormalizacao = dr["PRDTLIMITFORMALIZ"] == null || dr["PRDTLIMITFORMALIZ"] == DBNull.Value
                    ? Constantes.DataIndeterminada
                    : Convert.ToDateTime(dr["PRDTLIMITFORMALIZ"]),
                URLFormalizacao = Convert.ToString(dr["PRURLFORMALIZ"]),
                CodigoHistoricoLiberacao = Convert.ToString(dr["PTCODHISTLIB"]),
            };
            // TLDESCR is optional: it is read only when the table has that column and the value is
            // not DBNull. Otherwise DescricaoHistoricoLiberacao keeps its default, so this mapper
            // accepts result sets with or without the column.
            if (dr.Table.Columns.Contains("TLDESCR") && dr["TLDESCR"] != DBNull.Value)
                propostaEsteira.DescricaoHistoricoLiberacao = Convert.ToString(dr["TLDESCR"]);
            // Set after the initializer but still required: a result set without EMLAYOUT makes
            // the DataRow indexer throw ArgumentException.
            propostaEsteira.LayoutConsignacao = Convert.ToString(dr["EMLAYOUT"]).ConverterLayoutConsignacao();
            return propostaEsteira;
        }

        /// <summary>
        /// Shares most columns with the consignado mapper and adds RazaoSocial, CNPJEmpresa,
        /// DataUltimoVencimento and NomeClubeBeneficios, but sets no boleto, disbursement or limit
        /// date. TLDESCR is read unconditionally here, so the column must be present, though a
        /// DBNull in it becomes an empty description. DataUltimoVencimento has no DBNull
        /// substitute.
        /// </summary>
        private PropostaEsteira PreencherDataSetPropostaEsteiraClubeBeneficios(DataRow dr)
        {
            return new PropostaEsteira
            {
                NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                NumeroLote = Convert.ToInt32(dr["PRNRLOTE"]),
                NumeroPropostaExterno = Convert.ToString(dr["PRNROPER"]),
                CodigoCliente = Convert.ToInt32(dr["PRCODCLI"]),
                CodigoProponente = Convert.ToInt32(dr["PRCODPROP"]),
                CodigoEsteira = Convert.ToInt32(dr["PRCODEST"]),
                NomeCliente = Convert.ToString(dr["PCNOMECLI"]),
                CPFCliente = Convert.ToString(dr["PCCPF"]),

                RazaoSocial = Convert.ToString(dr["PCRAZAOSOCIAL"]),
                CNPJEmpresa = Convert.ToString(dr["PCCNPJEMPRESA"]),
                DataUltimoVencimento = Convert.ToDateTime(dr["PRDTULTVCTO"]),

                NumeroBeneficio = Convert.ToString(dr["PCNRBENEF"]),
                IDExterno = Convert.ToString(dr["PRIDEXT"]),
                NumeroContrato = Convert.ToString(dr["PRNROPER"]),
                NumeroOperacaoConsignada = Convert.ToString(dr["PROPERCONS"]),
                NumeroADE = Convert.ToString(dr["PRADE"]),
                ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PRVLRLIQ"]),
                Prazo = Convert.ToInt32(dr["PRQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]),
                SituacaoProposta = Convert.ToString(dr["PESITPROP"]).ConverterTipoSituacaoProposta(),
                SituacaoPropostaString = Convert.ToString(dr["PESITPROP"]),
                DataCadastro = Convert.ToDateTime(dr["PRDTCAD"]),
                DataAlteracao = Convert.ToDateTime(dr["PRDTALT"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"]),
                NumeroAtividade = Convert.ToInt32(dr["PENRATIV"]),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
                FaseEsteira = Convert.ToInt32(dr["ETFASE"]),
                ProcessoEsteira = Convert.ToString(dr["ETPROCESSO"]).ConverterProcessoEsteira(),
                CodigoEmpregador = Convert.ToInt32(dr["PRCODEMPR"]),
                NomeEmpregador = Convert.ToString(dr["EMNOMEEMP"]),
                CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                TipoProposta = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta(),
                TipoPropostaDescricao = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta().ConverterDescricaoTipoProposta(),
                NomeClubeBeneficios = Convert.ToString(dr["CBNOME"]),
                URLFormalizacao = Convert.ToString(dr["PRURLFORMALIZ"]),
                CodigoHistoricoLiberacao = Convert.ToString(dr["PTCODHISTLIB"]),
                DescricaoHistoricoLiberacao = Convert.ToString(dr["TLDESCR"]),
                LayoutConsignacao = Convert.ToString(dr["EMLAYOUT"]).ConverterLayoutConsignacao()
            };
        }

        /// <summary>
        /// FGTS rows add NomeUsuario from USNOMEUSU and NumeroTabela from PRTABELA. They leave out
        /// NumeroBeneficio, ValorParcela, boleto date and the history fields. The two dates with a
        /// DBNull check fall back to Constantes.DataIndeterminada, as in the consignado mapper.
        /// </summary>
        private PropostaEsteira PreencherDataSetPropostaEsteiraFGTS(DataRow dr)
        {
            return new PropostaEsteira
            {
                NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                NumeroLote = Convert.ToInt32(dr["PRNRLOTE"]),
                NumeroPropostaExterno = Convert.ToString(dr["PRNROPER"]),
                CodigoCliente = Convert.ToInt32(dr["PRCODCLI"]),
                CodigoProponente = Convert.ToInt32(dr["PRCODPROP"]),
                CodigoEsteira = Convert.ToInt32(dr["PRCODEST"]),
                NomeCliente = Convert.ToString(dr["PCNOMECLI"]),
                CPFCliente = Convert.ToString(dr["PCCPF"]),
                IDExterno = Convert.ToString(dr["PRIDEXT"]),
                NumeroContrato = Convert.ToString(dr["PRNROPER"]),
                NumeroOperacaoConsignada = Convert.ToString(dr["PROPERCONS"]),
                NumeroADE = Convert.ToString(dr["PRADE"]),
                ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PRVLRLIQ"]),
                Prazo = Convert.ToInt32(dr["PRQTDPARC"]),
                SituacaoProposta = Convert.ToString(dr["PESITPROP"]).ConverterTipoSituacaoProposta(),
                SituacaoPropostaString = Convert.ToString(dr["PESITPROP"]),
                DataCadastro = Convert.ToDateTime(dr["PRDTCAD"]),
                DataAlteracao = Convert.ToDateTime(dr["PRDTALT"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"]),
                NomeUsuario = Convert.ToString(dr["USNOMEUSU"]),
                NumeroAtividade = Convert.ToInt32(dr["PENRATIV"]),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
                FaseEsteira = Convert.ToInt32(dr["ETFASE"]),
                ProcessoEsteira = Convert.ToString(dr["ETPROCESSO"]).ConverterProcessoEsteira(),
                CodigoEmpregador = Convert.ToInt32(dr["PRCODEMPR"]),
                NomeEmpregador = Convert.ToString(dr["EMNOMEEMP"]),
                CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                TipoProposta = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta(),
                TipoPropostaDescricao = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta().ConverterDescricaoTipoProposta(),
                DataDesembolso = dr["PRDTDESEMBOLSO"] == null || dr["PRDTDESEMBOLSO"] == DBNull.Value
                    ? Constantes.DataIndeterminada
                    : Convert.ToDateTime(dr["PRDTDESEMBOLSO"]),
                DataLimiteFormalizacao = dr["PRDTLIMITFORMALIZ"] == null || dr["PRDTLIMITFORMALIZ"] == DBNull.Value
                      ? Constantes.DataIndeterminada
                      : Convert.ToDateTime(dr["PRDTLIMITFORMALIZ"]),
                URLFormalizacao = Convert.ToString(dr["PRURLFORMALIZ"]),
                LayoutConsignacao = Convert.ToString(dr["EMLAYOUT"]).ConverterLayoutConsignacao(),
                NumeroTabela = Convert.ToString(dr["PRTABELA"])
            };
        }
        #endregion
        #region Métodos Consultas de Propostas por CÓDIGO
        /// <summary>
        /// Returns every queue movement in the order the routine gives them, or, with
        /// pUltimaPosicao, only the last row (with three rows that is Rows[2]). Which movement
        /// counts as latest therefore depends on the routine's ordering. No rows gives an empty
        /// collection in both modes.
        /// </summary>
        public PropostasSituacao ConsultarSituacaoProposta(Int32 pNumeroProposta, Boolean pUltimaPosicao)
        {
            var parametroSituacaoProposta = new PropostasSituacao();
            String[] parametros = { "@NRPROP" };
            var array = new object[] { pNumeroProposta };
            var parametrosType = new DbType[] { DbType.Int32 };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet dsSituacaoProp = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_ESTEIRA_CONSULTAR, parametros, ref array, parametrosType, parametroDirection);
            if (pUltimaPosicao)
            {
                if (dsSituacaoProp.Tables[0].Rows.Count > 0)
                    parametroSituacaoProposta.Add(PreencherDataSetPropostaSituacao(dsSituacaoProp.Tables[0].Rows[dsSituacaoProp.Tables[0].Rows.Count - 1]));
            }
            else
            {
                foreach (DataRow dr in dsSituacaoProp.Tables[0].Rows)
                    parametroSituacaoProposta.Add(PreencherDataSetPropostaSituacao(dr));
            }
            return parametroSituacaoProposta;
        }
        /// <summary>
        /// MotivoRecusa = { ... } has no new, so C# sets CodigoMotivo and DescricaoMotivo on the
        /// object MotivoRecusa already holds. PropostaSituacao must create that object, or this
        /// throws NullReferenceException. PermiteRetornoFluxo uses Convert.ToBoolean, which takes a
        /// bit or number (non-zero is true) but throws FormatException on text such as "S".
        /// </summary>
        private PropostaSituacao PreencherDataSetPropostaSituacao(DataRow dr)
        {
            return new PropostaSituacao
            {
                NumeroProposta = Convert.ToInt32(dr["PENRPROP"]),
                TipoProposta = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta(),
                Sequencial = Convert.ToInt32(dr["PENRSEQ"]),
                SituacaoProposta = Convert.ToString(dr["PESITPROP"]).ConverterTipoSituacaoProposta(),
                DataSituacao = Convert.ToDateTime(dr["PEDTSIT"]),
                CodigoUsuario = Convert.ToInt32(dr["PEUSUCAD"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"]),
                MotivoRecusa =
                {
                    CodigoMotivo = Convert.ToInt32(dr["PECODMOTI"]),
                    DescricaoMotivo = Convert.ToString(dr["MRDESCRICAO"])
                },
                NumeroAtividade = Convert.ToInt32(dr["PENRATIV"]),
                Fase = Convert.ToInt32(dr["PEFASE"]),
                AcaoEsteira = Convert.ToString(dr["PEACAO"]).ConverterTipoAcaoEsteira(),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"]),
                PermiteRetornoFluxo = Convert.ToBoolean(dr["ETRETFLUXO"])
            };
        }

        /// <summary>
        /// The user code goes to the routine with the number, so the routine decides which notes
        /// come back. Each row of the first table is mapped, and no rows gives an empty collection.
        /// </summary>
        public PropostasObservacao ConsultarObservacaoProposta(Int32 pNumeroProposta, Int32 pCodigoUsuario)
        {
            var parametroPropostaObservacao = new PropostasObservacao();
            var array = new object[] { pNumeroProposta, pCodigoUsuario };
            DataSet dsPropostaObservacao = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_OBSERVACAO_CONSULTAR, ref array);
            foreach (DataRow dr in dsPropostaObservacao.Tables[0].Rows)
                parametroPropostaObservacao.Add(PreencherDataSetPropostaObservacao(dr));
            return parametroPropostaObservacao;
        }
        /// <summary>
        /// OBVISUOBS greater than zero marks the note internal. The 1 written by
        /// IncluirObservacaoProposta reads back as true and 0 as false.
        /// </summary>
        private PropostaObservacao PreencherDataSetPropostaObservacao(DataRow dr)
        {
            return new PropostaObservacao
            {
                NumeroProposta = Convert.ToInt32(dr["OBNRPROP"]),
                Sequencial = Convert.ToInt32(dr["OBNRSEQ"]),
                Observacao = Convert.ToString(dr["OBOBS"]),
                DataObservacao = Convert.ToDateTime(dr["OBDTCAD"]),
                CodigoUsuario = Convert.ToInt32(dr["OBUSUCAD"]),
                ObservacaoInterna = (Convert.ToInt32(dr["OBVISUOBS"]) > 0 ? true : false),
                LoginUsuario = Convert.ToString(dr["USLOGIN"])
            };
        }

        /// <summary>
        /// Returns null when the routine yields no row; otherwise it maps the first row and may
        /// issue further lookups chosen by TipoProposta. RefinTransfer is in both lists, so it
        /// loads both DadosTransfer and DadosRefin. That means one transfer query (plus a history
        /// lookup when a row exists), one refinance query, and one parcel query per contract. A
        /// type in neither list leaves both properties as Proposta initializes them.
        /// </summary>
        public Proposta ConsultarProposta(Int32 pNumeroProposta)
        {
            Proposta proposta = null;
            String[] parametros = { "@NRPROP" };
            var arrayApoio = new object[] { pNumeroProposta };
            var parametrosType = new DbType[] { DbType.Int32 };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet ds = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_CONSULTAR_PROPOSTA, parametros, ref arrayApoio, parametrosType, parametroDirection);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                proposta = PreencherDataSetProposta(ds.Tables[0].Rows[0]);

                // Types that carry transfer data. The same five appear in
                // ConsultarPropostaIDFormalizacao and ConsultarProposta_Usuario, so a change to
                // this set has to be repeated there.
                if (proposta.TipoProposta == TiposConsig.TipoProposta.Transfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.Portabilidade ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.CreditoPessoal ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.ClubeBeneficios)
                {
                    proposta.DadosTransfer = ConsultarPropostaTransfer(pNumeroProposta);
                }

                // The seven types that carry refinanced contracts. The same set is repeated in
                // ConsultarPropostaIDFormalizacao, ConsultarPropostasNRLote and
                // ConsultarProposta_Usuario.
                if (proposta.TipoProposta == TiposConsig.TipoProposta.Refinanciamento ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransferPos ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.Retencao ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidade ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidadePos ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.TransferEspecialPos)
                {
                    proposta.DadosRefin = ConsultarPropostaDadosRefin(pNumeroProposta);
                }
            }
            return proposta;
        }
        /// <summary>
        /// Returns null when nothing matches, otherwise every proposal sharing the identifier, each
        /// loading its transfer data and refinanced contracts as ConsultarProposta does.
        /// </summary>
        public Propostas ConsultarPropostaIDFormalizacao(String pIDFormalizacao)
        {
            Propostas proposta = null;
            String[] parametros = { "@IDFORMALIZACAO" };
            var arrayApoio = new object[] { pIDFormalizacao };
            var parametrosType = new DbType[] { DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet ds = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_CONSULTAR_PROPOSTA_IDFORMALIZACAO, parametros, ref arrayApoio, parametrosType, parametroDirection);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                proposta = new Propostas();
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var prop = PreencherDataSetProposta(dr);
                    if (prop.TipoProposta == TiposConsig.TipoProposta.Transfer ||
                    prop.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    prop.TipoProposta == TiposConsig.TipoProposta.Portabilidade ||
                    prop.TipoProposta == TiposConsig.TipoProposta.CreditoPessoal ||
                    prop.TipoProposta == TiposConsig.TipoProposta.ClubeBeneficios)
                    {
                        // Each row's own NumeroProposta drives the chained lookups, because one
                        // identifier may match several proposals. Each chained lookup is a
                        // separate database call per row.
                        prop.DadosTransfer = ConsultarPropostaTransfer(prop.NumeroProposta);
                    }
                    if (prop.TipoProposta == TiposConsig.TipoProposta.Refinanciamento ||
                    prop.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    prop.TipoProposta == TiposConsig.TipoProposta.RefinTransferPos ||
                    prop.TipoProposta == TiposConsig.TipoProposta.Retencao ||
                    prop.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidade ||
                    prop.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidadePos ||
                    prop.TipoProposta == TiposConsig.TipoProposta.TransferEspecialPos)
                    {
                        prop.DadosRefin = ConsultarPropostaDadosRefin(prop.NumeroProposta);
                    }

                    proposta.Add(prop);
                }

            }
            return proposta;
        }
        /// <summary>
        /// Maps only the first row with PreencherDataSetProposta. Unlike ConsultarProposta, it
        /// loads no transfer or refinance data whatever the type.
        /// </summary>
        public Proposta ConsultarPropostaIDExterno(String pIDExterno)
        {
            Proposta proposta = null;
            String[] parametros = { "@IDEXT" };
            var arrayApoio = new object[] { pIDExterno };
            var parametrosType = new DbType[] { DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet ds = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_CONSULTAR_PROPOSTA_IDEXT, parametros, ref arrayApoio, parametrosType, parametroDirection);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                proposta = PreencherDataSetProposta(ds.Tables[0].Rows[0]);
            }
            return proposta;
        }
        /// <summary>
        /// Same first-row-only mapping as ConsultarPropostaIDExterno, but without named parameters.
        /// DadosTransfer and DadosRefin are not loaded.
        /// </summary>
        public Proposta ConsultarPropostaNrOper(String pNumeroOperacao)
        {
            Proposta proposta = null;
            var array = new object[] { pNumeroOperacao };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_NROPER, ref array);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                proposta = PreencherDataSetProposta(ds.Tables[0].Rows[0]);
            }
            return proposta;
        }
        /// <summary>
        /// Looks up by the identifier AtualizarPropostaIDCCB stores, maps the first row only and
        /// makes no chained lookups.
        /// </summary>
        public Proposta ConsultarPropostaIDCCB(String pIDCCB)
        {
            Proposta proposta = null;
            var array = new object[] { pIDCCB };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_IDCCB, ref array);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                proposta = PreencherDataSetProposta(ds.Tables[0].Rows[0]);
            }
            return proposta;
        }
        /// <summary>
        /// Rows use the PH-prefixed history columns and go through
        /// PreencherDataSetPropostaHistorico, so only figures, rates, dates and audit fields are
        /// set. The movement type is converted before the call, and no rows gives an empty
        /// collection.
        /// </summary>
        public Propostas ConsultarHistoricoProposta(Int32 pNumeroProposta, TiposConsig.TipoMovimentoHistoricoProposta pTipoMovimentoHistorico)
        {
            var propostas = new Propostas();
            var array = new object[] { pNumeroProposta, pTipoMovimentoHistorico.ConverterTipoMovimentoHistoricoProposta() };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_HISTORICO_CONSULTAR, ref array);
            foreach (DataRow dr in ds.Tables[0].Rows)
                propostas.Add(PreencherDataSetPropostaHistorico(dr));
            return propostas;
        }
        /// <summary>
        /// Every returned proposal gets DadosTransfer whatever its type, and none gets DadosRefin.
        /// ConsultarPropostaTransfer returns null when no transfer row exists, so DadosTransfer can
        /// be null. N rows cost N + 1 queries plus the history lookups.
        /// </summary>
        public Propostas ConsultarPropostaPortabilidade(Int32 pNumeroPropostaRefinPort)
        {
            var propostas = new Propostas();
            var array = new object[] { pNumeroPropostaRefinPort };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_PORTABILIDADE, ref array);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var proposta = PreencherDataSetProposta(dr);
                proposta.DadosTransfer = ConsultarPropostaTransfer(proposta.NumeroProposta);
                propostas.Add(proposta);
            }
            return propostas;
        }
        /// <summary>
        /// Maps rows inline with its own column set (CLCPF, CLCODCLI, PRIDKAPMUG) rather than
        /// through PreencherDataSetProposta. Rows whose OPDTLIQ is not Constantes.DataIndeterminada
        /// are skipped. The result is null when the routine returns nothing, but an empty
        /// collection when every row is skipped. OPDTLIQ must not be DBNull, or Convert.ToDateTime
        /// throws.
        /// </summary>
        public Propostas ConsultarPropostaEsteira(Int32 pCodigoEmpregador, String pCPF, String pNumeroBeneficio, TiposConsig.TipoSituacaoProposta pSituacaoProposta)
        {
            Propostas propostas = null;
            var array = new object[] { pCodigoEmpregador, pCPF, pNumeroBeneficio, pSituacaoProposta.ConverterTipoSituacaoProposta() };
            DataSet dsPropostaEsteira = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_ESTEIRA, ref array);
            if (dsPropostaEsteira.Tables.Count > 0 && dsPropostaEsteira.Tables[0].Rows.Count > 0)
            {
                propostas = new Propostas();
                foreach (DataRow dr in dsPropostaEsteira.Tables[0].Rows)
                {
                    if (Convert.ToDateTime(dr["OPDTLIQ"]) == Constantes.DataIndeterminada)
                    {
                        // Unlike PreencherDataSetProposta, PRIDKAPMUG is copied as stored, with no
                        // "0" to empty-string step. The situation goes into StatusProposta.
                        Proposta proposta = new Proposta
                        {
                            NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                            NumeroContrato = Convert.ToString(dr["PRNROPER"]),
                            CPFCliente = Convert.ToString(dr["CLCPF"]),
                            NomeCliente = Convert.ToString(dr["CLNOMECLI"]),
                            CodigoCliente = Convert.ToInt32(dr["CLCODCLI"]),
                            Matricula = Convert.ToString(dr["CLNRBENEF"]),
                            DataNascimento = Convert.ToDateTime(dr["CLDTNASC"]),
                            CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                            CodigoEmpregador = Convert.ToInt32(dr["PRCODEMPR"]),
                            CodigoOrgao = Convert.ToInt32(dr["PRCODORGAO"]),
                            DataBase = Convert.ToDateTime(dr["PRDTBASE"]),
                            ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]),
                            ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                            ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                            StatusProposta = Convert.ToString(dr["PESITPROP"]).ConverterTipoSituacaoProposta(),
                            IDExterno = Convert.ToString(dr["PRIDEXT"]),
                            TipoProposta = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta(),
                            NumeroPropostaRefinPort = Convert.ToInt32(dr["PRRFNPORT"]),
                            NumeroLote = Convert.ToInt32(dr["PRNRLOTE"]),
                            IDFormalizacao = Convert.ToString(dr["PRIDKAPMUG"]),
                            AutenticacaoFormalizacao = Convert.ToString(dr["PRAUTENTICACAOFORMALIZACAO"]).ConverterTipoAutenticacaoFormalizacao()
                        };
                        propostas.Add(proposta);
                    }
                }
            }
            return propostas;
        }
        /// <summary>
        /// Returns null when the routine gives no rows. Otherwise every row is mapped by
        /// PreencherDataSetProposta, with no chained transfer or refinance lookups.
        /// </summary>
        public Propostas ConsultarPropostasNaAtividade(Int32 pNumeroAtividade)
        {
            Propostas propostas = null;
            var array = new object[] { pNumeroAtividade };
            DataSet dsProposta = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_ATIVIDADE, ref array);
            if (dsProposta.Tables.Count > 0 && dsProposta.Tables[0].Rows.Count > 0)
            {
                propostas = new Propostas();
                foreach (DataRow dr in dsProposta.Tables[0].Rows)
                {
                    propostas.Add(PreencherDataSetProposta(dr));
                }
            }
            return propostas;
        }
        /// <summary>
        /// Unlike ConsultarProposta, every proposal in the lot gets DadosTransfer whatever its
        /// type, and DadosRefin is added for the seven refinance types. A lot of N proposals costs
        /// at least N + 1 queries. Returns null when the lot has no rows.
        /// </summary>
        public Propostas ConsultarPropostasNRLote(Int32 pNumeroLote)
        {
            Propostas propostas = null;
            String[] parametros = { "@NRLOTE" };
            var arrayApoio = new object[] { pNumeroLote };
            var parametrosType = new DbType[] { DbType.Int32 };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet dsProposta = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_CONSULTAR_PROPOSTA_NRLOTE,parametros, ref arrayApoio, parametrosType, parametroDirection);
            if (dsProposta.Tables.Count > 0 && dsProposta.Tables[0].Rows.Count > 0)
            {
                propostas = new Propostas();
                foreach (DataRow dr in dsProposta.Tables[0].Rows)
                {
                    var proposta = PreencherDataSetProposta(dr);
                    // DadosTransfer is null for proposals without a transfer row.
                    proposta.DadosTransfer = ConsultarPropostaTransfer(proposta.NumeroProposta);
                    if (proposta.TipoProposta == TiposConsig.TipoProposta.Refinanciamento ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransferPos ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.Retencao ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidade ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidadePos ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.TransferEspecialPos)
                        proposta.DadosRefin = ConsultarPropostaDadosRefin(proposta.NumeroProposta);
                    propostas.Add(proposta);
                }
            }
            return propostas;
        }
        /// <summary>
        /// Maps the first row of the PB columns, or returns null when there is none. The String
        /// overload below maps the same columns line for line, so a column change has to be made in
        /// both.
        /// </summary>
        public PropostaBeneficiario ConsultarBeneficiarioProposta(Int32 pNumeroProposta)
        {
            PropostaBeneficiario propostaBeneficiario = null;
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_BENEFICIARIO, ref array);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                propostaBeneficiario = new PropostaBeneficiario();
                propostaBeneficiario.NumeroProposta = Convert.ToInt32(dr["PBNRPROP"]);
                propostaBeneficiario.TipoBeneficiario = Convert.ToString(dr["PBTPBNF"]).ConverterTipoBeneficiarioProposta();
                propostaBeneficiario.NomeBeneficiario = Convert.ToString(dr["PBNOMEBNF"]);
                propostaBeneficiario.CGCBeneficiario = Convert.ToString(dr["PBCGC"]);
                propostaBeneficiario.TipoConta = Convert.ToInt32(dr["PBTPCONTA"]).ConverterTipoConta();
                propostaBeneficiario.NumeroBanco = Convert.ToString(dr["PBNRBCO"]);
                propostaBeneficiario.NumeroAgencia = Convert.ToString(dr["PBNRAGE"]);
                propostaBeneficiario.NumeroDVAgencia = Convert.ToString(dr["PBDVAGE"]);
                propostaBeneficiario.NumeroConta = Convert.ToString(dr["PBNRCC"]);
                propostaBeneficiario.NumeroDVConta = Convert.ToString(dr["PBDVCC"]);
                propostaBeneficiario.ChaveExterna = Convert.ToString(dr["PBKEYEXT"]);
            }
            return propostaBeneficiario;
        }
        /// <summary>
        /// Same mapping as the Int32 overload, selected by external identifier; only the first row
        /// is used.
        /// </summary>
        public PropostaBeneficiario ConsultarBeneficiarioProposta(String pIDExterno)
        {
            PropostaBeneficiario propostaBeneficiario = null;
            var array = new object[] { pIDExterno };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_BENEFICIARIO_CONSULTAR_IDEXT, ref array);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                propostaBeneficiario = new PropostaBeneficiario();
                propostaBeneficiario.NumeroProposta = Convert.ToInt32(dr["PBNRPROP"]);
                propostaBeneficiario.TipoBeneficiario = Convert.ToString(dr["PBTPBNF"]).ConverterTipoBeneficiarioProposta();
                propostaBeneficiario.NomeBeneficiario = Convert.ToString(dr["PBNOMEBNF"]);
                propostaBeneficiario.CGCBeneficiario = Convert.ToString(dr["PBCGC"]);
                propostaBeneficiario.TipoConta = Convert.ToInt32(dr["PBTPCONTA"]).ConverterTipoConta();
                propostaBeneficiario.NumeroBanco = Convert.ToString(dr["PBNRBCO"]);
                propostaBeneficiario.NumeroAgencia = Convert.ToString(dr["PBNRAGE"]);
                propostaBeneficiario.NumeroDVAgencia = Convert.ToString(dr["PBDVAGE"]);
                propostaBeneficiario.NumeroConta = Convert.ToString(dr["PBNRCC"]);
                propostaBeneficiario.NumeroDVConta = Convert.ToString(dr["PBDVCC"]);
                propostaBeneficiario.ChaveExterna = Convert.ToString(dr["PBKEYEXT"]);
            }
            return propostaBeneficiario;
        }
        /// <summary>
        /// Maps the first transfer row, or returns null. Before building the object it converts
        /// PTCODHISTLIB to Int32 and asks BoHistoricoFinanceiro for that history. A non-numeric
        /// code throws FormatException and a DBNull one throws InvalidCastException. The code is
        /// also kept as text in CodigoHistoricoLiberacao.
        /// </summary>
        public PropostaTransfer ConsultarPropostaTransfer(Int32 pNumeroProposta)
        {
            PropostaTransfer propostaTransfer = null;
            String[] parametros = { "@NRPROP" };
            var arrayApoio = new object[] { pNumeroProposta };
            var parametrosType = new DbType[] { DbType.Int32 };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet ds = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_TRANSF_CONSULTAR, parametros, ref arrayApoio, parametrosType, parametroDirection);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                HistoricoFinanceiro historicoFinanceiro = new BoHistoricoFinanceiro().ConsultarHistoricoFinanceiro(Convert.ToInt32(dr["PTCODHISTLIB"]));
                propostaTransfer = new PropostaTransfer();
                propostaTransfer.NumeroProposta = Convert.ToInt32(dr["PTNRPROP"]);
                propostaTransfer.NumeroLiberacao = Convert.ToInt32(dr["PTNRLIB"]);
                propostaTransfer.CodigoBanco = Convert.ToString(dr["PTNRBCO"]);
                propostaTransfer.CodigoDesconto = Convert.ToString(dr["PTCODDESC"]);
                propostaTransfer.NumeroContrato = Convert.ToString(dr["PTNRCONTR"]);
                propostaTransfer.IDContrato = Convert.ToString(dr["PTIDCONTR"]);
                propostaTransfer.ValorPMT = Convert.ToDouble(dr["PTVLRPMT"]);
                propostaTransfer.LinhaDigitavel = Convert.ToString(dr["PTLNHDIG"]);
                propostaTransfer.QRCode = Convert.ToString(dr["PTQRCODE"]);
                propostaTransfer.DataVencimentoBoleto = Convert.ToDateTime(dr["PTDTVCTOBOL"]);
                propostaTransfer.ValorBoleto = Convert.ToDouble(dr["PTVLRBOL"]);
                propostaTransfer.CodigoHistoricoLiberacao = Convert.ToString(dr["PTCODHISTLIB"]);
                propostaTransfer.DataCTC = Convert.ToDateTime(dr["PTDTCTC"]);
                propostaTransfer.NUCTC = Convert.ToString(dr["PTNUCTC"]);
                propostaTransfer.Prazo = Convert.ToInt32(dr["PTPRAZO"]);
                propostaTransfer.TransfBanco = Convert.ToString(dr["PTCCBCO"]);
                propostaTransfer.TransfAgencia = Convert.ToString(dr["PTCCAGE"]);
                propostaTransfer.TransfConta = Convert.ToString(dr["PTCCNRCC"]);
                propostaTransfer.TransfDVConta = Convert.ToString(dr["PTCCDVCC"]);
                propostaTransfer.JSONConsulta = Convert.ToString(dr["PTCONSULTA"]);
                propostaTransfer.TipoProposta = Convert.ToInt32(dr["PTTPPROP"]).ConverterTipoProposta();
                propostaTransfer.IntencionarCompra = Convert.ToBoolean(dr["PTINTENCIONARCOMPRA"]);
                // When the history lookup returns null, TipoHistoricoLiberacao and
                // DescricaoHistoricoLiberacao keep their defaults; the rest of the transfer is
                // still returned.
                if (historicoFinanceiro != null)
                {
                    propostaTransfer.TipoHistoricoLiberacao = historicoFinanceiro.TipoHistoricoLiberacao.ConverterTipoHistoricoLiberacao();
                    propostaTransfer.DescricaoHistoricoLiberacao = historicoFinanceiro.Descricao;
                }
            }
            return propostaTransfer;
        }
        /// <summary>
        /// Same flow as ConsultarProposta, except the login is passed as a second value to its own
        /// routine. It returns null when no row comes back, and the same two type lists choose the
        /// chained lookups.
        /// </summary>
        public Proposta ConsultarProposta_Usuario(Int32 pNumeroProposta, String pLoginUsuario)
        {
            Proposta proposta = null;
            var array = new object[] { pNumeroProposta, pLoginUsuario };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_USUARIO, ref array);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                proposta = PreencherDataSetProposta(ds.Tables[0].Rows[0]);

                if (proposta.TipoProposta == TiposConsig.TipoProposta.Transfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.Portabilidade ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.CreditoPessoal ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.ClubeBeneficios)
                {
                    proposta.DadosTransfer = ConsultarPropostaTransfer(pNumeroProposta);
                }

                if (proposta.TipoProposta == TiposConsig.TipoProposta.Refinanciamento ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransfer ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinTransferPos ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.Retencao ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidade ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.RefinPortabilidadePos ||
                    proposta.TipoProposta == TiposConsig.TipoProposta.TransferEspecialPos)
                {
                    proposta.DadosRefin = ConsultarPropostaDadosRefin(pNumeroProposta);
                }
            }
            return proposta;
        }
        /// <summary>
        /// Returns an empty collection, not null, when the proposal has no documents. Each row goes
        /// through PreencherDataSetPropostaDocumento.
        /// </summary>
        public PropostaDocumentos ConsultarDocumentosProposta(Int32 pNumeroProposta)
        {
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_DOCUMENTOS_CONSULTAR, ref array);
            var propostaDocumentos = new PropostaDocumentos();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaDocumentos.Add(PreencherDataSetPropostaDocumento(dr));
            }
            return propostaDocumentos;
        }
        /// <summary>
        /// Same as the overload above, with the type converted by ConverterTipoDocumentoInt, the
        /// converter IncluirDocumento uses.
        /// </summary>
        public PropostaDocumentos ConsultarDocumentosProposta(Int32 pNumeroProposta, TiposConsig.TipoDocumento pTipoDocumento)
        {
            var array = new object[] { pNumeroProposta, pTipoDocumento.ConverterTipoDocumentoInt() };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_TIPO, ref array);
            var propostaDocumentos = new PropostaDocumentos();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaDocumentos.Add(PreencherDataSetPropostaDocumento(dr));
            }
            return propostaDocumentos;
        }
        /// <summary>
        /// Returns a new, empty PropostaDocumento when nothing matches, never null. Each row
        /// overwrites the result, so if several rows come back the last one read is returned.
        /// </summary>
        public PropostaDocumento ConsultarDocumentoProposta(Int32 pIDArquivo)
        {
            var array = new object[] { pIDArquivo };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_DOCUMENTOS_CONSULTAR_ID, ref array);
            var propostaDocumentos = new PropostaDocumento();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaDocumentos = PreencherDataSetPropostaDocumento(dr);
            }
            return propostaDocumentos;
        }
        /// <summary>
        /// Returns an empty collection when the proposal has no blocks.
        /// </summary>
        public PropostaBloqueios ConsultarBloqueioProposta(Int32 pNumeroProposta)
        {
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_BLOQUEIO_CONSULTAR, ref array);
            var propostaBloqueios = new PropostaBloqueios();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaBloqueios.Add(PreencherDataSetPropostaBloqueio(dr));
            }
            return propostaBloqueios;
        }
        /// <summary>
        /// Calls a routine that takes no parameters by passing an empty array. Every row is mapped,
        /// and an empty result gives an empty collection.
        /// </summary>
        public PropostaBloqueios ConsultarBloqueioLista()
        {
            var array = new object[] { };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_BLOQUEIO_LISTA, ref array);
            var propostaBloqueios = new PropostaBloqueios();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    propostaBloqueios.Add(PreencherDataSetPropostaBloqueio(dr));
            }
            return propostaBloqueios;
        }
        /// <summary>
        /// Maps each contract row and then queries that contract's parcels, so three contracts cost
        /// one contract query plus three parcel queries. Each parcel query uses pNumeroProposta and
        /// the contract number just read from PRNROPER. No rows gives an empty collection.
        /// </summary>
        public PropostasRefin ConsultarPropostaDadosRefin(Int32 pNumeroProposta)
        {
            String[] parametros = { "@NRPROP" };
            var array = new object[] { pNumeroProposta };
            var parametrosType = new DbType[] { DbType.Int32 };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input };
            DataSet ds = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_REFIN_CONSULTAR, parametros, ref array, parametrosType, parametroDirection);
            var propostaRefin = new PropostasRefin();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var iRefin = new PropostaRefin();
                    iRefin.CodigoCliente = Convert.ToString(dr["PRCODCLI"]);
                    iRefin.CPF = Convert.ToString(dr["PRCPF"]);
                    iRefin.Matricula = Convert.ToString(dr["PRMATRICULA"]);
                    iRefin.NumeroContrato = Convert.ToString(dr["PRNROPER"]);
                    iRefin.Saldo = Convert.ToDouble(dr["PRSALDO"]);
                    iRefin.ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]);
                    iRefin.QuantidadeDeParcelas = Convert.ToInt32(dr["PRQTDPARC"]);
                    iRefin.QuantidadeParcAVencer = Convert.ToInt32(dr["PRQTDPARCAVN"]);
                    iRefin.QuantidadeParcVencidas = Convert.ToInt32(dr["PRQTDPARCVCD"]);
                    iRefin.QuantidadeParcAbertas = Convert.ToInt32(dr["PRQTDPARCAB"]);
                    iRefin.IDExterno = Convert.ToString(dr["PRIDEXT"]);
                    iRefin.ParcelasRefin = ConsultarParcelasPropostaDadosRefin(pNumeroProposta, iRefin.NumeroContrato);
                    propostaRefin.Add(iRefin);
                }
            }
            return propostaRefin;
        }
        public PropostaRefinParcelas ConsultarParcelasPropostaDadosRefin(Int32 pNumeroProposta)
        {
            return ConsultarParcelasPropostaDadosRefin(pNumeroProposta, String.Empty);
        }
        public PropostaRefinParcelas ConsultarParcelasPropostaDadosRefin(Int32 pNumeroProposta, String pNumeroContrato)
        {
            var arrayApoio = new object[] { pNumeroProposta, pNumeroContrato };
            String[] parametros = { "@NRPROP", "@NROPER" };
            var parametrosType = new DbType[] { DbType.Int32, DbType.String };
            var parametroDirection = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input };
            DataSet ds = AcessoTabelasJD.ObterRegistros2(PROC_PROPOSTA_REFIN_PARCELAS_CONSULTAR, parametros, ref arrayApoio, parametrosType, parametroDirection);
            var propostaRefin = new PropostaRefinParcelas();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    propostaRefin.Add(new PropostaRefinParcela
                    {
                        NumeroContrato = Convert.ToString(dr["PPNROPER"]),
                        NumeroParcela = Convert.ToInt32(dr["PPNRPARC"]),
                        ValorParcela = Convert.ToDouble(dr["PPVLRPARC"]),
                        SaldoParcela = Convert.ToDouble(dr["PPSLDPARC"]),
                        DataDeVencimento = Convert.ToDateTime(dr["PPDTVCTO"]),
                        ValorConfirmado = Convert.ToDouble(dr["PPVLRCONF"])
                    });
                }
            }
            return propostaRefin;
        }
        #endregion
        /// <summary>
        /// DocumentoInterno is true only for "S", matching what IncluirDocumento sends.
        /// DadosCadastro = { ... } sets properties on an existing object, so PropostaDocumento must
        /// create it. The user columns are converted to strings, although IncluirDocumento and
        /// ExcluirDocumento take Int32 user codes.
        /// </summary>
        private PropostaDocumento PreencherDataSetPropostaDocumento(DataRow dr)
        {
            return new PropostaDocumento
            {
                IDArquivo = Convert.ToInt32(dr["PDIDARQ"]),
                NumeroProposta = Convert.ToInt32(dr["PDNRPROP"]),
                NomeArquivo = Convert.ToString(dr["PDNOMEARQ"]),
                ExtensaoArquivo = Convert.ToString(dr["PDEXTENSAO"]).ConverterTipoExtensaoArquivo(),
                Tamanho = Convert.ToInt32(dr["PDTAMANHO"]),
                TipoDocumento = Convert.ToInt32(dr["PDTIPODOC"]).ConverterTipoDocumento(),
                DocumentoInterno = Convert.ToString(dr["PDDOCINT"]) == "S" ? true : false,
                DadosCadastro =
                {
                    UsuarioInclusao = Convert.ToString(dr["PDUSUCAD"]),
                    DataDeCadastro = Convert.ToDateTime(dr["PDDTCAD"]),
                    UsuarioAlteracao = Convert.ToString(dr["PDUSUALT"]),
                    DataDeAlteracao = Convert.ToDateTime(dr["PDDTALT"])
                }
            };
        }
        /// <summary>
        /// The block type is read as a string from PBTPPROP and converted with
        /// ConverterTipoBloqueioProposta, the converter IncluirBloqueioProposta uses on the way in.
        /// </summary>
        private PropostaBloqueio PreencherDataSetPropostaBloqueio(DataRow dr)
        {
            return new PropostaBloqueio
            {
                NumeroProposta = Convert.ToInt32(dr["PBNRPROP"]),
                TipoBloqueioProposta = Convert.ToString(dr["PBTPPROP"]).ConverterTipoBloqueioProposta(),
                CPF = Convert.ToString(dr["PBCPF"]),
                LoginUsuario = Convert.ToString(dr["PBLOGIN"]),
                DataBloqueio = Convert.ToDateTime(dr["PBDTBLOQ"]),
                NumeroAtividade = Convert.ToInt32(dr["PBNRATIV"]),
                DescricaoAtividade = Convert.ToString(dr["ETDESCRICAO"])
            };
        }
        /// <summary>
        /// Shared by every full proposal lookup. All columns are required except USLOGIN and
        /// PRAUTENTICACAOFORMALIZACAO, which are checked first with ExisteCampo. Text columns give
        /// an empty string on DBNull, while numeric and date columns, PRDTDESEMBOLSO included,
        /// throw. A stored "0" in PRIDKAPMUG becomes an empty IDFormalizacao. Beneficiario = { ...
        /// } fills the object Proposta already holds, so Proposta must create it.
        /// </summary>
        private Proposta PreencherDataSetProposta(DataRow dr)
        {
            var proposta = new Proposta
            {
                OrigemProposta = Convert.ToString(dr["PRORIGEM"]).GetEnumValueFromDefaultValue<TiposConsig.OrigemProposta>(),
                NumeroProposta = Convert.ToInt32(dr["PRNRPROP"]),
                NumeroLote = Convert.ToInt32(dr["PRNRLOTE"]),
                TipoProposta = Convert.ToInt32(dr["PRTPPROP"]).ConverterTipoProposta(),
                CodigoCliente = Convert.ToInt32(dr["PRCODCLI"]),
                CodigoProponente = Convert.ToInt32(dr["PRCODPROP"]),
                CodigoEsteira = Convert.ToInt32(dr["PRCODEST"]),
                TipoPessoa = Convert.ToString(dr["CLTPFJ"]).ConverterTipoPessoa(),
                CPFCliente = Convert.ToString(dr["CLCPFCLI"]),
                NomeCliente = Convert.ToString(dr["CLNOMECLI"]),
                Matricula = Convert.ToString(dr["CLNRBENEF"]),
                DataNascimento = Convert.ToDateTime(dr["CLDTNASC"]),
                ValorSolicitado = Convert.ToDouble(dr["PRVLRSOL"]),
                ValorIOF = Convert.ToDouble(dr["PRVLRIOF"]),
                ValorFinanciado = Convert.ToDouble(dr["PRVLRFIN"]),
                Prazo = Convert.ToInt32(dr["PRQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PRVLRPARC"]),
                ValorBruto = Convert.ToDouble(dr["PRVLRBRUTO"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PRVLRLIQ"]),
                ValorCompra = Convert.ToDouble(dr["PRVLRCOMPRA"]),
                ValorRefin = Convert.ToDouble(dr["PRVLRREFIN"]),
                ValorDespesas = Convert.ToDouble(dr["PRVLRDSP"]),
                ValorTC = Convert.ToDouble(dr["PRVLRTC"]),
                ValorSeguro = Convert.ToDouble(dr["PRVLRSEG"]),
                CodigoSeguradora = Convert.ToInt32(dr["PRCODSEG"]),
                ValorComissao = Convert.ToDouble(dr["PRVLRCMSS"]),
                TaxaCLMes = Convert.ToDouble(dr["PRTXCLAM"]),
                TaxaCLAno = Convert.ToDouble(dr["PRTXCLAA"]),
                TaxaAPMes = Convert.ToDouble(dr["PRTXAPAM"]),
                TaxaAPAno = Convert.ToDouble(dr["PRTXAPAA"]),
                TaxaNominalMes = Convert.ToDouble(dr["PRTXNOMAM"]),
                TaxaNominalAno = Convert.ToDouble(dr["PRTXNOMAA"]),
                TaxaCETMes = Convert.ToDouble(dr["PRTXCETAM"]),
                TaxaCETAno = Convert.ToDouble(dr["PRTXCETAA"]),
                Coeficiente = Convert.ToDouble(dr["PRCOEFICIENTE"]),
                CodigoBanco = Convert.ToInt32(dr["PRCODBANCO"]),
                NomeBanco = Convert.ToString(dr["BCNOMEBANCO"]),
                CodigoMatriz = Convert.ToInt32(dr["PRCODMAT"]),
                NomeMatriz = Convert.ToString(dr["MANOMEMAT"]),
                CodigoPromotora = Convert.ToInt32(dr["PRCODPROM"]),
                NomePromotora = Convert.ToString(dr["PRNOMEPROM"]),
                CodigoGerente = Convert.ToInt32(dr["PRCODGER"]),
                NomeGerente = Convert.ToString(dr["GENOMEGER"]),
                CodigoOperador = Convert.ToInt32(dr["PRCODOPE"]),
                NomeOperador = Convert.ToString(dr["OPNOMEOPE"]),
                CodigoLoja = Convert.ToInt32(dr["PRCODLOJA"]),
                NomeLoja = Convert.ToString(dr["LONOMELOJA"]),
                CodigoProduto = Convert.ToInt32(dr["PRCODPRD"]),
                NomeProduto = Convert.ToString(dr["PRNOMEPROD"]),
                CodigoEmpregador = Convert.ToInt32(dr["PRCODEMPR"]),
                NomeEmpregador = Convert.ToString(dr["EMNOMEEMP"]),
                CodigoOrgao = Convert.ToInt32(dr["PRCODORGAO"]),
                NomeOrgao = Convert.ToString(dr["ORNOMEORG"]),
                IDTabelaFinanciamento = Convert.ToInt32(dr["PRIDTABFIN"]),
                NumeroTabela = Convert.ToString(dr["PRTABELA"]),
                NomeTabela = Convert.ToString(dr["TFNOMETAB"]),
                DataPrimeiroVencimento = Convert.ToDateTime(dr["PRDT1VCTO"]),
                DataUltimoVencimento = Convert.ToDateTime(dr["PRDTULTVCTO"]),
                NumeroContrato = Convert.ToString(dr["PRNROPER"]),
                NumeroOperacaoConsignada = Convert.ToString(dr["PROPERCONS"]),
                NumeroADE = Convert.ToString(dr["PRADE"]),
                NumeroPropostaRefinPort = Convert.ToInt32(dr["PRRFNPORT"]),
                PropostaCadastradaNoBanco = Convert.ToString(dr["PRCADBANCO"]) == "S",
                PropostaSaqueTotalFGTS = Convert.ToString(dr["PRSAQTOTFGTS"]) == "S",
                IDExterno = Convert.ToString(dr["PRIDEXT"]),
                IDFormalizacao = Convert.ToString(dr["PRIDKAPMUG"]) == "0" ? String.Empty : Convert.ToString(dr["PRIDKAPMUG"]),
                URLCCB = Convert.ToString(dr["PRURLCCB"]),
                URLCCB2 = Convert.ToString(dr["PRURLCCB2"]),
                IDCCB = Convert.ToString(dr["PRIDCCB"]),
                URLFormalizacao = Convert.ToString(dr["PRURLFORMALIZ"]),
                TipoFormalizacao = Convert.ToString(dr["PRTPFORMALIZ"]).ConverterTipoFormalizacao(),
                TipoEnvioFormalizacao = Convert.ToString(dr["PRTPENVFORMALIZ"]).ConverterTipoEnvioFormalizacao(),
                DataDesembolso = Convert.ToDateTime(dr["PRDTDESEMBOLSO"]),
                PropostaAverbada = Convert.ToString(dr["PRAVERBASN"]) == "S" ? true : false,
                PropostaPaga = Convert.ToString(dr["PRPAGOSN"]) == "S" ? true : false,
                DataCadastro = Convert.ToDateTime(dr["PRDTCAD"]),
                DataBase = Convert.ToDateTime(dr["PRDTBASE"]),
                CodigoUsuario = Convert.ToString(dr["PRUSUCAD"]),
                NumeroPropostaOriginalTransfer = Convert.ToInt32(dr["PRNRPROPORIGTRANSF"]),
                Beneficiario =
                {
                    TipoBeneficiario = Convert.ToString(dr["PBTPBNF"]).ConverterTipoBeneficiarioProposta(),
                    NomeBeneficiario = Convert.ToString(dr["PBNOMEBNF"]),
                    CGCBeneficiario = Convert.ToString(dr["PBCGC"]),
                    TipoConta = Convert.ToInt32(dr["PBTPCONTA"]).ConverterTipoConta(),
                    NumeroBanco = Convert.ToString(dr["PBNRBCO"]),
                    NumeroAgencia = Convert.ToString(dr["PBNRAGE"]),
                    NumeroDVAgencia = Convert.ToString(dr["PBDVAGE"]),
                    NumeroConta = Convert.ToString(dr["PBNRCC"]),
                    NumeroDVConta = Convert.ToString(dr["PBDVCC"]),
                    ChaveExterna = Convert.ToString(dr["PBKEYEXT"])
                },
                NumeroCessao = Convert.ToString(dr["PRNRCESS"]),
                CodigoClubeBeneficios = Convert.ToInt32(dr["PRCODCLUBEBENEFICIOS"]),
            };
            // Proposals from routines without USLOGIN keep the default LoginUsuario.
            if (dr.ExisteCampo("USLOGIN"))
                proposta.LoginUsuario = Convert.ToString(dr["USLOGIN"]);
            // Read only when present; otherwise AutenticacaoFormalizacao keeps its default. The
            // value that IncluirProposta and AtualizarPropostaKapMug write with ToDefaultValue is
            // turned back here with ConverterTipoAutenticacaoFormalizacao, so the two conversions
            // must agree.
            if (dr.ExisteCampo("PRAUTENTICACAOFORMALIZACAO"))
                proposta.AutenticacaoFormalizacao = Convert.ToString(dr["PRAUTENTICACAOFORMALIZACAO"]).ConverterTipoAutenticacaoFormalizacao();
            return proposta;
        }
        /// <summary>
        /// Fills only the figures, rates, dates and audit fields from the PH columns. Type, client,
        /// codes and beneficiary stay at Proposta's defaults, and every column read here is
        /// required.
        /// </summary>
        private Proposta PreencherDataSetPropostaHistorico(DataRow dr)
        {
            return new Proposta
            {
                NumeroProposta = Convert.ToInt32(dr["PHNRPROP"]),
                ValorSolicitado = Convert.ToDouble(dr["PHVLRSOL"]),
                ValorIOF = Convert.ToDouble(dr["PHVLRIOF"]),
                ValorFinanciado = Convert.ToDouble(dr["PHVLRFIN"]),
                Prazo = Convert.ToInt32(dr["PHQTDPARC"]),
                ValorParcela = Convert.ToDouble(dr["PHVLRPARC"]),
                ValorBruto = Convert.ToDouble(dr["PHVLRBRUTO"]),
                ValorLiquidoCliente = Convert.ToDouble(dr["PHVLRLIQ"]),
                ValorCompra = Convert.ToDouble(dr["PHVLRCOMPRA"]),
                ValorRefin = Convert.ToDouble(dr["PHVLRREFIN"]),
                ValorDespesas = Convert.ToDouble(dr["PHVLRDSP"]),
                ValorTC = Convert.ToDouble(dr["PHVLRTC"]),
                ValorComissao = Convert.ToDouble(dr["PHVLRCMSS"]),
                TaxaCLMes = Convert.ToDouble(dr["PHTXCLAM"]),
                TaxaCLAno = Convert.ToDouble(dr["PHTXCLAA"]),
                TaxaAPMes = Convert.ToDouble(dr["PHTXAPAM"]),
                TaxaAPAno = Convert.ToDouble(dr["PHTXAPAA"]),
                TaxaNominalMes = Convert.ToDouble(dr["PHTXNOMAM"]),
                TaxaNominalAno = Convert.ToDouble(dr["PHTXNOMAA"]),
                TaxaCETMes = Convert.ToDouble(dr["PHTXCETAM"]),
                TaxaCETAno = Convert.ToDouble(dr["PHTXCETAA"]),
                DataPrimeiroVencimento = Convert.ToDateTime(dr["PHDT1VCTO"]),
                DataUltimoVencimento = Convert.ToDateTime(dr["PHDTULTVCTO"]),
                DataCadastro = Convert.ToDateTime(dr["PHDTCAD"]),
                CodigoUsuario = Convert.ToString(dr["PHUSUCAD"]),
                LoginUsuario = Convert.ToString(dr["USLOGIN"])
            };
        }
        /// <summary>
        /// Returns true when the routine gives at least one row for the number. A null DataSet, no
        /// table or no rows all return false, and the row content is not examined.
        /// </summary>
        public Boolean ConsultaPropostaIntegrada(Int32 pNumeroProposta)
        {
            var array = new object[] { pNumeroProposta };
            DataSet ds = AcessoTabelasJD.ObterRegistros(PROC_PROPOSTA_CONSULTAR_PROPOSTA_INTEGRADA, ref array);
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }
    }
}
