/*
 * Tests of BoProposta's lifecycle. Inclusion places a proposal at activity 1 of the workflow of
 * its financing table, and field updates are read back. AtualizarProposta keeps the previous
 * values in history, and a failed first step undoes the inclusion with error 106. Approvals move a
 * proposal along the workflow until it is finished, a return sends it back, and blocks show in
 * lookups until removed. TabelaPadrao is built on first use and shared by every test that calls
 * Incluir() without a table; each of those proposals gets its own external id from Chaves.
 */
using System;
using System.Linq;
using TELVOVIO.BPOAcesso.DML;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.BPOConsig.DML.Exceptions;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class PropostaTests
    {
        /// <summary>
        /// Read back as the text "7" in the proposal's CodigoUsuario, while notes keep it as a
        /// number.
        /// </summary>
        private const int CodigoUsuario = 7;
        private static readonly DateTime DataBase = new DateTime(2024, 1, 10);

        // Approval path 1 -> 2 -> 3; activity 3 finishes the workflow.
        private static readonly Lazy<int> TabelaPadrao = new Lazy<int>(() => TabelaComEsteira(
            Atividade(1, 2, "AND", TipoAcaoProcessoEsteira.SeguirEsteira),
            Atividade(2, 3, "APR", TipoAcaoProcessoEsteira.SeguirEsteira),
            Atividade(3, 0, "", TipoAcaoProcessoEsteira.FinalizarEsteira)));

        /// <summary>
        /// AtividadeAPR is the activity approval moves to, and SituacaoAPR is the situation code
        /// set on the way: approving at 1 goes to 2 as Andamento (AND), and approving at 2 goes to
        /// 3 as Aprovado (APR).
        /// </summary>
        private static AtividadeEsteira Atividade(int numero, int aprovacao, string situacao, TipoAcaoProcessoEsteira acao) => new AtividadeEsteira
        {
            NumeroAtividade = numero, DescricaoAtividade = "Atividade " + numero, NumeroFase = numero, AtividadeAPR = aprovacao,
            SituacaoAPR = situacao, AcaoProcessoEsteira = acao, AcaoRepProcessoEsteira = TipoAcaoProcessoEsteira.SeguirEsteira,
            AcaoPenProcessoEsteira = TipoAcaoProcessoEsteira.SeguirEsteira, PermiteRetornoFluxo = true
        };

        // A financing table whose product runs on a new workflow with these activities (the proposal takes its
        // product and workflow from the table).
        private static int TabelaComEsteira(params AtividadeEsteira[] atividades)
        {
            // Each call makes a new workflow, sets its activities in one list, then creates a
            // product on it and a table with coefficient 0.055.
            var boEsteira = new BoEsteira();
            int esteira = boEsteira.IncluirEsteira(new Esteira { NomeEsteira = "Esteira " + Chaves.Sufixo });
            var lista = new AtividadesEsteira();
            lista.AddRange(atividades);
            // The proposal's first step needs these activities to exist before any inclusion.
            boEsteira.AtualizarAtividadesEsteira(esteira, "teste", lista);
            return PropostaConsultasApoio.NovaTabela(new Produto { CodigoEsteira = esteira }, 0.055);
        }

        /// <summary>
        /// The codes "1", "2" and "5" come back as CodigoMatriz 1, CodigoPromotora 2 and CodigoLoja
        /// 5. The values 1000 and 1010 come back as the requested and financed amounts, with 24
        /// months, 55.5 per installment, 22.42 CET a year, and CESS-W7 as the cession number.
        /// </summary>
        private static int Incluir(int tabela, string idExterno) => new BoProposta().IncluirPropostaConsignado(
            OrigemProposta.TelaConsignado, DataBase, 0, 0, TipoProposta.Nova, tabela, "1", "2", "3", "4", "5", 6, 7,
            1000, 10, 1010, 990, 0, 0, 0, 0, 1.5, 19.56, 1.6, 20.98, 1.4, 18.16, 1.7, 22.42, 24, 55.5, 1332,
            new DateTime(2024, 3, 1), new DateTime(2026, 2, 1), TipoSituacaoProposta.Cadastro, false, idExterno, 0,
            CodigoUsuario, 0, "CESS-W7", 0);

        /// <summary>
        /// Uses the shared table and an external id built from Chaves.
        /// </summary>
        private static int Incluir() => Incluir(TabelaPadrao.Value, "teste-" + Chaves.Sufixo + "-" + Chaves.Numero());

        /// <summary>
        /// The proposal's current activity in its workflow.
        /// </summary>
        private static int AtividadeDaProposta(int numero) => new BoEsteira().ConsultarAtividadeEsteiraProposta(numero).NumeroAtividade;

        [Fact]
        public void IncluiPropostaComPrimeiroPassoEAtualizaCadaCampo()
        {
            var bo = new BoProposta();
            string id = "teste-" + Chaves.Sufixo + "-" + Chaves.Numero();
            int numero = Incluir(TabelaPadrao.Value, id);

            var proposta = bo.ConsultarProposta(numero);
            Assert.Equal((OrigemProposta.TelaConsignado, TipoProposta.Nova, id, "CESS-W7"), (proposta.OrigemProposta, proposta.TipoProposta, proposta.IDExterno, proposta.NumeroCessao));
            Assert.Equal((1000.0, 1010.0, 24, 55.5, 22.42), (proposta.ValorSolicitado, proposta.ValorFinanciado, proposta.Prazo, proposta.ValorParcela, proposta.TaxaCETAno));
            Assert.Equal((1, 2, 5, 6, 7), (proposta.CodigoMatriz, proposta.CodigoPromotora, proposta.CodigoLoja, proposta.CodigoEmpregador, proposta.CodigoOrgao));
            Assert.Equal((TabelaPadrao.Value, "Tabela teste", 0.055), (proposta.IDTabelaFinanciamento, proposta.NomeTabela, proposta.Coeficiente));
            // The user code is stored as text.
            Assert.Equal((DataBase, CodigoUsuario.ToString()), (proposta.DataBase, proposta.CodigoUsuario));
            var atividade = new BoEsteira().ConsultarAtividadeEsteiraProposta(numero);
            // The new proposal starts at activity 1 of the table's workflow, with a single step:
            // Cadastro, Aprovar, phase 1.
            Assert.Equal((proposta.CodigoEsteira, 1), (atividade.CodigoEsteira, atividade.NumeroAtividade));
            var passo = Assert.Single(bo.ConsultarSituacaoProposta(numero));
            Assert.Equal((TipoSituacaoProposta.Cadastro, TipoAcaoEsteira.Aprovar, 1), (passo.SituacaoProposta, passo.AcaoEsteira, passo.Fase));

            // AtualizarPropostaOrigens changes the code read back as CodigoOrgao, here 70.
            bo.AtualizarPropostaOrigens(numero, 70, CodigoUsuario);
            bo.AtualizarPropostaTipoFormalizacao(numero, TipoFormalizacao.Digital, CodigoUsuario);
            bo.AtualizarPropostaKapMug(numero, "KAP" + id, CodigoUsuario, TipoAutenticacaoFormalizacao.Token);
            bo.AtualizarPropostaIDExterno(numero, id + "x", CodigoUsuario);
            bo.AtualizarPropostaDataBase(numero, new DateTime(2024, 2, 15));
            bo.AtualizarPropostaOperacaoConsignada(numero, "OC" + numero);
            bo.AtualizarPropostaValorComissao(numero, 12.34);
            bo.AtualizarPropostaValorCompra(numero, 200.5);
            bo.AtualizarPropostaADE(numero, "ADE" + numero);
            bo.AtualizarPropostaURLCCB(numero, "http://ccb/1");
            bo.AtualizarPropostaURLCCB2(numero, "http://ccb/2");
            bo.AtualizarPropostaNRLOTE(numero, 4321, CodigoUsuario);
            bo.AtualizarPropostaIDCCB(numero, "CCB" + numero);
            bo.AtualizarPropostaURLFormalizacao(numero, "http://formaliza");
            bo.AtualizarPropostaTipoEnvioFormalizacao(numero, TipoEnvioFormalizacao.WhatsApp);
            // Averbado comes back as PropostaAverbada true.
            bo.AtualizarPropostaAverbada(numero, SituacaoAverbacao.Averbado);
            // The operation number is read back as NumeroContrato.
            bo.AtualizarPropostaNROper(numero, "OPER" + numero);
            // The formalization deadline and the purchase intention are read only by the queue and transfer lookups.
            bo.AtualizarPropostaDtLimiteFormalizacao(numero, new DateTime(2024, 4, 1));
            bo.AtualizarPropostaTCeSeguro(numero, 15, 25);
            // Sets DataDesembolso and the paid flag PropostaPaga.
            bo.AtualizarPropostaDtDesembolso(numero, new DateTime(2024, 2, 20), true);
            bo.AtualizarPropostaTransferIntencionarCompra(numero, true);
            bo.VincularClienteNaProposta(numero, 55);
            // Stored and read back as NumeroPropostaRefinPort.
            bo.VincularRefinPortabilidade(numero, numero - 1);

            proposta = bo.ConsultarProposta(numero);
            Assert.Equal((70, TipoFormalizacao.Digital, "KAP" + id, TipoAutenticacaoFormalizacao.Token, id + "x"),
                (proposta.CodigoOrgao, proposta.TipoFormalizacao, proposta.IDFormalizacao, proposta.AutenticacaoFormalizacao, proposta.IDExterno));
            Assert.Equal((new DateTime(2024, 2, 15), "OC" + numero, 12.34, 200.5, "ADE" + numero),
                (proposta.DataBase, proposta.NumeroOperacaoConsignada, proposta.ValorComissao, proposta.ValorCompra, proposta.NumeroADE));
            Assert.Equal(("http://ccb/1", "http://ccb/2", 4321, "CCB" + numero, "http://formaliza"),
                (proposta.URLCCB, proposta.URLCCB2, proposta.NumeroLote, proposta.IDCCB, proposta.URLFormalizacao));
            Assert.Equal((TipoEnvioFormalizacao.WhatsApp, true, "OPER" + numero, 15.0, 25.0),
                (proposta.TipoEnvioFormalizacao, proposta.PropostaAverbada, proposta.NumeroContrato, proposta.ValorTC, proposta.ValorSeguro));
            Assert.Equal((new DateTime(2024, 2, 20), true, 55, numero - 1),
                (proposta.DataDesembolso, proposta.PropostaPaga, proposta.CodigoCliente, proposta.NumeroPropostaRefinPort));
        }

        [Fact]
        public void AtualizarPropostaGuardaValoresAnterioresEIntegrarMarcaPropostaIntegrada()
        {
            var bo = new BoProposta();
            int numero = Incluir();

            // New date, amounts, term, installment, rates and due dates, with user 8 as the last
            // argument.
            bo.AtualizarProposta(numero, new DateTime(2024, 5, 2), 2000, 20, 2020, 1980, 36, 80.5, 2898, 20.1, 21.2, 18.3, 23.4,
                new DateTime(2024, 7, 1), new DateTime(2027, 6, 1), 8);
            var proposta = bo.ConsultarProposta(numero);
            // TaxaCLMes stays at 1.5 from inclusion, while TaxaCLAno takes 20.1.
            Assert.Equal((2000.0, 36, 80.5, 20.1, 1.5), (proposta.ValorSolicitado, proposta.Prazo, proposta.ValorParcela, proposta.TaxaCLAno, proposta.TaxaCLMes));
            Assert.Equal((new DateTime(2024, 5, 2), new DateTime(2024, 7, 1)), (proposta.DataBase, proposta.DataPrimeiroVencimento));
            // The values from before the update (1000, 24, 55.5 and 19.56) are kept as one history
            // entry of type RecalculoDePortabilidade under user "8".
            var anterior = Assert.Single(bo.ConsultarHistoricoProposta(numero, TipoMovimentoHistoricoProposta.RecalculoDePortabilidade));
            Assert.Equal((1000.0, 24, 55.5, 19.56, "8"), (anterior.ValorSolicitado, anterior.Prazo, anterior.ValorParcela, anterior.TaxaCLAno, anterior.CodigoUsuario));

            // Integration in the back office turns ConsultaPropostaIntegrada from false to true.
            Assert.False(bo.ConsultaPropostaIntegrada(numero));
            bo.IntegrarPropostaNoBackOffice(numero, CodigoUsuario);
            Assert.True(bo.ConsultaPropostaIntegrada(numero));
        }

        [Fact]
        public void FalhaNoPrimeiroPassoDesfazAPropostaEGeraErro106()
        {
            // The workflow has no activity 1, where IncluirPropostaConsignado puts every new proposal.
            int tabela = TabelaComEsteira(Atividade(2, 0, "", TipoAcaoProcessoEsteira.FinalizarEsteira));
            string id = "teste-falha-" + Chaves.Sufixo + "-" + Chaves.Numero();

            // ThrowsAny accepts any exception type; code 106 travels in Data["CodigoErro"], and
            // the message names the activity.
            var erro = Assert.ThrowsAny<Exception>(() => Incluir(tabela, id));
            Assert.Equal(106, erro.Data["CodigoErro"]);
            Assert.Contains("Atividade", erro.Message);
            // No proposal with this external id is left, so the failed step takes the inclusion
            // with it.
            Assert.Null(new BoProposta().ConsultarPropostaIDExterno(id));
        }

        [Fact]
        public void AprovarSegueAEsteiraGuardaObservacaoERetornarFluxoVoltaAoPassoAnterior()
        {
            var bo = new BoProposta();
            var usuario = new Usuario { CodigoUsuario = CodigoUsuario };
            int numero = Incluir();

            // From activity 1, approval goes to activity 2 as Andamento, writing step 2 and
            // storing the note as a non-internal observation.
            bo.AprovarProposta(numero, usuario, "Aprovada na análise");
            // With true, only the latest step comes back; without it, all steps.
            var passo = Assert.Single(bo.ConsultarSituacaoProposta(numero, true));
            Assert.Equal((2, 2, TipoSituacaoProposta.Andamento, TipoAcaoEsteira.Aprovar, "Atividade 2"),
                (passo.Sequencial, passo.NumeroAtividade, passo.SituacaoProposta, passo.AcaoEsteira, passo.DescricaoAtividade));
            var nota = Assert.Single(bo.ConsultarObservacaoProposta(numero, CodigoUsuario));
            Assert.Equal(("Aprovada na análise", false, CodigoUsuario), (nota.Observacao, nota.ObservacaoInterna, nota.CodigoUsuario));

            // A note made only of blanks is not saved, so there is still one observation.
            bo.AprovarProposta(numero, usuario, "  ");
            Assert.Equal((3, TipoSituacaoProposta.Aprovado), (AtividadeDaProposta(numero), bo.ConsultarSituacaoProposta(numero, true)[0].SituacaoProposta));
            Assert.Single(bo.ConsultarObservacaoProposta(numero, CodigoUsuario));

            // Activity 3 finishes the workflow: the check refuses, and neither the note nor a step is written.
            Assert.Throws<MsgWarningException>(() => bo.AprovarProposta(numero, usuario, "Não deve ficar"));
            // Three steps: the one from inclusion and the two from the approvals.
            Assert.Equal(3, bo.ConsultarSituacaoProposta(numero).Count);
            Assert.Single(bo.ConsultarObservacaoProposta(numero, CodigoUsuario));

            // Returning to activity 2 adds step 4 with RetornarFluxo and Andamento, and from there
            // the next approval reaches activity 3 again.
            bo.RetornarFluxoEsteira(numero, 2, CodigoUsuario);
            passo = bo.ConsultarSituacaoProposta(numero).Last();
            Assert.Equal((4, 2, TipoSituacaoProposta.Andamento, TipoAcaoEsteira.RetornarFluxo),
                (passo.Sequencial, passo.NumeroAtividade, passo.SituacaoProposta, passo.AcaoEsteira));
            // A null note is accepted.
            bo.AprovarProposta(numero, usuario, null);
            Assert.Equal(3, AtividadeDaProposta(numero));

            // An internal note is added after the approval note, so the flags come back as false,
            // true.
            bo.IncluirObservacaoProposta(numero, "Interna", CodigoUsuario, true);
            Assert.Equal(new[] { false, true }, bo.ConsultarObservacaoProposta(numero, CodigoUsuario).Select(o => o.ObservacaoInterna));
        }

        [Fact]
        public void BloqueioApareceNasConsultasAteSerExcluido()
        {
            var bo = new BoProposta();
            int numero = Incluir();
            // A login of its own, so counts over the full block list see only the two blocks made
            // here.
            string login = "teste" + Chaves.Sufixo + Chaves.Numero();

            // Two blocks on the same proposal and CPF, one per type, at activity 1.
            bo.IncluirBloqueioProposta(numero, TipoBloqueioProposta.Consignado, "12345678901", login, 1);
            bo.IncluirBloqueioProposta(numero, TipoBloqueioProposta.Retencao, "12345678901", login, 1);
            var bloqueio = bo.ConsultarBloqueioProposta(numero).Single(b => b.TipoBloqueioProposta == TipoBloqueioProposta.Consignado);
            // The block carries the description of activity 1 from the workflow.
            Assert.Equal((numero, login, "12345678901", 1, "Atividade 1"),
                (bloqueio.NumeroProposta, bloqueio.LoginUsuario, bloqueio.CPF, bloqueio.NumeroAtividade, bloqueio.DescricaoAtividade));
            Assert.Equal(2, bo.ConsultarBloqueioLista().Count(b => b.LoginUsuario == login));

            // Removal by proposal, login and type leaves the retention block in place.
            bo.ExcluirBloqueioProposta(numero, login, TipoBloqueioProposta.Consignado);
            Assert.Equal(TipoBloqueioProposta.Retencao, Assert.Single(bo.ConsultarBloqueioProposta(numero)).TipoBloqueioProposta);
            // The overload that takes only a login removes what is left, from both the proposal's
            // blocks and the full list.
            bo.ExcluirBloqueioProposta(login);
            Assert.Empty(bo.ConsultarBloqueioProposta(numero));
            Assert.DoesNotContain(bo.ConsultarBloqueioLista(), b => b.LoginUsuario == login);
        }
    }
}
