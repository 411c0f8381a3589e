/*
 * Database tests for required-document checklists: creating and renaming a checklist (each change
 * returns a sequence number), replacing its detail rows, and checking whether a proposal holds the
 * documents its current pipeline situation requires. Item builds one detail row. The second test
 * builds a table and proposals through PropostaConsultasApoio, then moves a proposal through the
 * pipeline to show that the check follows its current situation.
 */
using System;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class DocumentosObrigatoriosTests
    {
        private static DocumentoDetalhe Item(int pID, TipoDocumento pTipo, bool pObrigatorio, string pSituacao) =>
            new DocumentoDetalhe { ID = pID, TipoDocumento = pTipo, Obrigatorio = pObrigatorio, SituacaoEsteira = pSituacao };

        [Fact]
        public void IncluiConsultaEAlteraChecklistComHistoricoNaMesmaTransacao()
        {
            var bo = new BoDocumentosObrigatorios();
            // The run suffix plus a new number keeps the name unique, so a list search by that
            // name can expect one row.
            string nome = "Checklist " + Chaves.Sufixo + " " + Chaves.Numero();
            int id = bo.IncluirDocumentosObrigatorios(nome, 7);

            var checklist = bo.ConsultarDocumentoObrigatorio(id);
            Assert.Equal(nome, checklist.Nome);
            Assert.Equal(7, checklist.CodigoUsuarioCadastro);
            Assert.Equal(id, Assert.Single(bo.ConsultarListaDocumentosObrigatorios(nome)).ID);

            // The first change returns sequence 1.
            Assert.Equal(1, bo.AlterarDocumentosObrigatorios(id, nome + " A", 8));
            Assert.Equal(nome + " A", bo.ConsultarDocumentoObrigatorio(id).Nome);
            // A null name throws and leaves the name unchanged. It also uses up no sequence
            // number, since the next successful change returns 2.
            Assert.ThrowsAny<Exception>(() => bo.AlterarDocumentosObrigatorios(id, null, 8));
            Assert.Equal(nome + " A", bo.ConsultarDocumentoObrigatorio(id).Nome);
            int nrSeq = bo.AlterarDocumentosObrigatorios(id, nome + " B", 8);
            Assert.Equal(2, nrSeq);

            // Each call replaces the checklist's details, so after the second call only CNH
            // remains.
            bo.AtualizarDocumentosObrigatoriosDetalhes(new DocumentoDetalhes { Item(id, TipoDocumento.RG, true, "CAD"), Item(id, TipoDocumento.CPF, false, "APR") }, nrSeq);
            bo.AtualizarDocumentosObrigatoriosDetalhes(new DocumentoDetalhes { Item(id, TipoDocumento.CNH, true, "APR") }, nrSeq);
            var detalhe = Assert.Single(bo.ConsultarDocumentoDetalhes(id));
            Assert.Equal(TipoDocumento.CNH, detalhe.TipoDocumento);
            Assert.True(detalhe.Obrigatorio);
            Assert.Equal("APR", detalhe.SituacaoEsteira);
        }

        [Fact]
        public void ValidaChecklistDaSituacaoAtualDaProposta()
        {
            var bo = new BoDocumentosObrigatorios();
            var boProposta = new BoProposta();
            int id = bo.IncluirDocumentosObrigatorios("Checklist " + Chaves.Sufixo + " " + Chaves.Numero(), 1);
            bo.AtualizarDocumentosObrigatoriosDetalhes(new DocumentoDetalhes
            {
                Item(id, TipoDocumento.RG, true, "CAD"),
                Item(id, TipoDocumento.CPF, false, "CAD"),
                Item(id, TipoDocumento.CNH, true, "APR")
            }, 0);
            int tabela = PropostaConsultasApoio.NovaTabela(TipoProduto.EmprestimoConsignado, id);
            int lote = Chaves.Numero();

            // A proposal created without this checklist's table passes the check.
            Assert.True(bo.ValidarCheckListDocumentosObrigatorios(PropostaConsultasApoio.NovaProposta(lote)));

            int proposta = PropostaConsultasApoio.NovaProposta(lote, pTabela: tabela);
            // In situation CAD, only RG is required because CPF is optional. The check fails until
            // an RG document is attached, then passes.
            Assert.False(bo.ValidarCheckListDocumentosObrigatorios(proposta));
            boProposta.IncluirDocumento(proposta, "rg.pdf", TipoDocumento.RG, "pdf", 10, false, 1);
            Assert.True(bo.ValidarCheckListDocumentosObrigatorios(proposta));
            // Approving the proposal moves it to the APR row, whose required CNH is missing, so
            // the check fails again.
            boProposta.IncluirEsteiraProposta(proposta, TipoSituacaoProposta.Aprovado, 0, 1, 2, TipoAcaoEsteira.Aprovar, ProcessoEsteira.NaoDefinido);
            Assert.False(bo.ValidarCheckListDocumentosObrigatorios(proposta));

            int semSituacao = PropostaConsultasApoio.NovaProposta(lote, pTabela: tabela);
            // With its pipeline rows deleted the proposal has no situation, and the check passes.
            BancoTeste.Executar("DELETE FROM PROPOSTA_ESTEIRA WHERE PENRPROP = @p0", semSituacao);
            Assert.True(bo.ValidarCheckListDocumentosObrigatorios(semSituacao));
        }
    }
}
