/*
 * Integration tests that write a proposal's side records through the business objects and read
 * them back from the test database. The records are retention notes and documents, retention
 * blocks, BPO and SAA endorsement history, proponents with phones, club beneficiaries,
 * capitalization titles and the AuxBR questionnaire. xUnit builds a new class instance for each
 * test, so each test draws its own proposal number and CPF from Chaves.Numero, and every lookup is
 * keyed by them. Where no business object writes a table, the rows are inserted with
 * BancoTeste.Executar. The assertions check both the values and the order in which lists come
 * back.
 */
using System;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class PropostaAnexosTests
    {
        /// <summary>
        /// Every record a test writes is keyed to this number, and the single-row assertions count
        /// on no other rows sharing it.
        /// </summary>
        private readonly int proposta = Chaves.Numero();
        /// <summary>
        /// The D11 format pads with leading zeros to eleven digits, the length of a CPF: 42 becomes
        /// "00000000042", and a longer number is kept whole.
        /// </summary>
        private readonly string cpf = Chaves.Numero().ToString("D11");

        [Fact]
        public void ObservacoesEDocumentosDaRetencao()
        {
            var bo = new BoRetencao();
            // The last argument is the internal flag: the read-back below pairs "Primeira" with
            // false and "Segunda" with true, in insertion order.
            bo.IncluirObservacaoProposta(proposta, "Primeira", 7, false);
            bo.IncluirObservacaoProposta(proposta, "Segunda", 7, true);
            var observacoes = bo.ConsultarObservacaoProposta(proposta, 7);
            Assert.Equal(new[] { "Primeira", "Segunda" }, observacoes.Select(o => o.Observacao));
            Assert.Equal(new[] { false, true }, observacoes.Select(o => o.ObservacaoInterna));

            // The extension goes in as the text "pdf" and comes back as TipoExtensaoArquivo.PDF.
            bo.IncluirDocumento(proposta, "rg.pdf", TipoDocumento.RG, "pdf", 1234, 7);
            // Assert.Single fails if any other document is filed under this proposal.
            var documento = Assert.Single(bo.ConsultarDocumentosProposta(proposta));
            Assert.Equal(TipoExtensaoArquivo.PDF, documento.ExtensaoArquivo);
            Assert.Equal(TipoDocumento.RG, documento.TipoDocumento);

            // Removal is by the file id that was read back, not by proposal; the lookup that
            // follows must be empty, so removed documents are no longer listed.
            bo.ExcluirDocumento(documento.IDArquivo, 7);
            Assert.Empty(bo.ConsultarDocumentosProposta(proposta));
        }

        [Fact]
        public void BloqueiosDeRetencaoDoCpf()
        {
            // No job of this area writes the blocks (DispatcherProposta does), so the rows are put in directly.
            foreach (var tipo in new[] { "R", "C" })
                BancoTeste.Executar("INSERT INTO PROPOSTA_BLOQUEIO (PBNRPROP, PBTPPROP, PBCPF, PBLOGIN, PBNRATIV, PBDTBLOQ) VALUES (@p0, @p1, @p2, 'login', 5, NOW())",
                    proposta, tipo, cpf);

            // Two rows share the proposal and CPF, typed "R" and "C"; the retention lookup by CPF
            // must return just one of them, as TipoBloqueioProposta.Retencao.
            var bloqueio = Assert.Single(new BoRetencao().ConsultarBloqueioPropostaCPF(cpf));
            Assert.Equal(proposta, bloqueio.NumeroProposta);
            Assert.Equal(TipoBloqueioProposta.Retencao, bloqueio.TipoBloqueioProposta);
        }

        [Fact]
        public void SituacaoBPOGuardaOHistoricoEmOrdem()
        {
            var bo = new BoBPO();
            // The loan id embeds the proposal number, so the lookup by this id later finds just
            // the two situations written here.
            string emprestimo = "EMP" + Chaves.Sufixo + proposta;
            bo.IncluirSituacaoPropostaBPO(proposta, "login", BPOSituacaoAverbacao.Nao_Averbado, 0, "Enviada", emprestimo, "");
            bo.IncluirSituacaoPropostaBPO(proposta, "login", BPOSituacaoAverbacao.Averbado, 1500.25, "Averbada", emprestimo, "ADE1");

            // History comes back oldest first.
            Assert.Equal(new[] { "Enviada", "Averbada" }, bo.ConsultarHistoricoPropostaBPO(proposta).Select(s => s.Mensagem));
            // The current situation is the latest one written: Averbado with ADE1, not the first
            // Nao_Averbado row.
            var atual = bo.ConsultarSituacaoPropostaBPO(proposta);
            Assert.Equal(BPOSituacaoAverbacao.Averbado, atual.SituacaoAverbacao);
            Assert.Equal("ADE1", atual.ADE);
            // Both rows carry the same loan id, hence a count of 2.
            Assert.Equal(2, bo.ConsultarPropostaBPO(emprestimo).Count);
        }

        [Fact]
        public void SituacaoSAAGuardaOHistoricoEmOrdem()
        {
            var bo = new BoSAA();
            // Same scheme as the BPO test, with an SAA id in place of the loan id.
            string idSaa = "SAA" + Chaves.Sufixo + proposta;
            bo.IncluirSituacaoPropostaSAA(proposta, "login", SAASituacaoAverbacao.Aguardando_Processamento, 0, "Recebida", idSaa, "");
            bo.IncluirSituacaoPropostaSAA(proposta, "login", SAASituacaoAverbacao.Averbado, 900, "Averbada", idSaa, "ADE2");

            // Insertion order again, checked by situation this time.
            Assert.Equal(new[] { SAASituacaoAverbacao.Aguardando_Processamento, SAASituacaoAverbacao.Averbado },
                bo.ConsultarHistoricoPropostaSAA(proposta).Select(s => s.SituacaoAverbacao));
            Assert.Equal("Averbada", bo.ConsultarSituacaoPropostaSAA(proposta).Mensagem);
            // The lookup by SAA id returns the later situation's ADE.
            Assert.Equal("ADE2", bo.ConsultarIDPropostaSAA(idSaa).NumeroADE);

            // The list of deduction codes has no job that writes it.
            string codigo = "D" + proposta;
            // The code is built from the proposal number, so the negative case "X" + proposta has
            // no row.
            BancoTeste.Executar("INSERT INTO SAA_BANCOS (SBCODDESC, SBNOMEBANCO) VALUES (@p0, 'Banco')", codigo);
            // ConsultarCodigoDesconto answers whether a code has a row in SAA_BANCOS: true for the
            // one just inserted, false for the X code.
            Assert.True(bo.ConsultarCodigoDesconto(codigo));
            Assert.False(bo.ConsultarCodigoDesconto("X" + proposta));
        }

        [Fact]
        public void IncluiEConsultaProponenteComTelefones()
        {
            var bo = new BoProponente();
            var telefones = new Telefones
            {
                new Telefone { TipoTelefone = TipoTelefone.Celular, DDD = "61", NumeroTelefone = "985656561", Operadora = TipoOperadora.Vivo },
                new Telefone { TipoTelefone = TipoTelefone.Residencial, DDD = "61", NumeroTelefone = "33334444" }
            };
            // IncluirProponente returns the new proponent's code, which is the key for the
            // read-back.
            int codigo = bo.IncluirProponente(proposta, "maria " + Chaves.Sufixo, cpf, new DateTime(1980, 5, 10), "123", "m@x.com", telefones, "login");

            var lido = bo.ConsultarProponente_Codigo(codigo);
            Assert.Equal(codigo, lido.CodigoProponente);
            // The name is expected back in upper case: "maria " plus the suffix becomes "MARIA "
            // plus the suffix in capitals.
            Assert.Equal(("MARIA " + Chaves.Sufixo).ToUpper(), lido.DadosCliente.NomeCliente);
            // Phones come back in the order given, and the operator set on the cell phone survives
            // the round trip.
            Assert.Equal(new[] { "985656561", "33334444" }, lido.DadosCliente.Telefones.Select(t => t.NumeroTelefone));
            Assert.Equal(TipoOperadora.Vivo, lido.DadosCliente.Telefones[0].Operadora);
        }

        [Fact]
        public void IncluiAlteraEConsultaBeneficiarioDoClube()
        {
            var bo = new BoBeneficiariosClube();
            // Codigo is left unset here; the row's code is taken from the list read below.
            bo.IncluirBeneficiarioClube(new BeneficiarioClube
            {
                CodigoClubeBeneficios = 1, NumeroProposta = proposta, Nome = "Filho", Cpf = cpf,
                DataNascimento = new DateTime(2010, 1, 2), CodigoUsuario = 7, DataCadastro = DateTime.Now, DDD = "61", Telefone = "999"
            });
            var incluido = Assert.Single(bo.ConsultarListaBeneficiariosClube(proposta));

            // The object that was read is changed and sent back whole to AlterarBeneficiarioClube,
            // keyed by its Codigo.
            incluido.Nome = "Filha";
            bo.AlterarBeneficiarioClube(incluido);
            Assert.Equal("Filha", bo.ConsultarBeneficiarioClube(incluido.Codigo).Nome);
            // The lookup by CPF must find the same single beneficiary.
            Assert.Equal(incluido.Codigo, Assert.Single(bo.ConsultarListaBeneficiariosClubePorCpf(cpf)).Codigo);
        }

        [Fact]
        public void IncluiEListaTitulosDeCapitalizacao()
        {
            var bo = new BoTituloCapitalizacao();
            // Both titles share series and key but differ in number and external id; the list
            // keeps insertion order.
            bo.IncluirTituloCapitalizacao(proposta, DateTime.Today, "T1", "S1", "CH" + proposta, "123", "1", "EXT1");
            bo.IncluirTituloCapitalizacao(proposta, DateTime.Today, "T2", "S1", "CH" + proposta, "456", "1", "EXT2");

            Assert.Equal(new[] { "T1", "T2" }, bo.ConsultarListaTituloCapitalizacao(proposta).Select(t => t.NumeroTitulo));
        }

        [Fact]
        public void IncluiAlteraEConsultaQuestionarioAuxBR()
        {
            var bo = new BoQuestionarioAuxBR();
            bo.IncluirQuestionario(new QuestionarioAuxBR { NumeroProposta = proposta, Resposta1 = true, Resposta7 = true }, "login");
            var lido = bo.ConsultarQuestionario(proposta);
            Assert.True(lido.Resposta1 && lido.Resposta7 && !lido.Resposta2);

            // The change sets only Resposta2, and the read-back shows Resposta1 and Resposta7
            // cleared, so AlterarQuestionario replaces every answer rather than merging.
            bo.AlterarQuestionario(new QuestionarioAuxBR { NumeroProposta = proposta, Resposta2 = true }, "login");
            lido = bo.ConsultarQuestionario(proposta);
            Assert.True(lido.Resposta2 && !lido.Resposta1 && !lido.Resposta7);
        }
    }
}
