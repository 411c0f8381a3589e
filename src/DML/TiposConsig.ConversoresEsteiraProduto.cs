/*
 * Translates between pipeline, product and operation enum values and the integer or one-letter
 * string codes and display texts that stand for them, using independent static methods on the
 * partial TiposConsig class. Most conversions come in pairs: one turns a code into an enum value
 * and the other turns the enum back into that code. Each method starts from a default value and
 * overwrites it on the first branch of an if/else-if chain that matches. Input that matches no
 * branch therefore yields the default instead of raising an exception. The methods share no state
 * and can be called in any order.
 */
using TELVOVIO.Clientes;
using TELVOVIO.Util.Tipos;
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public partial class TiposConsig
    {
        /// <summary>
        /// Builds the label for a pipeline process by comparing the value against each known member
        /// in turn; the first equal branch sets the text and the remaining branches are skipped.
        /// Members whose names start with BankSoft, except the webhook one, get Sigla.NomeSistema
        /// formatted in front, so their text follows whatever that value holds at call time. The
        /// other branches return fixed literals. Members with no branch of their own fall through
        /// to their ToDescription text.
        /// </summary>
        public static String ConverterDescricaoProcessoEsteira(ProcessoEsteira pProcesso)
        {
            // Stays empty when no branch matches and ToDescription also yields null or empty text.
            // Every other path assigns a literal, a String.Format result or non-empty text, so the
            // method can return String.Empty but never null.
            String descricaoProcesso = String.Empty;

            // Enum values are compared with ==, so branch order only matters if two members share
            // the same underlying number; in that case the earlier branch wins.
            if (pProcesso == ProcessoEsteira.BankSoftPropostaCadastro)
            {
                // String.Format puts Sigla.NomeSistema in place of {0}: if that value were "ABC",
                // the result would be "ABC - Visualizar Proposta".
                descricaoProcesso = String.Format("{0} - Visualizar Proposta", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftPropostaReprovada)
            {
                descricaoProcesso = String.Format("{0} - Reprovar Proposta", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftClienteDadosCadastrais)
            {
                descricaoProcesso = String.Format("{0} - Dados Cadastrais Cliente", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftPropostaAprovaAutomatico)
            {
                descricaoProcesso = String.Format("{0} - Aprova Proposta", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftPropostaDadosLiberacao)
            {
                descricaoProcesso = String.Format("{0} - Dados Liberação Proposta", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftPortabilidade_AcionarEsteiraRefinPort)
            {
                // The portability and refinancing-portability branches add a second segment after
                // the prefix, giving three dash-separated parts instead of two.
                descricaoProcesso = String.Format("{0} - Portabilidade - Aciona Esteira Refin Port", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftPortabilidade_ReprovarEsteiraRefinPort)
            {
                descricaoProcesso = String.Format("{0} - Portabilidade - Reprovar Esteira Refin Port", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPort_AcionarEsteiraPortabilidade)
            {
                descricaoProcesso = String.Format("{0} - Refin Port - Aciona Esteira Port", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPort_AtualizaParcelasPropostaPortabilidade)
            {
                descricaoProcesso = String.Format("{0} - Refin Port - Atualiza Parcelas Portabilidade", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftAguardaAprovacaoExterna)
            {
                descricaoProcesso = String.Format("{0} - Aguarda Aprovação Externa", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftAguardaAprovacaoInterna)
            {
                descricaoProcesso = String.Format("{0} - Aguarda Aprovação Interna", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRecalculoPortabilidade_Validacao)
            {
                descricaoProcesso = String.Format("{0} - Portabilidade - Validação do Recálculo", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftValidarAlcadaEsteira)
            {
                descricaoProcesso = String.Format("{0} - Validar Alçada Esteira", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRecalculoPadrao)
            {
                descricaoProcesso = String.Format("{0} - Recalculo Padrão", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRecalculoMargem)
            {
                descricaoProcesso = String.Format("{0} - Recalculo Margem", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftIntegracaoBackOffice)
            {
                descricaoProcesso = String.Format("{0} - Integração BackOffice", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftGeraNumeroContrato)
            {
                descricaoProcesso = String.Format("{0} - Gera Número Contrato", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftValidaTipoFormalizacao)
            {
                descricaoProcesso = String.Format("{0} - Valida Tipo Formalização", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftImpressaoDocumentos)
            {
                descricaoProcesso = String.Format("{0} - Impressão de Documentos", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftAnexarDocumentos)
            {
                descricaoProcesso = String.Format("{0} - Anexar Documentos", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftFormularioAuxilioBrasil)
            {
                descricaoProcesso = String.Format("{0} - Formulário Auxílio Brasil", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftBureauBigData)
            {
                descricaoProcesso = String.Format("{0} - Consulta BigData", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftFormalizacao)
            {
                // Formalization and its download are separate processes with separate labels; the
                // provider formalization branches further down follow the same split.
                descricaoProcesso = String.Format("{0} - Formalização", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftDownloadFormalizacao)
            {
                descricaoProcesso = String.Format("{0} - Download Formalização", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftAverbacaoAutomatica)
            {
                descricaoProcesso = String.Format("{0} - Averbação Automática", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftCancelaAverbacao)
            {
                descricaoProcesso = String.Format("{0} - Cancelamento de Averbação", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftReapresentacaoTED)
            {
                descricaoProcesso = String.Format("{0} - Reapresentação TED", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftValidaLiberacaoProposta)
            {
                descricaoProcesso = String.Format("{0} - Valida Aprovação Proposta", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPortValidaLoteAPR)
            {
                descricaoProcesso = String.Format("{0} - Valida Lote APR", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPortValidaLoteLIB)
            {
                descricaoProcesso = String.Format("{0} - Valida Lote LIB", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftAtualizarDadosBancarios)
            {
                descricaoProcesso = String.Format("{0} - Atualizar Dados Bancários", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftValidarlinhasdigitaveis)
            {
                descricaoProcesso = String.Format("{0} - Validar Linhas Digitáveis", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftExibirMensagem)
            {
                descricaoProcesso = String.Format("{0} - Mensagem", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftAprovarEsteiraViaServico)
            {
                descricaoProcesso = String.Format("{0} - Aprovar Proposta via Serviço", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BPOAverbacao)
            {
                // From here the branches use fixed literals with their own leading segment instead
                // of Sigla.NomeSistema, so changing that value does not affect these labels.
                descricaoProcesso = "BPO - Averbação";
            }
            else if (pProcesso == ProcessoEsteira.BPOAverbacaoAutomatica)
            {
                descricaoProcesso = "BPO - Averbação Automática";
            }
            else if (pProcesso == ProcessoEsteira.BPO_InclusaoFormalizacaoDigital)
            {
                descricaoProcesso = "BPO - Inclusão Formalização Digital";
            }
            else if (pProcesso == ProcessoEsteira.BPO_NotificaDigital)
            {
                descricaoProcesso = "BPO - Notifica Digital";
            }
            else if (pProcesso == ProcessoEsteira.SAAAverbacaoEB)
            {
                descricaoProcesso = "SAA - Averbação EB";
            }
            else if (pProcesso == ProcessoEsteira.SAAAverbacaoSIAPE)
            {
                descricaoProcesso = "SAA - Averbação SIAPE";
            }
            else if (pProcesso == ProcessoEsteira.WsFuncaoCadastro)
            {
                descricaoProcesso = "WS Função - Cadastro de Proposta";
            }
            else if (pProcesso == ProcessoEsteira.WsFuncaoAcionaEsteira)
            {
                descricaoProcesso = "WS Função - Aciona Esteira";
            }
            else if (pProcesso == ProcessoEsteira.WsFuncaoReprovaEsteira)
            {
                descricaoProcesso = "WS Função - Reprova Proposta";
            }
            else if (pProcesso == ProcessoEsteira.WsFuncaoAnexarDocumentos)
            {
                descricaoProcesso = "WS Função - Anexar Documentos";
            }
            else if (pProcesso == ProcessoEsteira.WsFuncaoConsultaProposta)
            {
                descricaoProcesso = "WS Função - Consultar Proposta";
            }
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPIConsultaContaCorrente)
            {
                // The remaining provider branches follow one pattern: a fixed provider segment, a
                // dash, then the operation name, with no formatting step.
                descricaoProcesso = "Banco Máxima - API Consultar Conta Corrente";
            }
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPIPagamentoBoleto)
            {
                descricaoProcesso = "Banco Máxima - API Pagamento Boleto";
            }
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPITransferenciaInterna)
            {
                descricaoProcesso = "Banco Máxima - API Transferência Interna";
            }
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPIAbrirContaCorrente)
            {
                descricaoProcesso = "Banco Máxima - API Abrir Conta Corrente";
            }
            else if (pProcesso == ProcessoEsteira.KapMugInclusaoProposta)
            {
                descricaoProcesso = "KapMug - Inclusão de Proposta";
            }
            else if (pProcesso == ProcessoEsteira.KapMugInclusaoPropostaV2)
            {
                descricaoProcesso = "KapMug - Inclusão de Proposta V2";
            }
            else if (pProcesso == ProcessoEsteira.ParatiCreateAccount)
            {
                descricaoProcesso = "Parati - Create Account";
            }
            else if (pProcesso == ProcessoEsteira.ParatiCreateProposal)
            {
                descricaoProcesso = "Parati - Create Proposal";
            }
            else if (pProcesso == ProcessoEsteira.ParatiAssinaCCB)
            {
                descricaoProcesso = "Parati - Assina CCB";
            }
            else if (pProcesso == ProcessoEsteira.ParatiConsultaProposta)
            {
                descricaoProcesso = "Parati - Consulta Proposta";
            }
            else if (pProcesso == ProcessoEsteira.ParatiAtualizacaoCadastral)
            {
                descricaoProcesso = "Parati - Atualização Cadastral";
            }
            else if (pProcesso == ProcessoEsteira.FuncaoFGTSAPIInclusaoProposta)
            {
                descricaoProcesso = "FGTS Função - Inclusão de Proposta";
            }
            else if (pProcesso == ProcessoEsteira.CartosCriarProposta)
            {
                descricaoProcesso = "Cartos - Inclusão de Proposta";
            }
            else if (pProcesso == ProcessoEsteira.VellevikInclusaoProposta)
            {
                descricaoProcesso = "Vellevik - Inclusão de Proposta";
            }
            else if (pProcesso == ProcessoEsteira.KardBank_APIFormalizacao)
            {
                // The label's leading segment is a short code that differs from the member name
                // prefix, so this text and the member name do not share a searchable prefix.
                descricaoProcesso = "KDB - Api Formalização";
            }
            else if (pProcesso == ProcessoEsteira.KardBank_APICriarConta)
            {
                descricaoProcesso = "KDB - Criar Conta";
            }
            else if (pProcesso == ProcessoEsteira.KardBank_APIAutorizacaoConsultaSaldo)
            {
                descricaoProcesso = "KDB - Autorização Aux Brasil";
            }
            else if (pProcesso == ProcessoEsteira.KardBank_UploadDocumentosAuxBR)
            {
                descricaoProcesso = "KDB - Upload Docs Aux Brasil";
            }
            else if (pProcesso == ProcessoEsteira.KardBank_RecalculoAuxilioBrasil)
            {
                descricaoProcesso = "KDB - Recálculo Aux Brasil";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_IncluirProposta)
            {
                descricaoProcesso = "QiTech - Incluir Proposta";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_AutorizarPagamento)
            {
                descricaoProcesso = "QiTech - Autorizar Pagamento";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_DocumentoAssinado)
            {
                descricaoProcesso = "QiTech - Enviar CCB Assinada";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_CriarContaCliente)
            {
                descricaoProcesso = "QiTech - Criar Conta";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_AtualizarDataPagamento)
            {
                descricaoProcesso = "QiTech - Atualizar Data Pagamento";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_ConsultaAverbacao)
            {
                descricaoProcesso = "QiTech - Consulta Averbação";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_AtualizardadosCCB)
            {
                descricaoProcesso = "QiTech - Atualizar Dados CCB";
            }
            else if (pProcesso == ProcessoEsteira.QiTech_AtualizarToken)
            {
                descricaoProcesso = "QiTech - Atualizar Token";
            }
            else if (pProcesso == ProcessoEsteira.QiSignFormalizacao)
            {
                descricaoProcesso = "QiSign - Formalização";
            }
            else if (pProcesso == ProcessoEsteira.QiSignDownloadFormalizacao)
            {
                descricaoProcesso = "QiSign - Download Formalização";
            }
            else if (pProcesso == ProcessoEsteira.QiSignCancelarFormalizacao)
            {
                descricaoProcesso = "QiSign - Cancelar Formalização";
            }
            else if (pProcesso == ProcessoEsteira.UnicoFormalizacao)
            {
                descricaoProcesso = "Unico - Formalização";
            }
            else if (pProcesso == ProcessoEsteira.UnicoDownloadFormalizacao)
            {
                descricaoProcesso = "Unico - Download Formalização";
            }
            else if (pProcesso == ProcessoEsteira.HivePlaceFormalizacao)
            {
                descricaoProcesso = "HivePlace - Formalização";
            }
            else if (pProcesso == ProcessoEsteira.HivePlaceDownloadFormalizacao)
            {
                descricaoProcesso = "HivePlace - Download Formalização";
            }
            else if (pProcesso == ProcessoEsteira.BankSoftWebHookStatusProposta)
            {
                // This member carries the BankSoft name, but its label is a literal starting with
                // WebHook, so it does not pick up Sigla.NomeSistema.
                descricaoProcesso = "WebHook - Status Proposta";
            }
            else if (pProcesso == ProcessoEsteira.BankSoftScriptAprovacao)
            {
                // The prefixed format returns for the next three branches. Placing them after the
                // literal ones has no effect on the result, because only equality decides the
                // match.
                descricaoProcesso = String.Format("{0} - Script Aprovação", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftEstornarContrato)
            {
                descricaoProcesso = String.Format("{0} - Estornar Contrato", Sigla.NomeSistema);
            }
            else if (pProcesso == ProcessoEsteira.BankSoftCancelarTransferEspecial)
            {
                descricaoProcesso = String.Format("{0} - Cancelar Transfer Original", Sigla.NomeSistema);
            }
            else if (!String.IsNullOrEmpty(pProcesso.ToDescription()))
            {
                // This is the fallback for members with no explicit branch. ToDescription is
                // evaluated once in the condition and again here, and its text is used only when
                // the condition saw it as neither null nor empty.
                descricaoProcesso = pProcesso.ToDescription();
            }

            // A new process needs a branch above the fallback only when its label must differ from
            // its ToDescription text or must carry the Sigla.NomeSistema prefix.
            return descricaoProcesso;
        }

        /// <summary>
        /// Reads a one-letter action code: "F" finishes, "P" stops and "A" continues. The
        /// comparison uses string ==, which is ordinal and case-sensitive and accepts null. As a
        /// result, "f", " F", "" and null all fall back to SeguirEsteira, the same as "A".
        /// </summary>
        public static TipoAcaoProcessoEsteira ConverterTipoAcaoProcessoEsteira(String pTipo)
        {
            // This is the default for any unrecognized code. The explicit "A" branch below sets
            // the same value and only spells out the mapping.
            TipoAcaoProcessoEsteira tipo = TipoAcaoProcessoEsteira.SeguirEsteira;

            if (pTipo == "F")
            {
                tipo = TipoAcaoProcessoEsteira.FinalizarEsteira;
            }
            else if (pTipo == "A")
            {
                tipo = TipoAcaoProcessoEsteira.SeguirEsteira;
            }
            else if (pTipo == "P")
            {
                tipo = TipoAcaoProcessoEsteira.PararEsteira;
            }

            return tipo;
        }

        /// <summary>
        /// Reverses the string overload: FinalizarEsteira gives "F", PararEsteira gives "P" and
        /// SeguirEsteira gives "A". Any member outside these three keeps the default "A", so
        /// reading it back yields SeguirEsteira rather than the original value.
        /// </summary>
        public static String ConverterTipoAcaoProcessoEsteira(TipoAcaoProcessoEsteira pTipo)
        {
            String tipo = "A";

            if (pTipo == TipoAcaoProcessoEsteira.FinalizarEsteira)
            {
                tipo = "F";
            }
            else if (pTipo == TipoAcaoProcessoEsteira.SeguirEsteira)
            {
                tipo = "A";
            }
            else if (pTipo == TipoAcaoProcessoEsteira.PararEsteira)
            {
                tipo = "P";
            }

            return tipo;
        }

        /// <summary>
        /// Maps product codes 1 to 6 onto TipoProduto. Any other number, such as 0, 7 or -1, yields
        /// EmprestimoConsignado, the same as 1. After conversion a caller cannot tell an unknown
        /// code from a real code 1.
        /// </summary>
        public static TipoProduto ConverterTipoProduto(Int32 pTipo)
        {
            TipoProduto tipo = TipoProduto.EmprestimoConsignado;

            if (pTipo == 1)
            {
                // This repeats the default but keeps the full code-to-member table visible in one
                // place.
                tipo = TipoProduto.EmprestimoConsignado;
            }
            else if (pTipo == 2)
            {
                tipo = TipoProduto.CartaoConsignado;
            }
            else if (pTipo == 3)
            {
                tipo = TipoProduto.FGTS;
            }
            else if (pTipo == 4)
            {
                tipo = TipoProduto.CreditoPessoal;
            }
            else if (pTipo == 5)
            {
                tipo = TipoProduto.Portabilidade;
            }
            else if (pTipo == 6)
            {
                tipo = TipoProduto.ClubeBeneficios;
            }
            // No range check or exception is applied; out-of-range codes are simply returned as
            // the default product.
            return tipo;
        }

        /// <summary>
        /// Reverses the integer overload, returning 1 to 6 for the six listed products and 0 for
        /// any other member. The pair is not symmetric at the edges: 0 converts to
        /// EmprestimoConsignado, which converts back to 1.
        /// </summary>
        public static Int32 ConverterTipoProduto(TipoProduto pTipo)
        {
            Int32 tipo = 0;

            if (pTipo == TipoProduto.EmprestimoConsignado)
            {
                tipo = 1;
            }
            else if (pTipo == TipoProduto.CartaoConsignado)
            {
                tipo = 2;
            }
            else if (pTipo == TipoProduto.FGTS)
            {
                tipo = 3;
            }
            else if (pTipo == TipoProduto.CreditoPessoal)
            {
                tipo = 4;
            }
            else if (pTipo == TipoProduto.Portabilidade)
            {
                tipo = 5;
            }
            else if (pTipo == TipoProduto.ClubeBeneficios)
            {
                tipo = 6;
            }
            return tipo;
        }

        /// <summary>
        /// Gives the Portuguese display name for each of the six product types, and String.Empty
        /// for any other member. These names are kept separately from the numeric codes above, so
        /// changing one mapping does not change the other.
        /// </summary>
        public static String ConverterDescricaoTipoProduto(TipoProduto pTipo)
        {
            String descricao = String.Empty;

            if (pTipo == TipoProduto.EmprestimoConsignado)
            {
                descricao = "Empréstimo Consignado";
            }
            else if (pTipo == TipoProduto.CartaoConsignado)
            {
                descricao = "Cartão Consignado";
            }
            else if (pTipo == TipoProduto.FGTS)
            {
                descricao = "FGTS";
            }
            else if (pTipo == TipoProduto.CreditoPessoal)
            {
                descricao = "Crédito Pessoal";
            }
            else if (pTipo == TipoProduto.Portabilidade)
            {
                descricao = "Portabilidade";
            }
            else if (pTipo == TipoProduto.ClubeBeneficios)
            {
                descricao = "Clube de Benefícios";
            }
            return descricao;
        }

        /// <summary>
        /// Codes 1 to 4 map to the four listed calculation kinds. Any other code, including 0,
        /// negative numbers or 5, gives NaoDefinido rather than an exception.
        /// </summary>
        public static TipoCalculoOperacao ConverterTipoCalculoOperacao(Int32 pTipo)
        {
            TipoCalculoOperacao tipo = TipoCalculoOperacao.NaoDefinido;

            if (pTipo == 1)
            {
                tipo = TipoCalculoOperacao.Taxa_E_VlrSol_OU_VlrParc;
            }
            else if (pTipo == 2)
            {
                tipo = TipoCalculoOperacao.VlrSol_E_VlrParc;
            }
            else if (pTipo == 3)
            {
                tipo = TipoCalculoOperacao.VlrSol_E_Taxa;
            }
            else if (pTipo == 4)
            {
                tipo = TipoCalculoOperacao.VlrParc_E_Taxa;
            }
            return tipo;
        }

        /// <summary>
        /// Reverses the previous overload. NaoDefinido and any unlisted member give 0, which
        /// converts back to NaoDefinido, so this pair round-trips for every value the other
        /// overload produces. For example, 3 gives VlrSol_E_Taxa, which gives 3 again.
        /// </summary>
        public static Int32 ConverterTipoCalculoOperacao(TipoCalculoOperacao pTipo)
        {
            Int32 tipo = 0;

            if (pTipo == TipoCalculoOperacao.Taxa_E_VlrSol_OU_VlrParc)
            {
                tipo = 1;
            }
            else if (pTipo == TipoCalculoOperacao.VlrSol_E_VlrParc)
            {
                tipo = 2;
            }
            else if (pTipo == TipoCalculoOperacao.VlrSol_E_Taxa)
            {
                tipo = 3;
            }
            else if (pTipo == TipoCalculoOperacao.VlrParc_E_Taxa)
            {
                tipo = 4;
            }
            return tipo;
        }

        /// <summary>
        /// Only movement code 1 is recognized and gives RecalculoDePortabilidade; every other code,
        /// including 0, gives NaoDefinido.
        /// </summary>
        public static TipoMovimentoHistoricoProposta ConverterTipoMovimentoHistoricoProposta(Int32 pCodigoMovimento)
        {
            TipoMovimentoHistoricoProposta tipoMovimento = TipoMovimentoHistoricoProposta.NaoDefinido;

            if (pCodigoMovimento == 1)
            {
                tipoMovimento = TipoMovimentoHistoricoProposta.RecalculoDePortabilidade;
            }

            return tipoMovimento;
        }

        /// <summary>
        /// Returns 1 for RecalculoDePortabilidade and 0 for everything else, and 0 converts back to
        /// NaoDefinido. A new movement kind needs a branch in both overloads to survive a round
        /// trip.
        /// </summary>
        public static Int32 ConverterTipoMovimentoHistoricoProposta(TipoMovimentoHistoricoProposta pCodigoMovimento)
        {
            Int32 tipoMovimento = 0;

            if (pCodigoMovimento == TipoMovimentoHistoricoProposta.RecalculoDePortabilidade)
            {
                tipoMovimento = 1;
            }

            return tipoMovimento;
        }

        /// <summary>
        /// Finds the enum member whose default value matches the given text through the
        /// GetEnumValueFromDefaultValue extension. Any exception from that lookup is swallowed and
        /// BankSoft is returned, so failed lookups are not reported to the caller.
        /// </summary>
        public static TipoCalculoSimulacao ConverterTipoCalculoSimulacao(String pTipoCalculo)
        {
            try
            {
                return pTipoCalculo.GetEnumValueFromDefaultValue<TipoCalculoSimulacao>();
            }
            catch
            {
                // Because every exception lands here, a caller gets BankSoft both for text that
                // really maps to it and for text that failed to map.
                return TipoCalculoSimulacao.BankSoft;
            }
        }

        /// <summary>
        /// Delegates entirely to the ToDefaultValue extension with no try/catch. Unlike the string
        /// overload, any exception from that call reaches the caller.
        /// </summary>
        public static String ConverterTipoCalculoSimulacao(TipoCalculoSimulacao pTipoCalculo)
        {
            return pTipoCalculo.ToDefaultValue();
        }

        /// <summary>
        /// 0 and 1 are the recognized IOC codes. Any other integer, for example 2 or -1, also gives
        /// Isento, so unknown codes come out the same as the exempt code 0.
        /// </summary>
        public static TipoIOC ConverterTipoIOC(Int32 pTipoIOC)
        {
            TipoIOC tipoIOC = TipoIOC.Isento;

            if (pTipoIOC == 0)
            {
                tipoIOC = TipoIOC.Isento;
            }
            else if (pTipoIOC == 1)
            {
                tipoIOC = TipoIOC.Decreto2219;
            }

            // The first branch repeats the default; only code 1 changes the result.
            return tipoIOC;
        }

        /// <summary>
        /// Isento gives 0 and Decreto2219 gives 1. Any other member also gives 0, which reads back
        /// as Isento.
        /// </summary>
        public static Int32 ConverterTipoIOC(TipoIOC pTipoIOC)
        {
            Int32 tipoIOC = 0;

            if (pTipoIOC == TipoIOC.Isento)
            {
                tipoIOC = 0;
            }
            else if (pTipoIOC == TipoIOC.Decreto2219)
            {
                tipoIOC = 1;
            }

            return tipoIOC;
        }

        /// <summary>
        /// Reads a one-letter integration code: "M" gives Margem, while "T", null, empty or any
        /// other text gives Transfer. The comparison is case-sensitive, so "m" is read as Transfer.
        /// </summary>
        public static TipoIntegracaoFuncaoTransfer ConverterTipoIntegracaoFuncaoTransfer(String pTipoIntegracaoFuncaoTransfer)
        {
            TipoIntegracaoFuncaoTransfer tipoIntegracaoFuncaoTransfer = TipoIntegracaoFuncaoTransfer.Transfer;

            if (pTipoIntegracaoFuncaoTransfer == "T")
            {
                tipoIntegracaoFuncaoTransfer = TipoIntegracaoFuncaoTransfer.Transfer;
            }
            else if (pTipoIntegracaoFuncaoTransfer == "M")
            {
                tipoIntegracaoFuncaoTransfer = TipoIntegracaoFuncaoTransfer.Margem;
            }

            return tipoIntegracaoFuncaoTransfer;
        }

        /// <summary>
        /// Writes "M" for Margem and "T" for Transfer or any other member, so every output is a
        /// letter the string overload recognizes.
        /// </summary>
        public static String ConverterTipoIntegracaoFuncaoTransfer(TipoIntegracaoFuncaoTransfer pTipoIntegracaoFuncaoTransfer)
        {
            String tipoIntegracaoFuncaoTransfer = "T";

            if (pTipoIntegracaoFuncaoTransfer == TipoIntegracaoFuncaoTransfer.Transfer)
            {
                tipoIntegracaoFuncaoTransfer = "T";
            }
            else if (pTipoIntegracaoFuncaoTransfer == TipoIntegracaoFuncaoTransfer.Margem)
            {
                tipoIntegracaoFuncaoTransfer = "M";
            }

            return tipoIntegracaoFuncaoTransfer;
        }

        /// <summary>
        /// Only 0 gives Averbado; every other integer, including 1, gives Nao_Definido. Here 0
        /// selects a specific state, unlike the product, calculation and movement converters in
        /// this class, where 0 comes from the fallback.
        /// </summary>
        public static BPOSituacaoAverbacao ConverterBPOSituacaoAverbacao(Int32 pSitAverbacao)
        {
            BPOSituacaoAverbacao sitAverbacao = BPOSituacaoAverbacao.Nao_Definido;

            if (pSitAverbacao == 0)
            {
                sitAverbacao = BPOSituacaoAverbacao.Averbado;
            }
            return sitAverbacao;
        }

        /// <summary>
        /// Starts at 1 and lowers it to 0 only for Averbado, so Nao_Definido and any other member
        /// give 1. Tracing both known states: Nao_Definido gives 1, which gives Nao_Definido again,
        /// and Averbado gives 0, which gives Averbado again.
        /// </summary>
        public static Int32 ConverterBPOSituacaoAverbacao(BPOSituacaoAverbacao pSitAverbacao)
        {
            Int32 sitAverbacao = 1;

            if (pSitAverbacao == BPOSituacaoAverbacao.Averbado)
            {
                sitAverbacao = 0;
            }
            return sitAverbacao;
        }

        /// <summary>
        /// Turns a benefit species member into its three-digit, zero-padded code as a string, so
        /// leading zeros are kept: Especie010 gives "010", not "10". Members without a branch here
        /// get "000". Each code is a literal, so the digits in a member's name and its returned
        /// code must be kept in step by hand.
        /// </summary>
        public static string ConverterEspecieBeneficio(EspecieBeneficio pEspecieBeneficio)
        {
            // This is the default for any member not tested below. No listed branch returns "000",
            // so that value appears only when nothing matched.
            String especieBeneficio = "000";

            // The listed codes are not contiguous; for example, "006" is followed by "010". Any
            // member whose code has no branch returns "000" until a branch is added.
            if (pEspecieBeneficio == EspecieBeneficio.Especie001)
            {
                especieBeneficio = "001";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie002)
            {
                especieBeneficio = "002";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie003)
            {
                especieBeneficio = "003";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie004)
            {
                especieBeneficio = "004";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie005)
            {
                especieBeneficio = "005";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie006)
            {
                especieBeneficio = "006";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie010)
            {
                especieBeneficio = "010";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie011)
            {
                especieBeneficio = "011";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie012)
            {
                especieBeneficio = "012";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie013)
            {
                especieBeneficio = "013";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie015)
            {
                especieBeneficio = "015";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie021)
            {
                especieBeneficio = "021";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie022)
            {
                especieBeneficio = "022";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie025)
            {
                especieBeneficio = "025";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie027)
            {
                especieBeneficio = "027";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie028)
            {
                especieBeneficio = "028";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie029)
            {
                especieBeneficio = "029";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie030)
            {
                especieBeneficio = "030";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie031)
            {
                especieBeneficio = "031";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie032)
            {
                especieBeneficio = "032";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie033)
            {
                especieBeneficio = "033";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie034)
            {
                especieBeneficio = "034";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie036)
            {
                especieBeneficio = "036";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie040)
            {
                especieBeneficio = "040";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie042)
            {
                especieBeneficio = "042";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie043)
            {
                especieBeneficio = "043";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie044)
            {
                especieBeneficio = "044";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie045)
            {
                especieBeneficio = "045";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie046)
            {
                especieBeneficio = "046";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie047)
            {
                especieBeneficio = "047";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie048)
            {
                especieBeneficio = "048";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie049)
            {
                especieBeneficio = "049";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie051)
            {
                especieBeneficio = "051";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie055)
            {
                especieBeneficio = "055";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie057)
            {
                especieBeneficio = "057";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie068)
            {
                especieBeneficio = "068";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie072)
            {
                especieBeneficio = "072";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie076)
            {
                especieBeneficio = "076";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie079)
            {
                especieBeneficio = "079";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie080)
            {
                especieBeneficio = "080";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie082)
            {
                especieBeneficio = "082";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie083)
            {
                especieBeneficio = "083";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie084)
            {
                especieBeneficio = "084";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie085)
            {
                especieBeneficio = "085";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie086)
            {
                especieBeneficio = "086";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie087)
            {
                especieBeneficio = "087";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie088)
            {
                especieBeneficio = "088";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie092)
            {
                especieBeneficio = "092";
            }
            else if (pEspecieBeneficio == EspecieBeneficio.Especie093)
            {
                especieBeneficio = "093";
            }
            // Every listed literal and the default have exactly three characters, so the returned
            // string is always three characters long.
            return especieBeneficio;
        }
    }
}
