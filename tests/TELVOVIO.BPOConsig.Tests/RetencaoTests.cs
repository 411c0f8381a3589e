/*
 * Exercises BoRetencao against the test database: each test writes a full retention proposal built
 * by NovaProposta and checks what the query methods, or a direct BancoTeste.Ler, return. The
 * instance fields give each test its own CPF, contract and promoter, so lookups by those keys
 * expect one match or none. The tests cover how client data is formatted on read-back, the
 * rollback of a failed insert and the current status in the pipeline.
 */
using System;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    public class RetencaoTests
    {
        private readonly BoRetencao bo = new BoRetencao();
        /// <summary>
        /// D11 left-pads to the 11 digits of a CPF, so 12345 becomes 00000012345.
        /// </summary>
        private readonly string cpf = Chaves.Numero().ToString("D11");
        private readonly string contrato = "RET" + Chaves.Sufixo + Chaves.Numero();
        private readonly int promotora = Chaves.Numero();
        private readonly int propostaOriginal = Chaves.Numero();

        /// <summary>
        /// The contract and promoter code are repeated in the operation, and the store lookup later
        /// uses that pair; the area code, phone and blank birth date are inputs whose stored form
        /// is checked after reading.
        /// </summary>
        private PropostaRetencao NovaProposta() => new PropostaRetencao
        {
            DataDeCadastro = DateTime.Today, IdentificadorBPO = "BPO" + Chaves.Sufixo, NUCTC = "CTC" + Chaves.Sufixo,
            NumeroContrato = contrato, NumeroPropostaOriginal = propostaOriginal, CNPJCorrespondente = "12.345.678/0001-90",
            CNPJIFInteressada = "60.701.190/0001-04",
            CodigoIFInteressada = "341", NomeIFInteressada = "Banco Interessado", CodigoCorrespondente = promotora,
            CodigoLoja = 77, TaxaJurosNominal = 1.8, TaxaJurosEfetiva = 1.85, TaxaJurosCET = 2.1, QuantidadeDeParcelas = 72,
            ValorParcela = 350.5, ValorOperacao = 15000, DataLimite = DateTime.Today.AddDays(10),
            DadosOperacao = new PropostaRetencaoOperacao
            {
                NumeroContrato = contrato, SaldoOperacao = 9876.54, DataSaldo = DateTime.Today, DataBase = DateTime.Today,
                Data1VctoAberto = DateTime.Today.AddMonths(1), DataUltimoVencimento = DateTime.Today.AddYears(5),
                QuantidadeParcelas = 72, QuantidadeParcelasAVencer = 60, CodigoPromotora = promotora
            },
            DadosCliente = new ClienteRetencao
            {
                CPF = cpf, NomeCliente = "Cliente " + Chaves.Sufixo, NumeroMatricula = "M" + Chaves.Sufixo,
                Sexo = Sexo.Feminino, EstadoCivil = EstadoCivil.Casado, DDDCEL = "0", FoneCEL = "(61) 98565-6561",
                DataDeNascimento = " ",
                EnderecoResidencial = new Endereco { CEP = "70000000", Logradouro = "Rua A", Numero = "10", Cidade = "Brasília", UF = "DF" }
            }
        };

        [Fact]
        public void IncluiPropostaComOperacaoEClienteFormatadoEConsulta()
        {
            int numero = bo.IncluirPropostaRetencao(NovaProposta(), 7);

            var lida = bo.ConsultarPropostaRetencao(numero);
            Assert.Equal(contrato, lida.NumeroContrato);
            // No mapper reads the interested bank's and the promoter's CNPJ back.
            var cnpjs = BancoTeste.Ler("SELECT RTCNPJIFINT, RTCNPJPROM FROM PROPOSTA_RETENCAO WHERE RTNRPROPRT = @p0", numero).Rows[0];
            Assert.Equal(("60.701.190/0001-04", "12.345.678/0001-90"), (Convert.ToString(cnpjs[0]), Convert.ToString(cnpjs[1])));
            Assert.Equal(9876.54, lida.DadosOperacao.SaldoOperacao);
            var cliente = lida.DadosCliente;
            // The CPF is written as bare digits and read back in the mask CpfFormatado builds.
            Assert.Equal(CpfFormatado(), cliente.CPF);
            // The area code 0 given on input gives way to the 61 inside the formatted phone, and
            // the phone returns as bare digits.
            Assert.Equal("61", cliente.DDDCEL);
            Assert.Equal("985656561", cliente.FoneCEL);
            // A blank birth date reads back as the undetermined-date constant in dd/MM/yyyy.
            Assert.Equal(Util.Constantes.DataIndeterminada.ToString("dd/MM/yyyy"), cliente.DataDeNascimento);
            Assert.Equal("Brasília", cliente.EnderecoResidencial.Cidade);

            Assert.Equal(numero, Assert.Single(bo.ConsultarPropostaRetencaoCliente(cpf, "")).NumeroPropostaRetencao);
            Assert.Equal(77, bo.ConsultarLojaRetencaoOperacao(promotora, contrato));
        }

        [Fact]
        public void FalhaNaInclusaoDesfazTudo()
        {
            var proposta = NovaProposta();
            // The address is written last, after proposal, operation and client rows.
            proposta.DadosCliente.EnderecoResidencial = null;

            // Assert.Throws matches the exact type, so the failure must surface as a plain
            // Exception, not a subclass.
            Assert.Throws<Exception>(() => bo.IncluirPropostaRetencao(proposta, 7));

            // The empty and zero results show that the rows written before the address failed did
            // not persist.
            Assert.Empty(bo.ConsultarPropostaRetencaoCliente(cpf, ""));
            Assert.Equal(0, bo.ConsultarLojaRetencaoOperacao(promotora, contrato));
        }

        [Fact]
        public void EsteiraGuardaAsSituacoesEmOrdemEListaAAtual()
        {
            int numero = bo.IncluirPropostaRetencao(NovaProposta(), 7);
            bo.IncluirEsteiraPropostaRetencao(numero, TipoSituacaoPropostaRetencao.Pendente, 0, 7, 1, propostaOriginal);
            bo.IncluirEsteiraPropostaRetencao(numero, TipoSituacaoPropostaRetencao.Aprovado, 3, 7, 2, propostaOriginal);

            // The current situation is the last one appended: Aprovado, sequence 2.
            var atual = bo.ConsultarSituacaoProposta(numero);
            Assert.Equal(TipoSituacaoPropostaRetencao.Aprovado, atual.SituacaoRetencao);
            Assert.Equal(2, atual.Sequencial);
            Assert.Equal(numero, bo.ConsultarSituacaoPropostaNumeroPropostaOriginal(propostaOriginal).NumeroProposta);

            // Filtering by CPF, promoter and code APR finds this proposal, with the operation's
            // balance as its debt.
            var lista = bo.ConsultarEsteiraRetencaoProposta("", DateTime.MinValue, DateTime.MinValue, 0, cpf, "", promotora, 0, 0, "APR", 0, 0, 10);
            var item = Assert.Single(lista);
            Assert.Equal(numero, item.NumeroProposta);
            Assert.Equal(9876.54, item.SaldoDevedor);
            // Counts follow only the current situation: PEN finds nothing, though a Pendente entry
            // came first.
            Assert.Equal(1, bo.ConsultarEsteiraRetencaoQtdProposta("", DateTime.MinValue, DateTime.MinValue, 0, cpf, "", promotora, 0, 0, "APR", 0));
            Assert.Equal(0, bo.ConsultarEsteiraRetencaoQtdProposta("", DateTime.MinValue, DateTime.MinValue, 0, cpf, "", promotora, 0, 0, "PEN", 0));
        }

        /// <summary>
        /// For example, 00000012345 becomes 000.000.123-45.
        /// </summary>
        private string CpfFormatado() => $"{cpf.Substring(0, 3)}.{cpf.Substring(3, 3)}.{cpf.Substring(6, 3)}-{cpf.Substring(9, 2)}";
    }
}
