/*
 * Gives each RotasRotina member a code string and one or more app-relative page paths through
 * RotaRotina attributes from TELVOVIO.Util.Atributos. The first attribute argument is always the
 * code, and every later argument is a path beginning with "~/". The section comments group the
 * members into simulation, proposal, consultation, report, registration and configuration
 * routines, and Logout comes last. Some paths appear under several members, and one member carries
 * two attributes. The enum holds data only; it has no explicit values and no methods.
 */
using TELVOVIO.Util.Atributos;

namespace TELVOVIO.BPOConsig.DML.RotasRotina
{

    /// <summary>
    /// Members have no explicit values, so Simulacao is 0, SimulacaoFgts is 1 and each later member
    /// is one more than the member before it. Inserting or reordering a member shifts the numeric
    /// value of every member after it. Adding a member directly before Logout shifts only Logout.
    /// </summary>
    public enum RotasRotina
    {

        //Simulação
        [RotaRotina("PRPROPCONSIG", "~/Pages/Simulacao/ICSimulacao")]
        Simulacao,

        /// <summary>
        /// The FGTS simulation and the FGTS consultations in the next member both use pages in the
        /// Simulacao folder, with one page and a separate code for each.
        /// </summary>
        [RotaRotina("PRPROPFGTS", "~/Pages/Simulacao/ICSimulacaoFGTS")]
        SimulacaoFgts,

        [RotaRotina("PRCNFGTSUSU", "~/Pages/Simulacao/ICConsultasFGTS")]
        ConsultasFgts,

        [RotaRotina("PRPROPAUXBR", "~/Pages/Simulacao/ICSimulacaoAuxBrasil")]
        SimulacaoAuxBrasil,

        [RotaRotina("PRPROPCP", "~/Pages/Simulacao/ICSimulacaoCP")]
        SimulacaoCp,

        /// <summary>
        /// This page is separate from the clube pages listed later under PropostaClubeBeneficios
        /// and ConsultaClubeBeneficios, so each clube routine has its own code.
        /// </summary>
        [RotaRotina("PRPROPCLUBE", "~/Pages/Simulacao/ICSimulacaoClubeBeneficios")]
        SimulacaoClubeBeneficios,


        //Proposta

        [RotaRotina("PRCNPROPEST", "~/Pages/Proposta/ICPropostaConsignado", "~/Pages/EsteiraProcessos/ICClienteDetalhes",
            "~/Pages/EsteiraProcessos/ICPropostaDetalhes",
            "~/Pages/EsteiraProcessos/ICAnexarDocumentos",
            "~/Pages/EsteiraProcessos/ICAverbacaoBPO",
            "~/Pages/EsteiraProcessos/ICAverbacaoEB",
            "~/Pages/EsteiraProcessos/ICAverbacaoSIAPE",
            "~/Pages/EsteiraProcessos/ICDadosBancarios",
            "~/Pages/EsteiraProcessos/ICFormularioAuxilioBrasil",
            "~/Pages/EsteiraProcessos/ICGEDBancoMaxima",
            "~/Pages/EsteiraProcessos/ICImpressaoDocumentos",
            "~/Pages/EsteiraProcessos/ICMensagem",
            "~/Pages/EsteiraProcessos/ICPropostaClubeDetalhes",
            "~/Pages/EsteiraProcessos/ICPropostaLiberacao",
            "~/Pages/EsteiraProcessos/ICPropostaRecalculo",
            "~/Pages/EsteiraProcessos/ICQiTechAtualizarToken",
            "~/Pages/EsteiraProcessos/ICRecalcMargem",
            "~/Pages/EsteiraProcessos/ICRecalcPortValidacao",
            "~/Pages/EsteiraProcessos/ICTipoFormalizacao")]
        PropostaConsignado,

        /// <summary>
        /// The first path carries a query string, "?tipo=CP". The two EsteiraProcessos detail paths
        /// after it also appear under PropostaConsignado, so the same page path can belong to more
        /// than one member.
        /// </summary>
        [RotaRotina("PRPROPESTCP", "~/Pages/Proposta/ICPropostaCreditoPessoal?tipo=CP", "~/Pages/EsteiraProcessos/ICClienteDetalhes",
            "~/Pages/EsteiraProcessos/ICPropostaDetalhes")]
        PropostaCreditoPessoal,

        /// <summary>
        /// This member has the same two detail paths as PropostaCreditoPessoal. Only the code and
        /// the first path, with "?tipo=FGTS", are different.
        /// </summary>
        [RotaRotina("PRCNPROPESTFGTS", "~/Pages/Proposta/ICPropostaFGTS?tipo=FGTS", "~/Pages/EsteiraProcessos/ICClienteDetalhes",
            "~/Pages/EsteiraProcessos/ICPropostaDetalhes")]
        PropostaFgts,

        /// <summary>
        /// Here the query key is spelled "Tipo" with a capital T, unlike the lowercase "tipo" in
        /// the two members above. A case-sensitive string comparison treats these keys as
        /// different.
        /// </summary>
        [RotaRotina("PRCNPROPESTFGTSSIMPLIFICADO", "~/Pages/Proposta/ICPropostaFGTSSimplificada?Tipo=FGTSSI", "~/Pages/EsteiraProcessos/ICClienteDetalhes",
             "~/Pages/EsteiraProcessos/ICPropostaDetalhes")]
        PropostaFgtsSimplificado,

        /// <summary>
        /// The lot pipeline reuses ICClienteDetalhes, the client-details path already listed under
        /// the proposal members above it.
        /// </summary>
        [RotaRotina("PRPROPESTLT", "~/Pages/Proposta/ICEsteiraLote", "~/Pages/EsteiraProcessos/ICClienteDetalhes")]
        EsteiraLote,

        /// <summary>
        /// Both retention paths are in the Retencao folder, not in Proposta or EsteiraProcessos.
        /// </summary>
        [RotaRotina("PRCNPROPRET", "~/Pages/Retencao/ICPropostaRetencao", "~/Pages/Retencao/ICRetencaoDetalhes")]
        PropostaRetencao,

        /// <summary>
        /// From here through RecalculoComissaoProposta, each proposal action has a single page in
        /// the Proposta folder.
        /// </summary>
        [RotaRotina("PRPROPBLQ", "~/Pages/Proposta/ICBloqueios")]
        Bloqueios,

        [RotaRotina("PRCNDOC", "~/Pages/Proposta/ICConsultaDocumentos")]
        ConsultaDocumentos,

        [RotaRotina("PRRETFLUXO", "~/Pages/Proposta/ICRetornoFluxo")]
        RetornoFluxo,

        [RotaRotina("PRREPPROP", "~/Pages/Proposta/ICReprovarProposta")]
        ReprovarProposta,

        /// <summary>
        /// Batch rejection has its own code and page, separate from ReprovarProposta.
        /// </summary>
        [RotaRotina("PRREPPROPLT", "~/Pages/Proposta/ICReprovarPropostaLote")]
        ReprovarPropostaLote,

        [RotaRotina("PRAPRPROP", "~/Pages/Proposta/ICAprovarProposta")]
        AprovarProposta,

        [RotaRotina("PRPENDPROP", "~/Pages/Proposta/ICPendenciarProposta")]
        PendenciarProposta,

        [RotaRotina("PRPRECCMSSPROP", "~/Pages/Proposta/ICRecalculoComissaoProposta")]
        RecalculoComissaoProposta,

        /// <summary>
        /// The clube proposal has one page only and none of the EsteiraProcessos detail paths used
        /// by the other proposal members.
        /// </summary>
        [RotaRotina("PRPROPESTCLUBE", "~/Pages/Proposta/ICPropostaClubeBeneficios")]
        PropostaClubeBeneficios,



        //"Consultas"

        [RotaRotina("PRCNSCPF", "~/Pages/Consultas/ICConsultaCPF")]
        ConsultaCpf,

        /// <summary>
        /// In the consultation group each member has one code and one page in the Consultas folder.
        /// </summary>
        [RotaRotina("PRCNSTEL", "~/Pages/Consultas/ICConsultaTelefone")]
        ConsultaTelefone,

        [RotaRotina("PRCNSEMAIL", "~/Pages/Consultas/ICConsultaEmail")]
        ConsultaEmail,

        [RotaRotina("PRCNSCOM", "~/Pages/Consultas/ICConsultaComercial")]
        ConsultaComercial,

        [RotaRotina("PRCNSREA", "~/Pages/Consultas/ICConsultasRealizadas")]
        ConsultasRealizadas,



        //Relatórios

        [RotaRotina("PRRLPROPCAD", "~/Pages/Relatorios/ICRLPropostasCadastradas")]
        RelatorioPropostasCadastradas,

        /// <summary>
        /// Each report member has a single page in the Relatorios folder, and every page name
        /// starts with ICRL.
        /// </summary>
        [RotaRotina("PRRLPRODAN", "~/Pages/Relatorios/ICRLProducaoAnalitico")]
        RelatorioProducaoAnalitico,

        [RotaRotina("PRRLPRODST", "~/Pages/Relatorios/ICRLProducao")]
        RelatorioProducao,

        [RotaRotina("PRRLORGCAD", "~/Pages/Relatorios/ICRLOrigensCadastradas")]
        RelatorioOrigensCadastradas,

        [RotaRotina("PRRLLIB", "~/Pages/Relatorios/ICRLLiberacoes")]
        RelatorioLiberacoes,

        [RotaRotina("PRRLRET", "~/Pages/Relatorios/ICRLRetencao")]
        RelatorioRetencao,

        [RotaRotina("PRRLCMSS", "~/Pages/Relatorios/ICRLComissoes")]
        RelatorioComissoes,

        /// <summary>
        /// The code PRRLCMSS2 is separate from PRRLCMSS on RelatorioComissoes above, and the two
        /// codes lead to different pages: ICRLCmss here and ICRLComissoes there.
        /// </summary>
        [RotaRotina("PRRLCMSS2", "~/Pages/Relatorios/ICRLCmss")]
        RelatorioCmss,

        [RotaRotina("PRRLCNSFGTS", "~/Pages/Relatorios/ICRLConsultaFGTS")]
        RelatorioConsultaFgts,

        [RotaRotina("PRRLCNSTABFIN", "~/Pages/Relatorios/ICRLTabFin")]
        RelatorioTabFin,


        //Cadastros

        [RotaRotina("PRCADMATRIZ", "~/Pages/Matriz/ICMatrizConsulta", "~/Pages/Matriz/ICMatrizDetalhes", "~/Pages/Matriz/ICMatrizCadastro")]
        ConsultaMatriz,

        [RotaRotina("PRCADPROM", "~/Pages/Promotora/ICPromotoraConsulta", "~/Pages/Promotora/ICPromotoraDetalhes", "~/Pages/Promotora/ICPromotoraCadastro")]
        ConsultaPromotora,

        /// <summary>
        /// The paths here list cadastro before detalhes, the reverse of the order in ConsultaMatriz
        /// and ConsultaPromotora. The order of the paths after the first is not the same for every
        /// member.
        /// </summary>
        [RotaRotina("PRCADGER", "~/Pages/Gerente/ICGerenteConsulta", "~/Pages/Gerente/ICGerenteCadastro", "~/Pages/Gerente/ICGerenteDetalhes")]
        ConsultaGerente,

        [RotaRotina("PRCADOPE", "~/Pages/Operador/ICOperadorConsulta", "~/Pages/Operador/ICOperadorCadastro", "~/Pages/Operador/ICOperadorDetalhes")]
        ConsultaOperador,

        [RotaRotina("PRCADPV", "~/Pages/Loja/ICLojaConsulta", "~/Pages/Loja/ICLojaDetalhes", "~/Pages/Loja/ICLojaCadastro")]
        ConsultaLoja,

        [RotaRotina("PRCADESTEIRA", "~/Pages/EsteiraCadastro/ICEsteiraConsulta", "~/Pages/EsteiraCadastro/ICEsteiraDetalhes", "~/Pages/EsteiraCadastro/ICEsteiraCadastro")]
        ConsultaEsteira,

        /// <summary>
        /// Formalizacao lists a consulta page and a cadastro page but no detalhes page.
        /// </summary>
        [RotaRotina("PRCADFORMALIZ", "~/Pages/Formalizacao/ICFormalizacaoConsulta", "~/Pages/Formalizacao/ICFormalizacaoCadastro")]
        ConsultaFormalizacao,

        /// <summary>
        /// One attribute spans two source lines here. It is still a single code with three paths.
        /// </summary>
        [RotaRotina("PRCADCMPOBRIG", "~/Pages/CamposObrigatorios/ICCamposObrigatorios", "~/Pages/CamposObrigatorios/ICCamposObrigatoriosDetalhes",
             "~/Pages/CamposObrigatorios/ICCamposObrigatoriosCadastro")]
        ConsultaCamposObrigatorios,

        /// <summary>
        /// Two RotaRotina attributes are stacked on ConsultaProdutos, so the Seguradora paths and
        /// the Produtos paths both belong to this one member, each under its own code. This
        /// compiles only if the attribute allows multiple use. Code that reads a single attribute
        /// per member sees only one of the two.
        /// </summary>
        [RotaRotina("PRCADSEG", "~/Pages/Seguradora/ICSeguradoraConsulta", "~/Pages/Seguradora/ICSeguradoraDetalhes")]
        [RotaRotina("PRCADPROD", "~/Pages/Produtos/ICProdutosConsulta", "~/Pages/Produtos/ICProdutosDetalhes",
             "~/Pages/Produtos/ICProdutosCadastro")]
        ConsultaProdutos,

        /// <summary>
        /// Empregador has the most paths in the registration group: five pages, including orgaos
        /// and promotora pages beside consulta, cadastro and detalhes.
        /// </summary>
        [RotaRotina("PRCADEMPR", "~/Pages/Empregador/ICEmpregadorConsulta", "~/Pages/Empregador/ICEmpregadorCadastro", "~/Pages/Empregador/ICEmpregadorDetalhes", "~/Pages/Empregador/ICEmpregadorOrgaos", "~/Pages/Empregador/ICEmpregadorPromotora")]
        ConsultaEmpregador,

        [RotaRotina("PRCADCB", "~/Pages/ClubeBeneficios/ICClubeBeneficiosConsulta", "~/Pages/ClubeBeneficios/ICClubeBeneficiosDetalhes", "~/Pages/ClubeBeneficios/ICClubeBeneficiosCadastro")]
        ConsultaClubeBeneficios,

        /// <summary>
        /// The employee capture page sits in the Empregador folder but has its own code, separate
        /// from ConsultaEmpregador.
        /// </summary>
        [RotaRotina("PRCAPFUNC", "~/Pages/Empregador/ICCapturaFuncionarios")]
        ConsultaCapturaFuncionarios,

        /// <summary>
        /// ICTabFinCadastro and ICTabFinPromotoras appear under both this member and
        /// ConsultaTabelaFinanciamento below, each time under a different code.
        /// </summary>
        [RotaRotina("PRCADTABFIN", "~/Pages/TabelaFinanciamento/ICTabFinCadastro", "~/Pages/TabelaFinanciamento/ICTabFinPromotoras")]
        ConsultaTabFin,

        /// <summary>
        /// This member differs from ConsultaTabFin only in its code and in listing
        /// ICTabelaFinanciamento first.
        /// </summary>
        [RotaRotina("PRCADTABFIN2", "~/Pages/TabelaFinanciamento/ICTabelaFinanciamento", "~/Pages/TabelaFinanciamento/ICTabFinCadastro", "~/Pages/TabelaFinanciamento/ICTabFinPromotoras")]
        ConsultaTabelaFinanciamento,

        [RotaRotina("PRCADTABLIB", "~/Pages/Liberacoes/ICCadastroLiberacoes")]
        ConsultaCadastroLiberacoes,

        [RotaRotina("PRADMOTEST", "~/Pages/Motivos/ICMotivosRecusa")]
        ConsultaMotivosRecusa,

        [RotaRotina("PRCADBANCOS", "~/Pages/Bancos/ICBancosConsulta", "~/Pages/Bancos/ICBancosCadastro")]
        ConsultaBancos,

        [RotaRotina("PRCADFER", "~/Pages/Feriados/ICFeriadosConsulta", "~/Pages/Feriados/ICFeriados")]
        ConsultaFeriados,

        [RotaRotina("PRLSTREST", "~/Pages/ListaRestritiva/ICLstRestritivaConsulta", "~/Pages/ListaRestritiva/ICLstRestritivaCadastro")]
        ConsultaListaRestritiva,

        /// <summary>
        /// The member is listed with the registrations, but its page is in the Parametros folder.
        /// </summary>
        [RotaRotina("PRERROSFGTS", "~/Pages/Parametros/ICParametrosErrosFGTS")]
        ConsultaParametrosErrosFgts,

        [RotaRotina("PRQIREBATES", "~/Pages/QiRebates/ICQiRebatesConsulta", "~/Pages/QiRebates/ICQiRebatesCadastro")]
        ConsultaQiRebates,

        /// <summary>
        /// The comunicados pages are split across four members with four codes: current
        /// comunicados, types, registration and log.
        /// </summary>
        [RotaRotina("PRCOMUNICVIG", "~/Pages/Comunicados/ICComunicados")]
        ConsultaComunicados,

        [RotaRotina("PRCADTPCOMUNIC", "~/Pages/Comunicados/ICTiposComunicados")]
        ConsultaTiposComunicados,

        [RotaRotina("PRCADCOMUNIC", "~/Pages/Comunicados/ICComunicadosConsulta", "~/Pages/Comunicados/ICComunicadosCadastro", "~/Pages/Comunicados/ICComunicadosDetalhes")]
        CadastroComunicados,

        [RotaRotina("PRRLLOGCOMUNIC", "~/Pages/Comunicados/ICComunicadosLog")]
        ConsultaLogsComunicados,

        [RotaRotina("PRCONDICOM", "~/Pages/Comissoes/ICCondicoesComerciais")]
        CondicoesComerciais,

        /// <summary>
        /// The NaoPerturbe routines are five members. Each has one page and its own code.
        /// </summary>
        [RotaRotina("PRNPERTCAPARQ", "~/Pages/NaoPerturbe/ICCapturarArquivo")]
        CapturarArquivo,

        [RotaRotina("PRNPERTCAD", "~/Pages/NaoPerturbe/ICNaoPerturbeCadastro")]
        CadastroNaoPerturbe,

        [RotaRotina("PRNPERTCNS", "~/Pages/NaoPerturbe/ICNaoPerturbeConsultar")]
        ConsultaNaoPerturbe,

        [RotaRotina("PRNPERTBASE", "~/Pages/NaoPerturbe/ICNaoPerturbeExtrairBase")]
        ExtrairNaoPerturbe,

        [RotaRotina("PRNPERTRL", "~/Pages/NaoPerturbe/ICRelatorioConsulta")]
        RelatorioConsultaNaoPerturbe,



        //Configurações

        [RotaRotina("PRPARAM", "~/Pages/Parametros/ICParametros")]
        Parametros,

        /// <summary>
        /// Each configuration member up to DownloadLog has a single page in the Parametros folder.
        /// </summary>
        [RotaRotina("PRPARAMTI", "~/Pages/Parametros/ICParametrosTI")]
        ParametrosTi,

        [RotaRotina("PRPARAMLG", "~/Pages/Parametros/ICParametrosLog")]
        ParametrosLog,

        [RotaRotina("PRDOWNLG", "~/Pages/Parametros/ICDownloadLog")]
        DownloadLog,

        [RotaRotina("PRPARAMEST", "~/Pages/Parametros/ICParametrosEsteira")]
        ParametrosEsteira,

        [RotaRotina("PRPARAMACAOEST", "~/Pages/Parametros/ICParametrosAcaoEsteira")]
        ParametrosAcaoEsteira,

        /// <summary>
        /// The API log and the webhook log share the LogApi folder but have different codes.
        /// </summary>
        [RotaRotina("PRLOGAPI", "~/Pages/LogApi/ICLogAPIConsulta")]
        LogApiConsulta,

        [RotaRotina("PRLOGWEBHOOK", "~/Pages/LogApi/ICLogWebHookConsulta")]
        LogWebHookConsulta,

        [RotaRotina("PRSERVICOS", "~/Pages/Servicos/ICServicosConsulta")]
        ServicosConsulta,

        [RotaRotina("PRCADGRPUSU", "~/Pages/Usuario/ICGrupoConsulta", "~/Pages/Usuario/ICGrupoCadastro")]
        GrupoConsulta,

        [RotaRotina("PRCADUSU", "~/Pages/Usuario/ICUsuarioConsulta", "~/Pages/Usuario/ICUsuarioCadastro", "~/Pages/Usuario/ICUsuarioDetalhes")]
        UsuarioConsulta,

        /// <summary>
        /// This code does not start with "PR" as the other codes here do, so a lookup has to match
        /// it exactly as written.
        /// </summary>
        [RotaRotina("CADIPSACESSO", "~/Pages/Parametros/ICCadastroIPsAcesso")]
        CadastroIpsAcesso,

        [RotaRotina("PRCADALCEST", "~/Pages/AlcadasEsteira/ICAlcadasConsulta", "~/Pages/AlcadasEsteira/ICAlcadasCadastro", "~/Pages/AlcadasEsteira/ICAlcadasDetalhes")]
        AlcadasConsulta,



        /// <summary>
        /// Logout is the only path outside the Pages folder; it points to the Login folder.
        /// </summary>
        [RotaRotina("PRSAIR", "~/Login/ICLogout")]
        Logout
    }

}
