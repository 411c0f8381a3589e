/*
 * Integration tests of BoProposta's queries. They cover the consignment, FGTS and benefits-club
 * queues with their counts and paging, lookups by external, formalization, operation and CCB keys,
 * documents filtered by type, installments, transfer and refinancing data, and the payee.
 * PropostaConsultasApoio creates the rows the tests read: NovaProposta inserts a proposal in
 * Cadastro under a lot, NovaTabela builds a product and financing table, and NovoCliente inserts a
 * client row directly. Each test draws its lot or proposal number from Chaves.Numero and filters
 * by it, leaving the other filters empty, zero or DateTime.MinValue so that only its keys narrow
 * the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class PropostaConsultasTests
    {
        /// <summary>
        /// Every date filter gets this value, and the counts below only come out right if
        /// DateTime.MinValue filters nothing.
        /// </summary>
        private static readonly DateTime SemData = DateTime.MinValue;

        /// <summary>
        /// Counts the consignment queue for one lot and situation list with every other filter off;
        /// the out parameter returns the sum of the counted proposals' financed values.
        /// </summary>
        private static int QtdConsignado(int pLote, string pSituacao, out double pValorFinanciado) =>
            new BoProposta().ConsultarEsteiraConsignadoQtdProposta("teste", SemData, SemData, "", 0, "", "", 0, 0, 0, 0, 0, 0,
                pSituacao, "", 0, "", SemData, SemData, "", pLote, out pValorFinanciado);

        /// <summary>
        /// Same filters as QtdConsignado, but returns one page: pInicio is a zero-based offset and
        /// pMaximo the page size, so (1, 1) gives only the second proposal.
        /// </summary>
        private static PropostasEsteira PaginaConsignado(int pLote, string pSituacao, int pInicio, int pMaximo) =>
            new BoProposta().ConsultarEsteiraConsignadoProposta("teste", SemData, SemData, "", 0, "", "", 0, 0, 0, 0, 0, 0,
                pSituacao, "", 0, "", SemData, SemData, "", pLote, 0, pInicio, pMaximo);

        [Fact]
        public void FilaConsignadoFiltraPorSituacaoEPaginaEAContagemBate()
        {
            var bo = new BoProposta();
            int lote = Chaves.Numero();
            // All three start in Cadastro (situation code CAD) under the same lot.
            int p1 = PropostaConsultasApoio.NovaProposta(lote, pValorFinanciado: 1000);
            int p2 = PropostaConsultasApoio.NovaProposta(lote, pValorFinanciado: 2000);
            int p3 = PropostaConsultasApoio.NovaProposta(lote, pValorFinanciado: 4000);
            // Only p3 moves on, to Aprovado at activity 2, which takes it out of the CAD filter.
            bo.IncluirEsteiraProposta(p3, TipoSituacaoProposta.Aprovado, 0, 1, 2, TipoAcaoEsteira.Aprovar, ProcessoEsteira.NaoDefinido);

            // CAD counts p1 and p2, financed 1000 + 2000 = 3000.
            Assert.Equal(2, QtdConsignado(lote, "CAD", out double financiadoCadastro));
            Assert.Equal(3000, financiadoCadastro);
            // Pages list proposals in creation order.
            Assert.Equal(new[] { p1, p2 }, PaginaConsignado(lote, "CAD", 0, 10).Select(p => p.NumeroProposta));
            Assert.Equal(new[] { p2 }, PaginaConsignado(lote, "CAD", 1, 1).Select(p => p.NumeroProposta));
            // An empty situation list means no filter: all three, with 1000 + 2000 + 4000 = 7000
            // financed.
            Assert.Equal(3, QtdConsignado(lote, "", out double financiadoTotal));
            Assert.Equal(7000, financiadoTotal);
            // A comma-separated list matches any of its codes: 2 in CAD plus 1 in APR.
            Assert.Equal(3, PaginaConsignado(lote, "CAD,APR", 0, 10).Count);

            var aprovada = Assert.Single(PaginaConsignado(lote, "APR", 0, 10));
            Assert.Equal(p3, aprovada.NumeroProposta);
            Assert.Equal(lote, aprovada.NumeroLote);
            Assert.Equal(TipoSituacaoProposta.Aprovado, bo.ConsultarPropostaEsteira(p3).SituacaoProposta);
            // The single-proposal lookup shows the new situation and keeps the financed value.
            Assert.Equal(4000, bo.ConsultarPropostaEsteira(p3).ValorFinanciado);
        }

        [Fact]
        public void FilasFGTSEClubeDeBeneficiosSeparamSuasPropostas()
        {
            var bo = new BoProposta();
            int lote = Chaves.Numero();
            int clube = Chaves.Numero();
            // The proposal takes its product from the table, so a table whose product is FGTS
            // makes it an FGTS proposal.
            int tabelaFGTS = PropostaConsultasApoio.NovaTabela(TipoProduto.FGTS, 0);
            int fgts = PropostaConsultasApoio.NovaProposta(lote, pTabela: tabelaFGTS);
            // The club proposal is found later by its club code, not by lot.
            int doClube = PropostaConsultasApoio.NovaProposta(lote, TipoProposta.ClubeBeneficios, pClube: clube);
            int consignado = PropostaConsultasApoio.NovaProposta(lote);

            // Of the three proposals in the lot, only the FGTS one is in the FGTS queue, and only
            // under CAD.
            Assert.Equal(1, bo.ConsultarEsteiraFGTSQtdProposta("teste", SemData, SemData, "", 0, "", "", 0, 0, 0, 0, 0, 0, "CAD", "", 0, "", SemData, lote, ""));
            Assert.Equal(fgts, Assert.Single(bo.ConsultarEsteiraFGTSProposta("teste", SemData, SemData, "", 0, "", "", 0, 0, 0, 0, 0, 0, "CAD", "", 0, "", SemData, lote, "", 0, 10)).NumeroProposta);
            Assert.Equal(0, bo.ConsultarEsteiraFGTSQtdProposta("teste", SemData, SemData, "", 0, "", "", 0, 0, 0, 0, 0, 0, "APR", "", 0, "", SemData, lote, ""));

            // The club queue takes no lot; it is narrowed by the club code alone.
            Assert.Equal(1, bo.ConsultarEsteiraClubeBeneficiosQtdProposta("teste", SemData, SemData, 0, "", "", 0, 0, 0, 0, 0, 0, "", "", 0, "", clube));
            Assert.Equal(doClube, Assert.Single(bo.ConsultarEsteiraClubeBeneficiosProposta("teste", SemData, SemData, 0, "", "", 0, 0, 0, 0, 0, 0, "", "", 0, "", clube, 0, 10)).NumeroProposta);
            Assert.Empty(bo.ConsultarEsteiraClubeBeneficiosProposta("teste", SemData, SemData, 0, "", "", 0, 0, 0, 0, 0, 0, "APR", "", 0, "", clube, 0, 10));

            // The consignment queue for the same lot leaves out both the FGTS proposal and the
            // club proposal.
            Assert.Equal(consignado, Assert.Single(PaginaConsignado(lote, "", 0, 10)).NumeroProposta);
        }

        [Fact]
        public void ConsultaPropostasPorChave()
        {
            var bo = new BoProposta();
            int lote = Chaves.Numero();
            int empregador = Chaves.Numero();
            int atividade = Chaves.Numero();
            // Every key below is built from this one chave, each with its own prefix.
            string chave = "W8" + Chaves.Sufixo + Chaves.Numero();
            // The custom format pads to eleven digits, like D11 in the other tests.
            string cpf = Chaves.Numero().ToString("00000000000");
            // The value NovoCliente returns is used as the client code, and the integrated lookup
            // below must report the same code.
            int cliente = PropostaConsultasApoio.NovoCliente("Cliente " + chave, cpf);
            int numero = PropostaConsultasApoio.NovaProposta(lote, pIDExterno: chave, pCliente: cliente, pEmpregador: empregador);
            // Sets the formalization id to "F" + chave; the third argument is a user code.
            bo.AtualizarPropostaKapMug(numero, "F" + chave, 1);
            bo.AtualizarPropostaNROper(numero, "OP" + chave);
            bo.AtualizarPropostaIDCCB(numero, "CCB" + chave);

            var proposta = bo.ConsultarProposta(numero);
            Assert.Equal(chave, proposta.IDExterno);
            Assert.Equal(cpf, proposta.CPFCliente);
            Assert.Equal(lote, proposta.NumeroLote);
            Assert.Equal(numero, bo.ConsultarProposta_Usuario(numero, "teste").NumeroProposta);
            Assert.Equal(numero, Assert.Single(bo.ConsultarPropostaIDFormalizacao("F" + chave)).NumeroProposta);
            Assert.Equal(numero, bo.ConsultarPropostaIDExterno(chave).NumeroProposta);
            Assert.Equal(numero, bo.ConsultarPropostaNrOper("OP" + chave).NumeroProposta);
            Assert.Equal(numero, bo.ConsultarPropostaIDCCB("CCB" + chave).NumeroProposta);
            Assert.Equal(numero, Assert.Single(bo.ConsultarPropostasNRLote(lote)).NumeroProposta);
            // An empty external id yields null, not some proposal stored without one.
            Assert.Null(bo.ConsultarPropostaIDExterno(""));

            int portabilidade = PropostaConsultasApoio.NovaProposta(lote, TipoProposta.Portabilidade);
            // The first argument is the portability proposal and the second the proposal it refers
            // to; the lookup by the second returns the first.
            bo.VincularRefinPortabilidade(portabilidade, numero);
            Assert.Equal(portabilidade, Assert.Single(bo.ConsultarPropostaPortabilidade(numero)).NumeroProposta);

            // An activity with no proposals gives null, not an empty list.
            Assert.Null(bo.ConsultarPropostasNaAtividade(atividade));
            // Moving the proposal to Integrado at this activity makes it the only one listed
            // there.
            bo.IncluirEsteiraProposta(numero, TipoSituacaoProposta.Integrado, 0, 1, atividade, TipoAcaoEsteira.Aprovar, ProcessoEsteira.NaoDefinido);
            Assert.Equal(numero, Assert.Single(bo.ConsultarPropostasNaAtividade(atividade)).NumeroProposta);

            // Lookup by employer, CPF and situation; the same pair with Cadastro returns null
            // because the proposal is now Integrado.
            var integrada = Assert.Single(bo.ConsultarPropostaEsteira(empregador, cpf, "", TipoSituacaoProposta.Integrado));
            Assert.Equal(cliente, integrada.CodigoCliente);
            Assert.Null(bo.ConsultarPropostaEsteira(empregador, cpf, "", TipoSituacaoProposta.Cadastro));
            // The lookup for formalization authentication by CPF finds the proposal too.
            Assert.Equal(numero, bo.ConsultaProposta_AutenticacaoFormalizacao(cpf, TipoAutenticacaoFormalizacao.Padrao).NumeroProposta);
        }

        [Fact]
        public void DocumentosDaPropostaEFiltroPorTipo()
        {
            var bo = new BoProposta();
            int numero = PropostaConsultasApoio.NovaProposta(Chaves.Numero());
            // The sixth argument is the internal flag; only cpf.jpg is internal.
            bo.IncluirDocumento(numero, "rg.pdf", TipoDocumento.RG, "pdf", 100, false, 1);
            bo.IncluirDocumento(numero, "cpf.jpg", TipoDocumento.CPF, "jpg", 200, true, 1);
            bo.IncluirDocumento(numero, "cnh.pdf", TipoDocumento.CNH, "pdf", 300, false, 1);

            var documentos = bo.ConsultarDocumentosProposta(numero);
            Assert.Equal(3, documentos.Count);
            // Several types in one call are matched together, and results keep insertion order, RG
            // before CNH.
            Assert.Equal(new[] { "rg.pdf", "cnh.pdf" }, bo.ConsultarDocumentosProposta(numero, TipoDocumento.RG, TipoDocumento.CNH).Select(d => d.NomeArquivo));
            PropostaDocumentos doTipo = bo.ConsultarDocumentosProposta(numero, TipoDocumento.CPF);
            Assert.True(Assert.Single(doTipo).DocumentoInterno);
            // An empty type array gives an empty list, not every document.
            Assert.Empty(bo.ConsultarDocumentosProposta(numero, new TipoDocumento[0]));
            Assert.Equal("cnh.pdf", bo.ConsultarDocumentoProposta(numero, TipoDocumento.CNH).NomeArquivo);
            // The single-document lookup by type returns null when no document of that type
            // exists.
            Assert.Null(bo.ConsultarDocumentoProposta(numero, TipoDocumento.Comprovante_Renda));

            // documentos[0] is rg.pdf, the first inserted: PDF, size 100.
            int id = documentos[0].IDArquivo;
            var documento = bo.ConsultarDocumentoProposta(id);
            Assert.Equal(TipoExtensaoArquivo.PDF, documento.ExtensaoArquivo);
            Assert.Equal(100, documento.Tamanho);
            bo.ExcluirDocumento(id, 2);
            // After removal, the lookup by id returns an object whose IDArquivo is 0 rather than
            // null, and the list drops to 2.
            Assert.Equal(0, bo.ConsultarDocumentoProposta(id).IDArquivo);
            Assert.Equal(2, bo.ConsultarDocumentosProposta(numero).Count);
        }

        [Fact]
        public void ParcelasEParcelasFGTS()
        {
            var bo = new BoProposta();
            int numero = PropostaConsultasApoio.NovaProposta(Chaves.Numero());
            var vencimento = new DateTime(2030, 1, 10);
            // Installment 1's two amounts add up to 150.333 + 49.671 = 200.004, yet ValorParcela
            // is expected to be exactly 200.00.
            bo.IncluirPropostaParcelas(numero, 1, 150.333, 49.671, 0.5, vencimento, vencimento, vencimento, vencimento);
            bo.IncluirPropostaParcelas(numero, 2, 160, 40, 0.5, vencimento, vencimento.AddMonths(1), vencimento, vencimento);

            var parcelas = bo.ConsultarParcelas(numero);
            Assert.Equal(new[] { 1, 2 }, parcelas.Select(p => p.NumeroParcela));
            Assert.Equal(200.00, parcelas[0].ValorParcela);
            // Installment 2 passed vencimento.AddMonths(1) as its sixth argument, which comes back
            // as DataVencimento.
            Assert.Equal(vencimento.AddMonths(1), parcelas[1].DataVencimento);
            parcelas[0].NumeroTitulo = "T1";
            // Title numbers are written back from the list that was read, after the first
            // installment is changed.
            bo.AtualizarPropostaParcelasNrTit(numero, parcelas);

            // ExcluirPropostaParcela removes installment 1 only; after ExcluirPropostaParcelas
            // none are left.
            bo.ExcluirPropostaParcela(numero, 1);
            Assert.Equal(2, Assert.Single(bo.ConsultarParcelas(numero)).NumeroParcela);
            bo.ExcluirPropostaParcelas(numero, 2);
            Assert.Empty(bo.ConsultarParcelas(numero));

            bo.IncluirPropostaFGTSParcelas(numero, 1, vencimento, 350.25);
            bo.IncluirPropostaFGTSParcelas(numero, 2, vencimento.AddYears(1), 300);
            var fgts = bo.ConsultarFGTSParcelas(numero);
            // FGTS installments come back in insertion order with their values.
            Assert.Equal(new[] { 350.25, 300 }, fgts.Select(p => p.ValorParcela));
        }

        [Fact]
        public void DadosDeTransferRefinEBeneficiario()
        {
            var bo = new BoProposta();
            int numero = PropostaConsultasApoio.NovaProposta(Chaves.Numero(), TipoProposta.RefinTransfer, pIDExterno: "B" + Chaves.Sufixo + Chaves.Numero());
            int historico = Chaves.Numero();
            // A history code of type P, so that the transfer's release history can show its
            // description and type.
            BancoTeste.Executar("INSERT INTO HISTORICO_FINANCEIRO (HFCODHIST, HFDESCRICAO, HFTPHIST) VALUES (@p0, @p1, 'P')", historico, "Portab " + historico);
            var vencimento = new DateTime(2030, 2, 1);
            // The history code is passed as text.
            bo.IncluirPropostaDadosTransf(numero, TipoProposta.RefinTransfer, "001", "D1", "C1", "ID1", 321.5, "LINHA", "QR", vencimento, 999, historico.ToString(), 48, "237", "1234", "99999", "9", "{}");
            // The update sets bank 341 and PMT 400 for release 1, and the bank-data update then
            // sets account 11111.
            bo.AtualizarPropostaDadosTransf(numero, 1, "341", "C2", "ID2", 400, vencimento.AddDays(5));
            bo.AtualizarPropostaTransfDadosBancarios(numero, 1, "104", "4321", "11111", "1", "teste");

            // Two refinanced contracts: K1 with one installment, and K2 with none (null).
            bo.IncluirPropostaDadosRefin(numero, "10", "123", "M1", "K1", 5000, 250, 60, 30, 2, 28, "E1", "001",
                new PropostaRefinParcelas { new PropostaRefinParcela { NumeroContrato = "K1", NumeroParcela = 1, ValorParcela = 250, SaldoParcela = 240, DataDeVencimento = vencimento, ValorConfirmado = 250 } });
            bo.IncluirPropostaDadosRefin(numero, "10", "123", "M1", "K2", 800, 100, 12, 8, 0, 8, "E2", "001", null);
            // K1's balance becomes 4800 and K2 is removed, leaving one contract whose installment
            // keeps its own SaldoParcela of 240.
            bo.AlterarPropostaDadosRefin(numero, "K1", 4800, 260);
            bo.ExcluirPropostaDadosRefin(numero, "K2");

            var proposta = bo.ConsultarProposta(numero);
            var transfer = proposta.DadosTransfer;
            Assert.Equal(1, transfer.NumeroLiberacao);
            Assert.Equal("341", transfer.CodigoBanco);
            Assert.Equal(400, transfer.ValorPMT);
            Assert.Equal("11111", transfer.TransfConta);
            Assert.Equal("Portab " + historico, transfer.DescricaoHistoricoLiberacao);
            Assert.Equal("P", transfer.TipoHistoricoLiberacao);
            var refin = Assert.Single(proposta.DadosRefin);
            Assert.Equal(4800, refin.Saldo);
            Assert.Equal(240, Assert.Single(refin.ParcelasRefin).SaldoParcela);

            // A proposal without a payee gives null.
            Assert.Null(bo.ConsultarBeneficiarioProposta(numero));
            bo.AlterarBeneficiarioProposta(numero, TipoBeneficiarioProposta.Cliente, "Fulano", "123", TipoConta.CPIndividual, "001", "10", "20", "3", "K");
            // The second call overwrites the first, so Beltrano as Terceiro is read back.
            bo.AlterarBeneficiarioProposta(numero, TipoBeneficiarioProposta.Terceiro, "Beltrano", "456", TipoConta.CPIndividual, "001", "10", "20", "3", "K");
            var beneficiario = bo.ConsultarBeneficiarioProposta(numero);
            Assert.Equal("Beltrano", beneficiario.NomeBeneficiario);
            Assert.Equal(TipoBeneficiarioProposta.Terceiro, beneficiario.TipoBeneficiario);
            Assert.Equal(TipoConta.CPIndividual, beneficiario.TipoConta);
            // The payee lookup by external id points to the same proposal.
            Assert.Equal(numero, bo.ConsultarBeneficiarioProposta(proposta.IDExterno).NumeroProposta);
            // ConsultarProposta also carries the payee.
            Assert.Equal("Beltrano", bo.ConsultarProposta(numero).Beneficiario.NomeBeneficiario);

            // A refin portability proposal must show its refinanced contracts both when looked up
            // by number and when looked up by formalization id.
            int portabilidade = PropostaConsultasApoio.NovaProposta(Chaves.Numero(), TipoProposta.RefinPortabilidade);
            bo.IncluirPropostaDadosRefin(portabilidade, "10", "123", "M1", "K3", 900, 90, 12, 6, 0, 6, "E3", "001", null);
            string formalizacao = "F" + Chaves.Sufixo + Chaves.Numero();
            bo.AtualizarPropostaKapMug(portabilidade, formalizacao, 1);
            Assert.Equal("K3", Assert.Single(bo.ConsultarProposta(portabilidade).DadosRefin).NumeroContrato);
            Assert.Equal("K3", Assert.Single(Assert.Single(bo.ConsultarPropostaIDFormalizacao(formalizacao)).DadosRefin).NumeroContrato);
        }
    }

    /// <summary>
    /// Creates the proposals, financing tables and clients that the proposal tests read.
    /// </summary>
    internal static class PropostaConsultasApoio
    {
        /// <summary>
        /// Inserts a consignment proposal in Cadastro under lot pLote with the type, table, club,
        /// external id, client and employer given. pValorFinanciado is passed in three value
        /// positions, among them the financed value that the queue sums.
        /// </summary>
        public static int NovaProposta(int pLote, TipoProposta pTipo = TipoProposta.Nova, double pValorFinanciado = 1000,
            int pTabela = 0, int pClube = 0, string pIDExterno = "", int pCliente = 0, int pEmpregador = 0)
        {
            var hoje = DateTime.Today;
            int numero = new BoProposta().IncluirPropostaConsignado(OrigemProposta.TelaConsignado, hoje, pCliente, 0, pTipo, pTabela,
                "0", "0", "0", "0", "0", pEmpregador, 0, pValorFinanciado, 0, pValorFinanciado, pValorFinanciado, 0, 0, 0, 0,
                1.5, 19.5, 1.6, 20, 1.5, 19.5, 1.8, 23.9, 24, 60, 1440, hoje.AddMonths(1), hoje.AddMonths(24),
                TipoSituacaoProposta.Cadastro, false, pIDExterno, pLote, 1, 0, "", pClube);
            // A number of 0 or less fails the test here rather than later in a lookup.
            Assert.True(numero > 0);
            return numero;
        }

        /// <summary>A financing table of a new product of this type and checklist; returns the table's ID.</summary>
        public static int NovaTabela(TipoProduto pTipoProduto, int pIDDocumentosObrigatorios) =>
            NovaTabela(new Produto { TipoProduto = pTipoProduto, IDDocumentosObrigatorios = pIDDocumentosObrigatorios }, 0);

        /// <summary>
        /// A financing table ("Tabela teste", 24 months) of the product given, included here under a new name for a
        /// promoter and employer of its own; returns the table's ID.
        /// </summary>
        public static int NovaTabela(Produto pProduto, double pCoeficiente)
        {
            // The name is built from Chaves so that the paged search by name below finds just this
            // product.
            pProduto.NomeProduto = "Produto " + Chaves.Sufixo + " " + Chaves.Numero();
            // The product gets an empty list of risk limits.
            pProduto.LimitesRiscoMaximo = new List<ProdRiscoMaximo>();
            var boProduto = new BoProduto();
            boProduto.IncluirProduto(pProduto);
            // The product's code is read back by searching the paged list for the new name.
            int produto = Assert.Single(boProduto.ConsultarProduto_ListaPaginada(0, pProduto.NomeProduto, 0, 0, 0, 10)).CodigoProduto;

            // Assert.Single on the table lookup below relies on this promoter and employer having
            // no other table.
            string promotora = Chaves.Numero().ToString();
            int empregador = Chaves.Numero();
            var boTabela = new BoTabelaFinanciamento();
            boTabela.IncluirTabelaFinanciamento(1, promotora, empregador, "teste",
                new TabelaFinanciamento { CodigoProduto = produto, CodigoTabela = "TT" + produto, NomeTabela = "Tabela teste", Prazo = 24, Coeficiente = pCoeficiente });
            return Assert.Single(boTabela.ConsultarTabelasFinanciamento(1, promotora, empregador)).ID;
        }

        /// <summary>Clients are written by DispatcherCliente, whose jobs are not under test here.</summary>
        public static int NovoCliente(string pNome, string pCPF) =>
            BancoTeste.Executar("INSERT INTO CLIENTE (CLNOMECLI, CLCPF) VALUES (@p0, @p1)", pNome, pCPF);
    }
}
