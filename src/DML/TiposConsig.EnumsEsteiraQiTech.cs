using System.ComponentModel;
using TELVOVIO.Util.Atributos;

namespace TELVOVIO.BPOConsig.DML {
    public partial class TiposConsig {
        /// <summary>
        /// Each step carries an explicit number, so a new step takes the next unused value and
        /// existing numbers must not change, or any integer already stored or compared would map to
        /// a different step. NaoDefinido = 0 is also what default(ProcessoEsteira) yields.
        /// PermiteAlterarProcessamentoEmLote and PermiteAlterarRetornoDeFluxo are set per member
        /// and independently: for example WsFuncaoAnexarDocumentos has only the flow-return mark,
        /// BancoMaximaAPIPagamentoBoleto has only the batch mark, and
        /// BankSoftValidarCheckListDocsObrigatorios has neither, so code reading these marks must
        /// treat a missing attribute as not allowed. Only NaoDefinido and the members from
        /// J17CriarOperacaoFGTS onward carry DefaultValue codes, and among the rest only some carry
        /// a Description (BankSoftPagamentoPix has neither), so code looking up either attribute
        /// has to handle its absence. The Description of BankSoftValidaPropostaIntegrada holds a
        /// "{0}" placeholder and is meant to be passed through string formatting before display.
        /// </summary>
        public enum ProcessoEsteira {

            /// <summary>
            /// Não Definido
            /// </summary>
            [DefaultValue("NaoDefinido")]
            NaoDefinido = 0,

            /// <summary>
            /// W1 - Função de Cadastro
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            WsFuncaoCadastro = 1,

            /// <summary>
            /// W2 - Função de acionar esteira
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            WsFuncaoAcionaEsteira = 2,

            /// <summary>
            /// W3 - Função de reprovar esteira
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            WsFuncaoReprovaEsteira = 3,

            /// <summary>
            /// WS Função de anexar documentos
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            WsFuncaoAnexarDocumentos = 4,

            /// <summary>
            /// WS Função de consulta de status de proposta de financiamento
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            WsFuncaoConsultaProposta = 5,

            /// <summary>
            /// API Banco Maxima - Consulta Ficha Cadastral C/C
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BancoMaximaAPIConsultaContaCorrente = 6,

            /// <summary>
            /// API Banco Maxima - Pagamento de Boleto
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            BancoMaximaAPIPagamentoBoleto = 7,

            /// <summary>
            /// API Banco Maxima - Transferência Interna
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            BancoMaximaAPITransferenciaInterna = 8,

            /// <summary>
            /// API Banco Maxima - Criar conta corrente
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BancoMaximaAPIAbrirContaCorrente = 9,

            /// <summary>
            /// SAA Averbação de contratos Caixa que são provenientes de Portabilidade com desembolso
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            SAAAverbacaoEB = 10,

            /// <summary>
            /// SAA Averbação de contratos do INSS que são provenientes de Portabilidade com desembolso
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            SAAAverbacaoSIAPE = 11,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Geração do contrato de empréstimo
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPropostaCadastro = 12,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Proposta Reprovada
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPropostaReprovada = 13,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Dados Cadastrais PESSOA FISICA
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftClienteDadosCadastrais = 14,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Enviar Proposta para Aprovação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPropostaAprovaAutomatico = 15,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Dados bancarios pessoa fisica
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPropostaDadosLiberacao = 16,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Portabilidade - Acionar esteirade refinanciamento da portabilidade
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPortabilidade_AcionarEsteiraRefinPort = 17,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Portabilidade - Reprovar esteira de refinanciamento da portabilidade
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPortabilidade_ReprovarEsteiraRefinPort = 18,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Refinanciamento Portabilidade - Aciona esteira origem da portabilidade
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRefinPort_AcionarEsteiraPortabilidade = 19,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Refinanciamento Portabilidade - Atualiza campo 'Não_em_Uso' de parcelas na proposta de portabilidade
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRefinPort_AtualizaParcelasPropostaPortabilidade = 20,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Essa função é igual a função 3. Ela é utilizada para fazer o desvio do fluxo (Aguarda aprovação Externa)
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftAguardaAprovacaoExterna = 21,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Essa função é igual a função 3. Ela é utilizada para fazer o desvio do fluxo (Aguarda aprovação Interna)
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftAguardaAprovacaoInterna = 22,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Validar se a portabilidade possui recalculo
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRecalculoPortabilidade_Validacao = 23,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Valida Alçada da proposta na esteira
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftValidarAlcadaEsteira = 24,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Recalculo Padrão - Efetua a baixa das parcelas que serão averbadas na origem da portabilidade
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRecalculoPadrao = 25,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Recalculo Margem
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRecalculoMargem = 26,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Integração com backoffice (Folha XML ou Débito em conta)
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftIntegracaoBackOffice = 27,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Geração de nº de contrato
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftGeraNumeroContrato = 28,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Valida Tipo de Formalização
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftValidaTipoFormalizacao = 29,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Impressão de Documentos
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftImpressaoDocumentos = 30,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Anexar Arquivo
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftAnexarDocumentos = 31,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Formulario Auxilio Brasil
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftFormularioAuxilioBrasil = 32,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Big Data
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftBureauBigData = 33,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftFormalizacao = 34,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Download PDf formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftDownloadFormalizacao = 35,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Averbação Automática
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftAverbacaoAutomatica = 36,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Função cancela retorno averbação aprovado
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftCancelaAverbacao = 37,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Reapresentação de TED
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftReapresentacaoTED = 38,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Valida se a proposta esta elegível a liberar crédito
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftValidaLiberacaoProposta = 39,

            /// <summary>
            /// Sistema de analise de Automatica de Credito - Refin/Port Valida portabilidade em análise há X DIAS
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRefinPortValidaLoteAPR = 40,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Refin/Port Valida portabilidade em liberação há X DIAS
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftRefinPortValidaLoteLIB = 41,

            /// <summary>
            /// WS BankSoft - Atualiza Dados Bancários
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftAtualizarDadosBancarios = 42,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Validar linhas digitáveis para que definir tipo de pagamento (BOLETO/PIX) - PagarMe
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftValidarlinhasdigitaveis = 43,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Exibir mensagem
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftExibirMensagem = 44,

            /// <summary>
            /// Sistema de Analise de Automatica de Credito - Aprova esteira via serviço windows
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftAprovarEsteiraViaServico = 45,

            /// <summary>
            /// BPO - Averbação manual
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BPOAverbacao = 46,

            /// <summary>
            /// BPO - Averbação automática
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BPOAverbacaoAutomatica = 47,

            /// <summary>
            /// BPO - Inclusão de Formalização Digital
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BPO_InclusaoFormalizacaoDigital = 48,

            /// <summary>
            /// BPO - Notificação de assinatura digital
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BPO_NotificaDigital = 49,


            /// <summary>
            /// Kap/Mug - Inclusão de Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KapMugInclusaoProposta = 50,

            /// <summary>
            /// Kap/Mug - Inclusão de Proposta v2
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KapMugInclusaoPropostaV2 = 51,

            /// <summary>
            /// Conta Parati - Criar conta Parati
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            ParatiCreateAccount = 52,

            /// <summary>
            /// Create Proposal
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            ParatiCreateProposal = 53,

            /// <summary>
            /// Conta Parati - Assina CCB
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            ParatiAssinaCCB = 54,

            /// <summary>
            /// Conta Parati - Consulta proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            ParatiConsultaProposta = 55,

            /// <summary>
            /// Conta Parati - Atualizar Dados Cadastrais
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            ParatiAtualizacaoCadastral = 56,

            /// <summary>
            /// API - Financiamento Saque FGTS - Inclusão de Proposta para Financiamento
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            FuncaoFGTSAPIInclusaoProposta = 57,

            /// <summary>
            /// Cartos - Criar Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            CartosCriarProposta = 58,

            /// <summary>
            /// Leccah - Criar Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            VellevikInclusaoProposta = 59,

            /// <summary>
            /// Kardbank - API de Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KardBank_APIFormalizacao = 60,

            /// <summary>
            /// Kardbank - API Criar Conta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KardBank_APICriarConta = 61,

            /// <summary>
            /// Kardbank - API de Autorização de Consulta de Saldo
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KardBank_APIAutorizacaoConsultaSaldo = 62,

            /// <summary>
            /// Kardbank - Upload de Documentos Auxilio Brasil
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KardBank_UploadDocumentosAuxBR = 63,

            /// <summary>
            /// Kardbank - Recalculo Auxilio Brasil
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            KardBank_RecalculoAuxilioBrasil = 64,

            /// <summary>
            /// QI Tech - Inclui Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_IncluirProposta = 65,

            /// <summary>
            /// QI Tech - Autoriza Pagamento
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_AutorizarPagamento = 66,

            /// <summary>
            /// QI Tech - Atualiza Documento Assinado
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_DocumentoAssinado = 67,

            /// <summary>
            /// QI Tech - Cria Conta Cliente
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_CriarContaCliente = 68,

            /// <summary>
            /// QI Tech - Atualiza Data Pagamento
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_AtualizarDataPagamento = 69,

            /// <summary>
            /// QI Tech - Consulta situação de averbação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_ConsultaAverbacao = 70,

            /// <summary>
            /// QI Tech - Atualiza dados CCB
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiTech_AtualizardadosCCB = 71,

            /// <summary>
            /// QI Tech - Atualiza Token Autenticação
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            QiTech_AtualizarToken = 72,

            /// <summary>
            /// QI Sign - Solicitar Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiSignFormalizacao = 73,

            /// <summary>
            /// QI Sign - Download Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiSignDownloadFormalizacao = 74,

            /// <summary>
            /// QI Sign - Cancelar Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            QiSignCancelarFormalizacao = 75,

            /// <summary>
            /// Unico - Solicitar Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            UnicoFormalizacao = 76,

            /// <summary>
            /// Unico - Download Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            UnicoDownloadFormalizacao = 77,

            /// <summary>
            /// HivePlace - Solicitar Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            HivePlaceFormalizacao = 78,

            /// <summary>
            /// HivePlace - Download Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            HivePlaceDownloadFormalizacao = 79,

            /// <summary>
            /// Bankosft - WebHook Status Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftWebHookStatusProposta = 80,

            /// <summary>
            /// Bankosft - Script de aprovação caso dxecução automatica tenho falha
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftScriptAprovacao = 81,

            /// <summary>
            /// Bankosft - Estorna contrato
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            BankSoftEstornarContrato = 82,

            /// <summary>
            /// Bankosft - Cancelar tranferência especial
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoftCancelarTransferEspecial = 83,

            /// <summary>
            /// Bankosft - Criar operação FGTS
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("J17 - Criar operação FGTS")]
            [DefaultValue("J17CRIAROPEFGTS")]
            J17CriarOperacaoFGTS = 84,

            /// <summary>
            /// Bankosft - Anexar documentos à operação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("J17 - Anexar documentos à operação")]
            [DefaultValue("J17ANEXDOCOPER")]
            J17AnexarDocumentosOperacao = 85,

            /// <summary>
            /// Bankosft - Anexar contrato à operação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("J17 - Anexar contrato à operação")]
            [DefaultValue("J17ANEXCONTROPER")]
            J17AnexarContratoOperacao = 86,

            /// <summary>
            /// Bankosft - Realizar o pagamento de uma operação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("J17 - Pagamento de Operação")]
            [DefaultValue("J17PGTOOPER")]
            J17PagamentoOperacao = 87,

            /// <summary>
            /// Bankosft - Baixar comprovante de pagamento
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("J17 - Download comprovante Pagamento")]
            [DefaultValue("J17DWNPGTO")]
            J17DownloadComprovantePagamento = 88,

            /// <summary>
            /// Bankosft - Consultar erro de pagamento da operação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("J17 - Consulta Erro Pagamento")]
            [DefaultValue("J17ERROPGTO")]
            J17ConsultaErroPagamento = 89,

            /// <summary>
            /// Caburé - Criar Ccontrato
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Caburé - Criar contrato")]
            [DefaultValue("CABURECRIAROPER")]
            CabureCriarContrato = 90,

            /// <summary>
            /// Caburé - Cancelar Contrato
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Caburé - Cancelar contrato")]
            [DefaultValue("CABURECANCOPER")]
            CabureCancelarContrato = 91,

            /// <summary>
            /// WS BankSoft FGTS - Incluir Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("WS BankSoft FGTS - Incluir Proposta")]
            [DefaultValue("WSBKSFGTS_INCPROP")]
            WsBankSoftFGTS_IncluirProposta = 92,

            /// <summary>
            /// WS BankSoft FGTS - Download Comprovante Pagamento
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("WS BankSoft FGTS - Download Comprovante Pgto")]
            [DefaultValue("WSBKSFGTS_DWNPGTO")]
            WsBankSoftFGTS_DownloadComprovante = 93,

            /// <summary>
            /// WS BankSoft FGTS - Reprovar Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("WS BankSoft FGTS - Reprovação proposta")]
            [DefaultValue("WSBKSFGTS_REPPGTO")]
            WsBankSoftFGTS_ReprovarProposta = 94,

            /// <summary>
            /// WS BankSoft FGTS - Atualizar Dados Bancários
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("WS BankSoft FGTS - Atualizar dados bancarios")]
            [DefaultValue("WSBKSFGTS_ALTDDBANC")]
            WsBankSoftFGTS_AtualizarDadosBancarios = 95,

            /// <summary>
            /// BankSoft - Valida Proposta Integrada
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("{0} - Valida Proposta Integrada")]
            [DefaultValue("VALINTPROP")]
            BankSoftValidaPropostaIntegrada = 96,


            /// <summary>
            /// WS BankSoft FGTS - Aprovar Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("WS BankSoft FGTS - Aprovar Proposta")]
            [DefaultValue("WSBKSFGTS_APRPROP")]
            WsBankSoftFGTS_AprovarPropostaFGTS = 97,

            /// <summary>
            /// Bankosft - Validar CheckList de Documentos Obrigatórios
            /// </summary>
            [Description("BankSoft - Validar CheckList de Documentos Obrigatórios")]
            [DefaultValue("BKSVALIDARDOCSOBRIG")]
            BankSoftValidarCheckListDocsObrigatorios = 98,

            /// <summary>
            /// Bankosft - Decidir o tipo de autenticaçãoa ser enviada para a plataforma de formalização.
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Banksoft - Decide Autenticação Formalização")]
            [DefaultValue("BKSDECIDETPFORMALIZ")]
            BanksoftValidaAutenticacaoFormalizacao = 99,

            /// <summary>
            /// PartnerOne - Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("PartnerOne - Formalização")]
            [DefaultValue("POFORMALIZACAO")]
            PartnerOneFormalizacao = 100,

            /// <summary>
            /// PartnerOne - Download Formalização
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("PartnerOne - Download Formalização")]
            [DefaultValue("PODOWNFORMALIZ")]
            PartnerOneDownloadFormalizacao = 101,

            /// <summary>
            /// Peak - Criar operação FGTS
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Peak - Criar operação FGTS")]
            [DefaultValue("PEAKCRIAROPEFGTS")]
            PeakCriarOperacaoFGTS = 102,

            /// <summary>
            /// Peak - Anexar documentos à operação
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Peak - Anexar documentos à operação")]
            [DefaultValue("PEAKANEXDOCOPER")]
            PeakAnexarDocumentosOperacao = 103,

            /// <summary>
            /// Peak - Envio contrato assinado
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Peak - Envio contrato assinado")]
            [DefaultValue("PEAKCCBASSINADA")]
            PeakEnvioContratoAssinado = 104,

            /// <summary>
            /// Peak - Reenvio averbacao
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Peak - Reenvio averbacao")]
            [DefaultValue("PEAKREENVAVERB")]
            PeakReenvioAverbacao = 105,

            /// <summary>
            /// Peak - Atualiza dados bancários
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Peak - Atualizar dados bancarios")]
            [DefaultValue("PEAKATUDADOSBANC")]
            PeakAtualizarDadosBancarios = 106,

            /// <summary>
            /// WS BankSoft FGTS - Consultar Status da Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("WS BankSoft FGTS - Consultar Proposta")]
            [DefaultValue("WSBKSFGTS_CNSPROP")]
            WsBankSoftFGTS_ConsultarProposta = 107,

            /// <summary>
            /// ViaCap - Emissao de Titulo de Capitalizacao
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [Description("ViaCap - Emissão de Título de Capitalização")]
            [DefaultValue("VIACAPEMISSTITULOCAPITAL")]
            ViaCapEmissaoTituloCapitalizacao = 108,

            /// <summary>
            /// BankSoft - Emissão de kit de documentos
            /// </summary>
            [Description("BankSoft - Emissão de kit de documentos")]
            [DefaultValue("EMISSAOKITDOCS")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            BankSoft_EmissaoKitDocumentos = 109,


            /// <summary>
            /// SafeNota - Emite nota fiscal relativa a prestação de serviço realizada.
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("SafeNota - Emitir Nota Fiscal")]
            [DefaultValue("SNEMITIRNF")]
            SafeNotaEmitirNotaFiscal = 110,

            /// <summary>
            /// API - RBM - Importa Operação
            /// </summary>
            [Description("RBM - Importar Operação")]
            [DefaultValue("RBMIMPORTAROPERACAO")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            RbmImportarOperacao = 111,

            /// <summary>
            /// API - UY3 - Emitir CCB
            /// </summary>
            [Description("UY3 - Emitir CCB")]
            [DefaultValue("UY3EMITIRCCB")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3EmitirCCB = 112,

            /// <summary>
            /// API - UY3 - Autorizar Desembolso
            /// </summary>
            [Description("UY3 - Autorizar Desembolso")]
            [DefaultValue("UY3AUTORIZARDESEM")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3AutorizarDesembolso = 113,

            /// <summary>
            /// API - UY3 - Consultar Documentos contrato Finalizado
            /// </summary>
            [Description("UY3 - Obter Documentos da Operação")]
            [DefaultValue("UY3CONSULTADOCS")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3ConsultarDocumentosProposta = 114,

            /// <summary>
            /// API - Unico - Kick Off Formaliza Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Unico - Create Process")]
            [DefaultValue("UNICOCREATEPROCESS")]
            UnicoCreateProcess = 115,

            /// <summary>
            /// API - Unico - Consulta Formaliza Proposta
            /// </summary>
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            [Description("Unico - Get Process")]
            [DefaultValue("UNICOGETPROCESS")]
            UnicoGetProcess = 116,

            /// <summary>
            /// API - UY3 - Consultar Comprovante Pagamento
            /// </summary>
            [Description("UY3 - Consultar Comprovante Pagamento")]
            [DefaultValue("UY3DOWNCOMPPGTO")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3ConsultarComprovantePagamento = 117,

            /// <summary>
            /// API - UY3 - Realizar Nova Formalização
            /// </summary>
            [Description("UY3 - Nova Formalização")]
            [DefaultValue("UY3NOVAFORMALIZ")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3SolicitarNovaFormalizacao = 118,

            /// <summary>
            /// API - UY3 - Atualizar Dados Bancarios
            /// </summary>
            [Description("UY3 - Atualizar dados bancários proposta")]
            [DefaultValue("UY3ATUDADOSBANC")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3AtualizarDadosBancariosProposta = 119,

            /// <summary>
            /// API - UY3 - Revisão de Margem
            /// </summary>
            [Description("UY3 - Revisão de Margem")]
            [DefaultValue("UY3REVISMARGEM")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3RevisaoDeMargem = 120,

            /// <summary>
            /// API - UY3 - Revisão de Compliance
            /// </summary>
            [Description("UY3 - Revisão de Compliance")]
            [DefaultValue("UY3REVISCOMPLI")]
            [PermiteAlterarProcessamentoEmLote]
            [PermiteAlterarRetornoDeFluxo]
            Uy3RevisaoDeCompliance = 121,

            /// <summary>
            /// API - Pagar Via Pix
            /// </summary>
            [PermiteAlterarRetornoDeFluxo]
            BankSoftPagamentoPix = 122,

        }

		/// <summary>
        /// Tipo de taxa.
        /// </summary>
        public enum QiTechRebateAmountType
		{
            /// <summary>
            /// Percentual
            /// </summary>
            [System.ComponentModel.DefaultValue("P")]
            [System.ComponentModel.Description("percentage")]
            Percentage,
            /// <summary>
            /// Absoluto
            /// </summary>
            [System.ComponentModel.DefaultValue("A")]
            [System.ComponentModel.Description("absolute")]
            Absolute,
        }

        /// <summary>
        /// O destino do rebatimento.
        /// </summary>
        public enum QiTechRebateDestination
        {
            /// <summary>
            /// Matriz
            /// </summary>
            [System.ComponentModel.DefaultValue("M")]
            [System.ComponentModel.Description("Matriz")]
            Matriz,   // MATRIZ
            /// <summary>
            /// Banco
            /// </summary>
            [System.ComponentModel.DefaultValue("B")]
            [System.ComponentModel.Description("Banco")]
            Banco,
            /// <summary>
            /// Conta Seguro
            /// </summary>
            [System.ComponentModel.DefaultValue("S")]
            [System.ComponentModel.Description("Conta Seguro")]
            ContaSeguro,
        }

        /// <summary>
        /// Classificação da taxa.
        /// </summary>
        public enum QiTechRebateFeeType
        {
            /// <summary>
            /// Tarifa de Abertura de Crédito
            /// </summary>
            [System.ComponentModel.DefaultValue("T")]
            [System.ComponentModel.Description("tac")]
            Tac,
            /// <summary>
            /// Spread
            /// </summary>
            [System.ComponentModel.DefaultValue("S")]
            [System.ComponentModel.Description("spread")]
            Spread,
            /// <summary>
            /// Adesão Seguro
            /// </summary>
            [System.ComponentModel.DefaultValue("I")]
            [System.ComponentModel.Description("insurance_premium")]
            Seguro,
            /// <summary>
            /// Adesão seguro QI
            /// </summary>
            [System.ComponentModel.DefaultValue("Q")]
            [System.ComponentModel.Description("insurance_premium_qi")]
            Seguro_QI,
        }

        /// <summary>
        /// Representa o status da QiTechRebate
        /// </summary>
        public enum QiTechRebateStatus
        {
            /// <summary>
            /// Erro no Campo do status
            /// </summary>
            [System.ComponentModel.DefaultValue("N")]
            [System.ComponentModel.Description("Nenhum")]
            Nenhum,
            /// <summary>
            /// QiTech destiva o produto
            /// </summary>
            [System.ComponentModel.DefaultValue("D")]
            [System.ComponentModel.Description("Desativado")]
            Desativado,
            /// <summary>
            /// QiTech ativa o produto
            /// </summary>
            [System.ComponentModel.DefaultValue("A")]
            [System.ComponentModel.Description("Ativo")]
            Ativo,
        }
    }
}
