/*
 * Translates process codes between short uppercase strings and ProcessoEsteira values, in both
 * directions. One overload turns a code string into an enum value and the other turns an enum
 * value back into its code. Each is a long if/else chain of exact matches. When no explicit pair
 * matches, each falls back to the default-value extension methods from TELVOVIO.Util.Tipos. The
 * explicit pairs in the two chains mirror each other, so a listed code converted to the enum and
 * back comes out unchanged. A new code must be added to both chains to keep that round trip and to
 * avoid depending on the fallback.
 */
using TELVOVIO.Util.Tipos;

namespace TELVOVIO.BPOConsig.DML
{
    public partial class TiposConsig
    {
        #region ENUMS ESTEIRA
        /// <summary>
        /// Processos utilizados na tabela de parâmetro de iteração.
        /// </summary>
        public static ProcessoEsteira ConverterProcessoEsteira(string pProcesso)
        {
            // Starting from NaoDefinido means null and empty input both end here unchanged. The
            // string == operator against a literal returns false for null without throwing, so
            // null falls through every branch. The final branch then skips null and empty input,
            // so neither reaches the extension lookup. Any non-empty code not listed in the chain
            // is handed to GetEnumValueFromDefaultValue, and whatever that returns is the result.
            ProcessoEsteira processo = ProcessoEsteira.NaoDefinido;

            // Matching uses string ==, which is an ordinal, case-sensitive comparison with no
            // trimming, and the first matching branch wins. For example, "PROPCAD" hits this first
            // branch and yields BankSoftPropostaCadastro. By contrast, "propcad" or "PROPCAD "
            // with a trailing space matches nothing and falls through to the extension lookup at
            // the end. A code near the bottom, such as "CANCELATRANSFER", is compared with every
            // code above it first, so the cost grows with the length of the chain. Explicit
            // branches take precedence over the fallback for the same string.
            if (pProcesso == "PROPCAD")
                processo = ProcessoEsteira.BankSoftPropostaCadastro;
            else if (pProcesso == "PROPREP")
                processo = ProcessoEsteira.BankSoftPropostaReprovada;
            else if (pProcesso == "DADOSCADASTRAIS")
                processo = ProcessoEsteira.BankSoftClienteDadosCadastrais;
            else if (pProcesso == "APRPROPAUT")
                processo = ProcessoEsteira.BankSoftPropostaAprovaAutomatico;
            else if (pProcesso == "PROPDADOSLIB")
                processo = ProcessoEsteira.BankSoftPropostaDadosLiberacao;
            else if (pProcesso == "PORTACIONARFN")
                processo = ProcessoEsteira.BankSoftPortabilidade_AcionarEsteiraRefinPort;
            else if (pProcesso == "PORTREPRFN")
                processo = ProcessoEsteira.BankSoftPortabilidade_ReprovarEsteiraRefinPort;
            else if (pProcesso == "RFNPORTACIONAPORT")
                processo = ProcessoEsteira.BankSoftRefinPort_AcionarEsteiraPortabilidade;
            else if (pProcesso == "RFNPORTATUPARCSPORT")
                processo = ProcessoEsteira.BankSoftRefinPort_AtualizaParcelasPropostaPortabilidade;
            else if (pProcesso == "AGUARDAAPREXT")
                processo = ProcessoEsteira.BankSoftAguardaAprovacaoExterna;
            else if (pProcesso == "AGUARDAAPRINT")
                processo = ProcessoEsteira.BankSoftAguardaAprovacaoInterna;
            else if (pProcesso == "RECALCPORTVALID")
                processo = ProcessoEsteira.BankSoftRecalculoPortabilidade_Validacao;
            else if (pProcesso == "VALIDALCEST")
                processo = ProcessoEsteira.BankSoftValidarAlcadaEsteira;
            else if (pProcesso == "RECALCPADRAO")
                processo = ProcessoEsteira.BankSoftRecalculoPadrao;
            else if (pProcesso == "RECALCMARGEM")
                processo = ProcessoEsteira.BankSoftRecalculoMargem;
            else if (pProcesso == "INTEGRABACKOFFICE")
                processo = ProcessoEsteira.BankSoftIntegracaoBackOffice;
            else if (pProcesso == "GERANROPER")
                processo = ProcessoEsteira.BankSoftGeraNumeroContrato;
            else if (pProcesso == "VALIDATPFORMALIZ")
                processo = ProcessoEsteira.BankSoftValidaTipoFormalizacao;
            else if (pProcesso == "IMPDOC")
                processo = ProcessoEsteira.BankSoftImpressaoDocumentos;
            else if (pProcesso == "ANEXARDOCS")
                processo = ProcessoEsteira.BankSoftAnexarDocumentos;
            else if (pProcesso == "FORMAUXBR")
                processo = ProcessoEsteira.BankSoftFormularioAuxilioBrasil;
            else if (pProcesso == "BIGDATA")
                processo = ProcessoEsteira.BankSoftBureauBigData;
            else if (pProcesso == "FORMALIZACAO")
                processo = ProcessoEsteira.BankSoftFormalizacao;
            else if (pProcesso == "DOWNLOADFORMALIZACAO")
                processo = ProcessoEsteira.BankSoftDownloadFormalizacao;
            else if (pProcesso == "AVERBACAOAUT")
                processo = ProcessoEsteira.BankSoftAverbacaoAutomatica;
            else if (pProcesso == "CANCELAAVERBACAO")
                processo = ProcessoEsteira.BankSoftCancelaAverbacao;
            else if (pProcesso == "REAPRESENTARTED")
                processo = ProcessoEsteira.BankSoftReapresentacaoTED;
            else if (pProcesso == "VALIDALIBERACAO")
                processo = ProcessoEsteira.BankSoftValidaLiberacaoProposta;
            else if (pProcesso == "RFNPORTLOTEAPR")
                processo = ProcessoEsteira.BankSoftRefinPortValidaLoteAPR;
            else if (pProcesso == "RFNPORTLOTELIB")
                processo = ProcessoEsteira.BankSoftRefinPortValidaLoteLIB;
            else if (pProcesso == "ATUDADOSBANC")
                processo = ProcessoEsteira.BankSoftAtualizarDadosBancarios;
            else if (pProcesso == "BKSVALLNHDG")
                processo = ProcessoEsteira.BankSoftValidarlinhasdigitaveis;
            else if (pProcesso == "BKSMENSAGEM")
                processo = ProcessoEsteira.BankSoftExibirMensagem;
            else if (pProcesso == "BKSAPRSERVICE")
                processo = ProcessoEsteira.BankSoftAprovarEsteiraViaServico;
            else if (pProcesso == "AVERBACAOBPO")
                processo = ProcessoEsteira.BPOAverbacao;
            else if (pProcesso == "AVERBACAOAUTBPO")
                processo = ProcessoEsteira.BPOAverbacaoAutomatica;
            else if (pProcesso == "BPOINCFORMDIG")
                processo = ProcessoEsteira.BPO_InclusaoFormalizacaoDigital;
            else if (pProcesso == "BPONOTIFDIG")
                processo = ProcessoEsteira.BPO_NotificaDigital;
            else if (pProcesso == "AVERBACAOSAA")
                processo = ProcessoEsteira.SAAAverbacaoEB;
            else if (pProcesso == "AVERBACAOSIAPE")
                processo = ProcessoEsteira.SAAAverbacaoSIAPE;
            else if (pProcesso == "CADBCOMAXIMA")
                processo = ProcessoEsteira.WsFuncaoCadastro;
            else if (pProcesso == "APRBCOMAXIMA")
                processo = ProcessoEsteira.WsFuncaoAcionaEsteira;
            else if (pProcesso == "REPBCOMAXIMA")
                processo = ProcessoEsteira.WsFuncaoReprovaEsteira;
            else if (pProcesso == "GEDBCOMAXIMA")
                processo = ProcessoEsteira.WsFuncaoAnexarDocumentos;
            else if (pProcesso == "CNSPROPBCOMAXIMA")
                processo = ProcessoEsteira.WsFuncaoConsultaProposta;
            else if (pProcesso == "CNSCCBCOMAXIMA")
                processo = ProcessoEsteira.BancoMaximaAPIConsultaContaCorrente;
            else if (pProcesso == "PGTOBOLETOBCOMAXIMA")
                processo = ProcessoEsteira.BancoMaximaAPIPagamentoBoleto;
            else if (pProcesso == "TRANSFINTBCOMAXIMA")
                processo = ProcessoEsteira.BancoMaximaAPITransferenciaInterna;
            else if (pProcesso == "ABRIRCCBCOMAXIMA")
                processo = ProcessoEsteira.BancoMaximaAPIAbrirContaCorrente;
            else if (pProcesso == "KAPMUGINCPROP")
                processo = ProcessoEsteira.KapMugInclusaoProposta;
            else if (pProcesso == "KAPMUGINCPROPV2")
                processo = ProcessoEsteira.KapMugInclusaoPropostaV2;
            else if (pProcesso == "PARATICREATEACCOUNT")
                processo = ProcessoEsteira.ParatiCreateAccount;
            else if (pProcesso == "PARATIINCPROP")
                processo = ProcessoEsteira.ParatiCreateProposal;
            else if (pProcesso == "PARATIASSCCB")
                processo = ProcessoEsteira.ParatiAssinaCCB;
            else if (pProcesso == "PARATICNSPROP")
                processo = ProcessoEsteira.ParatiConsultaProposta;
            else if (pProcesso == "PARATIATUCAD")
                processo = ProcessoEsteira.ParatiAtualizacaoCadastral;
            else if (pProcesso == "FIFGTSINCPROP")
                processo = ProcessoEsteira.FuncaoFGTSAPIInclusaoProposta;
            else if (pProcesso == "CARTOSINCPROP")
                processo = ProcessoEsteira.CartosCriarProposta;
            else if (pProcesso == "LECCAINCPROP")
                processo = ProcessoEsteira.VellevikInclusaoProposta;
            else if (pProcesso == "KDBAPIFORMALIZ")
                processo = ProcessoEsteira.KardBank_APIFormalizacao;
            else if (pProcesso == "KDBCRIARCONTA")
                processo = ProcessoEsteira.KardBank_APICriarConta;
            else if (pProcesso == "KDBAUTAUXBR")
                processo = ProcessoEsteira.KardBank_APIAutorizacaoConsultaSaldo;
            else if (pProcesso == "KDBUPDOCAUXBR")
                processo = ProcessoEsteira.KardBank_UploadDocumentosAuxBR;
            else if (pProcesso == "KDBRECALCAUXBR")
                processo = ProcessoEsteira.KardBank_RecalculoAuxilioBrasil;
            else if (pProcesso == "QITECHINCPROP")
                processo = ProcessoEsteira.QiTech_IncluirProposta;
            else if (pProcesso == "QITECHPGTO")
                processo = ProcessoEsteira.QiTech_AutorizarPagamento;
            else if (pProcesso == "QITECHDOCASSINADO")
                processo = ProcessoEsteira.QiTech_DocumentoAssinado;
            else if (pProcesso == "QITECHCRIARCONTA")
                processo = ProcessoEsteira.QiTech_CriarContaCliente;
            else if (pProcesso == "QITECHATUDTPGTO")
                processo = ProcessoEsteira.QiTech_AtualizarDataPagamento;
            else if (pProcesso == "QITECHCNSAVERB")
                processo = ProcessoEsteira.QiTech_ConsultaAverbacao;
            else if (pProcesso == "QITECHATUALIZARCCB")
                processo = ProcessoEsteira.QiTech_AtualizardadosCCB;
            else if (pProcesso == "QITECHATUTOKEN")
                processo = ProcessoEsteira.QiTech_AtualizarToken;
            else if (pProcesso == "QISIGNFORMALIZACAO")
                processo = ProcessoEsteira.QiSignFormalizacao;
            else if (pProcesso == "QISIGNDOWNFORMALIZ")
                processo = ProcessoEsteira.QiSignDownloadFormalizacao;
            else if (pProcesso == "QISIGNCANCFORMALIZ")
                processo = ProcessoEsteira.QiSignCancelarFormalizacao;                
            else if (pProcesso == "UNICOFORMALIZACAO")
                processo = ProcessoEsteira.UnicoFormalizacao;
            else if (pProcesso == "UNICODOWNFORMALIZ")
                processo = ProcessoEsteira.UnicoDownloadFormalizacao;
            else if (pProcesso == "HIVEFORMALIZACAO")
                processo = ProcessoEsteira.HivePlaceFormalizacao;
            else if (pProcesso == "HIVEDOWNFORMALIZ")
                processo = ProcessoEsteira.HivePlaceDownloadFormalizacao;
            else if (pProcesso == "WEBHOOKSTATUSPROP")
                processo = ProcessoEsteira.BankSoftWebHookStatusProposta;
            else if (pProcesso == "SCRIPTAPROVACAO")
                processo = ProcessoEsteira.BankSoftScriptAprovacao;
            else if (pProcesso == "ESTORNOOPER")
                processo = ProcessoEsteira.BankSoftEstornarContrato;
            else if (pProcesso == "CANCELATRANSFER")
                processo = ProcessoEsteira.BankSoftCancelarTransferEspecial;
            else if (string.IsNullOrEmpty(pProcesso) == false)
                processo = pProcesso.GetEnumValueFromDefaultValue<ProcessoEsteira>();

            // The result is one of three things: an explicitly mapped member, whatever the
            // extension produced for an unlisted non-empty code, or NaoDefinido for null or empty
            // input. A caller that compares the result with NaoDefinido therefore catches null and
            // empty input. What an unlisted or misspelled code yields depends entirely on
            // GetEnumValueFromDefaultValue, not on this chain.
            return processo;
        }

        /// <summary>
        /// Processos utilizados na tabela de parâmetro de iteração.
        /// </summary>
        public static string ConverterProcessoEsteira(ProcessoEsteira pProcesso)
        {
            // The empty string stays as the result when no branch matches and the fallback gives
            // nothing usable. NaoDefinido has no explicit branch below. Its text therefore comes
            // from ToDefaultValue, or it is empty if that returns null or empty.
            string processo = string.Empty;

            // This chain is the mirror of the string-to-enum chain: each explicit pair here
            // reverses one above. So converting "PROPCAD" to the enum and back gives "PROPCAD"
            // again. Some codes do not follow the member names. For example, ParatiCreateProposal
            // maps to "PARATIINCPROP" and VellevikInclusaoProposta maps to "LECCAINCPROP". For
            // listed members, these branches are therefore the only source of the code text. Enum
            // == compares underlying values, so an integer cast to ProcessoEsteira that equals a
            // listed member maps the same way as that member.
            if (pProcesso == ProcessoEsteira.BankSoftPropostaCadastro)
                processo = "PROPCAD";
            else if (pProcesso == ProcessoEsteira.BankSoftPropostaReprovada)
                processo = "PROPREP";
            else if (pProcesso == ProcessoEsteira.BankSoftClienteDadosCadastrais)
                processo = "DADOSCADASTRAIS";
            else if (pProcesso == ProcessoEsteira.BankSoftPropostaAprovaAutomatico)
                processo = "APRPROPAUT";
            else if (pProcesso == ProcessoEsteira.BankSoftPropostaDadosLiberacao)
                processo = "PROPDADOSLIB";
            else if (pProcesso == ProcessoEsteira.BankSoftPortabilidade_AcionarEsteiraRefinPort)
                processo = "PORTACIONARFN";
            else if (pProcesso == ProcessoEsteira.BankSoftPortabilidade_ReprovarEsteiraRefinPort)
                processo = "PORTREPRFN";
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPort_AcionarEsteiraPortabilidade)
                processo = "RFNPORTACIONAPORT";
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPort_AtualizaParcelasPropostaPortabilidade)
                processo = "RFNPORTATUPARCSPORT";
            else if (pProcesso == ProcessoEsteira.BankSoftAguardaAprovacaoExterna)
                processo = "AGUARDAAPREXT";
            else if (pProcesso == ProcessoEsteira.BankSoftAguardaAprovacaoInterna)
                processo = "AGUARDAAPRINT";
            else if (pProcesso == ProcessoEsteira.BankSoftRecalculoPortabilidade_Validacao)
                processo = "RECALCPORTVALID";
            else if (pProcesso == ProcessoEsteira.BankSoftValidarAlcadaEsteira)
                processo = "VALIDALCEST";
            else if (pProcesso == ProcessoEsteira.BankSoftRecalculoPadrao)
                processo = "RECALCPADRAO";
            else if (pProcesso == ProcessoEsteira.BankSoftRecalculoMargem)
                processo = "RECALCMARGEM";
            else if (pProcesso == ProcessoEsteira.BankSoftIntegracaoBackOffice)
                processo = "INTEGRABACKOFFICE";
            else if (pProcesso == ProcessoEsteira.BankSoftGeraNumeroContrato)
                processo = "GERANROPER";
            else if (pProcesso == ProcessoEsteira.BankSoftValidaTipoFormalizacao)
                processo = "VALIDATPFORMALIZ";
            else if (pProcesso == ProcessoEsteira.BankSoftImpressaoDocumentos)
                processo = "IMPDOC";
            else if (pProcesso == ProcessoEsteira.BankSoftAnexarDocumentos)
                processo = "ANEXARDOCS";
            else if (pProcesso == ProcessoEsteira.BankSoftFormularioAuxilioBrasil)
                processo = "FORMAUXBR";
            else if (pProcesso == ProcessoEsteira.BankSoftBureauBigData)
                processo = "BIGDATA";
            else if (pProcesso == ProcessoEsteira.BankSoftFormalizacao)
                processo = "FORMALIZACAO";
            else if (pProcesso == ProcessoEsteira.BankSoftDownloadFormalizacao)
                processo = "DOWNLOADFORMALIZACAO";
            else if (pProcesso == ProcessoEsteira.BankSoftAverbacaoAutomatica)
                processo = "AVERBACAOAUT";
            else if (pProcesso == ProcessoEsteira.BankSoftCancelaAverbacao)
                processo = "CANCELAAVERBACAO";
            else if (pProcesso == ProcessoEsteira.BankSoftReapresentacaoTED)
                processo = "REAPRESENTARTED";
            else if (pProcesso == ProcessoEsteira.BankSoftValidaLiberacaoProposta)
                processo = "VALIDALIBERACAO";
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPortValidaLoteAPR)
                processo = "RFNPORTLOTEAPR";
            else if (pProcesso == ProcessoEsteira.BankSoftRefinPortValidaLoteLIB)
                processo = "RFNPORTLOTELIB";
            else if (pProcesso == ProcessoEsteira.BankSoftAtualizarDadosBancarios)
                processo = "ATUDADOSBANC";
            else if (pProcesso == ProcessoEsteira.BankSoftValidarlinhasdigitaveis)
                processo = "BKSVALLNHDG";
            else if (pProcesso == ProcessoEsteira.BankSoftExibirMensagem)
                processo = "BKSMENSAGEM";
            else if (pProcesso == ProcessoEsteira.BankSoftAprovarEsteiraViaServico)
                processo = "BKSAPRSERVICE";
            else if (pProcesso == ProcessoEsteira.BPOAverbacao)
                processo = "AVERBACAOBPO";
            else if (pProcesso == ProcessoEsteira.BPOAverbacaoAutomatica)
                processo = "AVERBACAOAUTBPO";
            else if (pProcesso == ProcessoEsteira.BPO_InclusaoFormalizacaoDigital)
                processo = "BPOINCFORMDIG";
            else if (pProcesso == ProcessoEsteira.BPO_NotificaDigital)
                processo = "BPONOTIFDIG";
            else if (pProcesso == ProcessoEsteira.SAAAverbacaoEB)
                processo = "AVERBACAOSAA";
            else if (pProcesso == ProcessoEsteira.SAAAverbacaoSIAPE)
                processo = "AVERBACAOSIAPE";
            else if (pProcesso == ProcessoEsteira.WsFuncaoCadastro)
                processo = "CADBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.WsFuncaoAcionaEsteira)
                processo = "APRBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.WsFuncaoReprovaEsteira)
                processo = "REPBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.WsFuncaoAnexarDocumentos)
                processo = "GEDBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.WsFuncaoConsultaProposta)
                processo = "CNSPROPBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPIConsultaContaCorrente)
                processo = "CNSCCBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPIPagamentoBoleto)
                processo = "PGTOBOLETOBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPITransferenciaInterna)
                processo = "TRANSFINTBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.BancoMaximaAPIAbrirContaCorrente)
                processo = "ABRIRCCBCOMAXIMA";
            else if (pProcesso == ProcessoEsteira.KapMugInclusaoProposta)
                processo = "KAPMUGINCPROP";
            else if (pProcesso == ProcessoEsteira.KapMugInclusaoPropostaV2)
                processo = "KAPMUGINCPROPV2";
            else if (pProcesso == ProcessoEsteira.ParatiCreateAccount)
                processo = "PARATICREATEACCOUNT";
            else if (pProcesso == ProcessoEsteira.ParatiCreateProposal)
                processo = "PARATIINCPROP";
            else if (pProcesso == ProcessoEsteira.ParatiAssinaCCB)
                processo = "PARATIASSCCB";
            else if (pProcesso == ProcessoEsteira.ParatiConsultaProposta)
                processo = "PARATICNSPROP";
            else if (pProcesso == ProcessoEsteira.ParatiAtualizacaoCadastral)
                processo = "PARATIATUCAD";
            else if (pProcesso == ProcessoEsteira.FuncaoFGTSAPIInclusaoProposta)
                processo = "FIFGTSINCPROP";
            else if (pProcesso == ProcessoEsteira.CartosCriarProposta)
                processo = "CARTOSINCPROP";
            else if (pProcesso == ProcessoEsteira.VellevikInclusaoProposta)
                processo = "LECCAINCPROP";
            else if (pProcesso == ProcessoEsteira.KardBank_APIFormalizacao)
                processo = "KDBAPIFORMALIZ";
            else if (pProcesso == ProcessoEsteira.KardBank_APICriarConta)
                processo = "KDBCRIARCONTA";
            else if (pProcesso == ProcessoEsteira.KardBank_APIAutorizacaoConsultaSaldo)
                processo = "KDBAUTAUXBR";
            else if (pProcesso == ProcessoEsteira.KardBank_UploadDocumentosAuxBR)
                processo = "KDBUPDOCAUXBR";
            else if (pProcesso == ProcessoEsteira.KardBank_RecalculoAuxilioBrasil)
                processo = "KDBRECALCAUXBR";
            else if (pProcesso == ProcessoEsteira.QiTech_IncluirProposta)
                processo = "QITECHINCPROP";
            else if (pProcesso == ProcessoEsteira.QiTech_AutorizarPagamento)
                processo = "QITECHPGTO";
            else if (pProcesso == ProcessoEsteira.QiTech_DocumentoAssinado)
                processo = "QITECHDOCASSINADO";
            else if (pProcesso == ProcessoEsteira.QiTech_CriarContaCliente)
                processo = "QITECHCRIARCONTA";
            else if (pProcesso == ProcessoEsteira.QiTech_AtualizarDataPagamento)
                processo = "QITECHATUDTPGTO";
            else if (pProcesso == ProcessoEsteira.QiTech_ConsultaAverbacao)
                processo = "QITECHCNSAVERB";
            else if (pProcesso == ProcessoEsteira.QiTech_AtualizardadosCCB)
                processo = "QITECHATUALIZARCCB";
            else if (pProcesso == ProcessoEsteira.QiTech_AtualizarToken)
                processo = "QITECHATUTOKEN";
            else if (pProcesso == ProcessoEsteira.QiSignFormalizacao)
                processo = "QISIGNFORMALIZACAO";
            else if (pProcesso == ProcessoEsteira.QiSignDownloadFormalizacao)
                processo = "QISIGNDOWNFORMALIZ";
            else if (pProcesso == ProcessoEsteira.QiSignCancelarFormalizacao)
                processo = "QISIGNCANCFORMALIZ";
            else if (pProcesso == ProcessoEsteira.UnicoFormalizacao)
                processo = "UNICOFORMALIZACAO";
            else if (pProcesso == ProcessoEsteira.UnicoDownloadFormalizacao)
                processo = "UNICODOWNFORMALIZ";
            else if (pProcesso == ProcessoEsteira.HivePlaceFormalizacao)
                processo = "HIVEFORMALIZACAO";
            else if (pProcesso == ProcessoEsteira.HivePlaceDownloadFormalizacao)
                processo = "HIVEDOWNFORMALIZ";
            else if (pProcesso == ProcessoEsteira.BankSoftWebHookStatusProposta)
                processo = "WEBHOOKSTATUSPROP";
            else if (pProcesso == ProcessoEsteira.BankSoftScriptAprovacao)
                processo = "SCRIPTAPROVACAO";
            else if (pProcesso == ProcessoEsteira.BankSoftEstornarContrato)
                processo = "ESTORNOOPER";
            else if (pProcesso == ProcessoEsteira.BankSoftCancelarTransferEspecial)
                processo = "CANCELATRANSFER";
            else if (string.IsNullOrEmpty(pProcesso.ToDefaultValue()) == false)
                processo = pProcesso.ToDefaultValue();

            // The final branch calls ToDefaultValue twice, once to test and once to assign. Only a
            // result that is neither null nor empty replaces the initial empty string. The method
            // therefore returns an explicit code, the extension's text for unlisted members, or
            // string.Empty. A caller that tests for string.Empty catches members that have neither
            // an explicit code nor a usable default value. Passing such an empty result back into
            // the string overload yields NaoDefinido.
            return processo;
        }
        #endregion
    }
}
