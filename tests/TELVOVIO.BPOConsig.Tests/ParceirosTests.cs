/*
 * Checks partner-integration business objects against the database. These cover the Banco Maxima
 * token, proposals, document checklist, refinancing rates and bank register, API tokens per
 * system, Caixa requests with their processing and protocol cache, cession distributions and the
 * Vellevik cession. Where a business object only reads, the test seeds rows itself through
 * BancoTeste with @p0-style parameters and then reads them back through the business object. Keys
 * built from Chaves keep each test's rows apart, so lookups can expect a single match or none.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DAL;
using TELVOVIO.BPOConsig.DML;
using Xunit;

namespace TELVOVIO.BPOConsig.Tests
{
    public class ParceirosTests
    {
        [Fact]
        public void BancoMaximaTokenPropostaGEDERefin()
        {
            var bo = new BoBancoMaxima();
            string token = "TK" + Chaves.Sufixo + Chaves.Numero();
            bo.IncluirToken(token, new DateTime(2031, 1, 2));
            // ConsultarToken takes no key and is expected to return the token just included.
            Assert.Equal((token, new DateTime(2031, 1, 2)), (bo.ConsultarToken().IDToken, bo.ConsultarToken().DataDeValidade));

            // The proposal is created as a Refinanciamento. That type comes back from
            // ConsultarPropostaBancoMaxima even though IncluirPropostaBancoMaxima never received
            // it.
            int proposta = BancoTeste.IncluirProposta("0", 0, (int)TiposConsig.TipoProposta.Refinanciamento, DateTime.Now);
            bo.IncluirPropostaBancoMaxima(proposta, "PM" + proposta, "CT" + proposta, "teste", TiposConsig.TipoSituacaoProposta.Andamento);
            var maxima = bo.ConsultarPropostaBancoMaxima(proposta);
            Assert.Equal(("PM" + proposta, "CT" + proposta, "teste", TiposConsig.TipoSituacaoProposta.Andamento, TiposConsig.TipoProposta.Refinanciamento),
                (maxima.NumeroPropostaMaxima, maxima.NumeroContratoMaxima, maxima.LoginCadastro, maxima.SituacaoProposta, maxima.TipoProposta));

            int tipo = Chaves.Numero();
            // The proposal type is an arbitrary number cast to the enum, so no existing checklist
            // shares it. It gets two rows, with document types 4 and 8 at bank sequences 1 and 2.
            BancoTeste.Executar("INSERT INTO MAXIMA_GED (MGTPPROP, MGTIPODOC, MGSEQBANCO) VALUES (@p0, 4, 1), (@p0, 8, 2)", tipo);
            var ged = bo.ConsultarCheckListGEDMaxima((TiposConsig.TipoProposta)tipo);
            // Document types come back in sequence order, each converted by
            // ConverterTipoDocumento. A type with no rows yields null, not an empty list.
            Assert.Equal(new[] { TiposConsig.ConverterTipoDocumento(4), TiposConsig.ConverterTipoDocumento(8) }, ged.Select(g => g.TipoDocumento));
            Assert.Null(bo.ConsultarCheckListGEDMaxima((TiposConsig.TipoProposta)Chaves.Numero()));

            string cpf = Chaves.Numero().ToString("D11");
            BancoTeste.Executar("INSERT INTO MAXIMA_CPF_REFIN (MRCPF, MRTAXA) VALUES (@p0, 1.85)", cpf);
            // The rate is compared to six decimal places.
            Assert.Equal(1.85, bo.ConsultarCPFRefin(cpf).TaxaRefin, 6);
        }

        [Fact]
        public void BancoMaximaCadastroDeBancos()
        {
            var bo = new BoBancoMaxima();
            int numero = Chaves.Numero();
            // The CNPJ is the number left-padded with 9 to 14 characters; for example, 4521 gives
            // 99999999994521.
            string nr = numero.ToString(), nome = "Banco " + Chaves.Sufixo + nr, cnpj = nr.PadLeft(14, '9');
            // The last five arguments are S/N flags. The fourteenth, S here and N in the update,
            // reads back as BancoDigital true and then false, while PermitePagamentoOperacao keeps
            // its letter.
            bo.IncluirBanco(nr, nome, cnpj, TiposConsig.TipoConta.CPIndividual, "341", "1234", "5", "98765", "0", "013", "S", "S", "N", "S", "N");
            var banco = bo.ConsultaDadosBanco(nr);
            Assert.Equal((nome, TiposConsig.TipoConta.CPIndividual, "98765", true, "N"),
                (banco.NomeBanco, banco.TipoConta, banco.Conta, banco.BancoDigital, banco.PermitePagamentoOperacao));

            bo.AlterarBanco(nr, nome, cnpj, TiposConsig.TipoConta.ContaSalario, "341", "1234", "5", "11111", "1", "013", "S", "S", "S", "N", "S");
            bo.AlterarIDExternoBanco(nr, "EXT" + nr);
            banco = bo.ConsultaDadosBancoCnpj(cnpj);
            Assert.Equal((nr, TiposConsig.TipoConta.ContaSalario, "11111", false, "S", "EXT" + nr),
                (banco.CodigoBanco, banco.TipoConta, banco.Conta, banco.BancoDigital, banco.PermitePagamentoOperacao, banco.IDExterno));

            // Either filter alone finds the bank: the number with an empty name, or the name with
            // number 0.
            Assert.Equal(1, bo.ConsultarBancos_QtdListaPaginada(numero, ""));
            Assert.Equal(1, bo.ConsultarBancos_QtdListaPaginada(0, nome));
            Assert.Equal(nr, Assert.Single(bo.ConsultarBancos_ListaPaginada(0, nome, 0, 10)).CodigoBanco);
            // Page 1 with size 10 is past the single match and gives an empty list.
            Assert.Empty(bo.ConsultarBancos_ListaPaginada(0, nome, 1, 10));
            // The CSV export exposes the bank number as NUMERO_BANCO.
            Assert.Contains(bo.GetDataSetToCSV("teste").Tables[0].Rows.Cast<DataRow>(), r => Convert.ToString(r["NUMERO_BANCO"]) == nr);
        }

        [Fact]
        public void ApiTokenGravaEConsultaPorSistema()
        {
            string sistema = "SIS" + Chaves.Sufixo + Chaves.Numero();
            new BoApiToken().IncluirToken(sistema, "Bearer", 3600, "acesso1", "renova1", "teste");
            // Two tokens are saved for the same system, one through each constructor. The second
            // one, with 7200 and acesso2, is what either construction reads back.
            new BoApiToken(new DispatcherApiToken()).IncluirToken(sistema, "Bearer", 7200, "acesso2", "renova2", "teste");

            var token = new BoApiToken(new DispatcherApiToken()).ConsultarToken(sistema);
            Assert.Equal((sistema, "Bearer", 7200, "acesso2", "renova2"),
                (token.Sistema, token.token_type, token.expires_in, token.access_token, token.refresh_token));
            Assert.Equal("acesso2", new BoApiToken().ConsultarToken(sistema).access_token);
            Assert.Null(new BoApiToken().ConsultarToken(sistema + "X"));
        }

        [Fact]
        public void CaixaRequisicaoProcessamentoECacheDeProtocolo()
        {
            var bo = new BoCaixa();
            // The protocol is a long because 9,000,000,000 plus a number is beyond the int maximum
            // of 2,147,483,647.
            long protocolo = 9_000_000_000L + Chaves.Numero();
            string cpf = Chaves.Numero().ToString("D11");
            Assert.Equal(protocolo, bo.IncluirRequisicao(new CaixaRequisicao
            {
                IdProtocolo = protocolo, CpfCliente = cpf, CodigoPromotora = 3, CodigoEmpregador = 4, IdProposta = null,
                Ade = "ADE1", TipoRequisicao = TipoRequisicao.ReservaMargem, StatusRequisicao = "OK", JsonRetorno = "{}"
            }));
            var requisicao = Assert.Single(bo.ConsultarRequisicao(protocolo));
            // IdProposta was sent as null and reads back as 0.
            Assert.Equal((cpf, 4, 0, TipoRequisicao.ReservaMargem, "ADE1"),
                (requisicao.CpfCliente, requisicao.CodigoEmpregador, requisicao.IdProposta.Value, requisicao.TipoRequisicao, requisicao.Ade));
            // With a null protocol, the lookup goes by CPF and request type. The other request
            // type finds nothing and returns null.
            Assert.Single(bo.ConsultarRequisicao(null, cpf, TipoRequisicao.ReservaMargem));
            Assert.Null(bo.ConsultarRequisicao(null, cpf, TipoRequisicao.ConsultaMargem));

            bo.IncluirProcessamento(new CaixaProcessamento { IdProtocolo = protocolo, StatusInicial = "INI", StatusAtual = "INI", StatusProcessamento = StatusProcessamento.EmProcessamento });
            // The update sends StatusInicial X, yet INI is read back, so only the other fields
            // change.
            bo.AlterarProcessamento(new CaixaProcessamento { IdProtocolo = protocolo, StatusInicial = "X", StatusAtual = "FIM", StatusProcessamento = StatusProcessamento.Concluido, JsonRetorno = "{\"ok\":1}" });
            var processamento = Assert.Single(bo.ConsultarProcessamento(protocolo));
            Assert.Equal(("INI", "FIM", StatusProcessamento.Concluido, "{\"ok\":1}"),
                (processamento.StatusInicial, processamento.StatusAtual, processamento.StatusProcessamento, processamento.JsonRetorno));

            string contexto = "CTX" + Chaves.Sufixo + protocolo;
            bo.IncluirProtocoloCache(new CaixaProtocolo { IdProtocolo = protocolo, CpfCliente = cpf, CacheContexto = contexto });
            Assert.Equal(protocolo, Assert.Single(bo.ConsultarProtocoloCache(contexto)).IdProtocolo);
            // Deleting by context empties the cache, and the lookup then returns null.
            bo.ExcluirProtocoloCache(contexto);
            Assert.Null(bo.ConsultarProtocoloCache(contexto));
        }

        private static DistribuicaoCessaoDetalhes Regra(int pDias, string pCessao, int pRebate) =>
            new DistribuicaoCessaoDetalhes { DiasRecorrencia = pDias, NumeroCessao = pCessao, IDRebate = pRebate };

        [Fact]
        public void DistribuicaoCessaoIncluiAtualizaEEscolhePorDiasDeRecorrencia()
        {
            var bo = new BoDistribuicaoCessao();
            string nome = "Distrib " + Chaves.Sufixo + Chaves.Numero();

            // Id 0 creates a distribution and returns its new id. Passing that id updates the
            // distribution and returns the same id.
            int id = bo.AtualizarDistribuicaoCessao(0, nome, "teste", new List<DistribuicaoCessaoDetalhes> { Regra(60, "C60", 6), Regra(180, "C180", 18) });
            Assert.True(id > 0);
            var distribuicao = bo.ConsultarDistribuicaoCessao(id);
            Assert.Equal((nome, TiposConsig.DistribuicaoCessaoStatus.Ativo), (distribuicao.NomeDistribuicaoCessao, distribuicao.Status));
            Assert.Equal(new[] { "C60", "C180" }, distribuicao.DistribCessaoDetalhes.Select(d => d.NumeroCessao));

            // An update renames and replaces the rules.
            Assert.Equal(id, bo.AtualizarDistribuicaoCessao(id, nome + " B", "teste",
                new List<DistribuicaoCessaoDetalhes> { Regra(365, "C365", 365), Regra(30, "C30", 30), Regra(90, "C90", 90) }));
            distribuicao = bo.ConsultarDistribuicaoCessao(id);
            Assert.Equal(nome + " B", distribuicao.NomeDistribuicaoCessao);
            // Rules given as 365, 30 and 90 come back sorted by days: C30, C90, C365.
            Assert.Equal(new[] { "C30", "C90", "C365" }, distribuicao.DistribCessaoDetalhes.Select(d => d.NumeroCessao));

            // Status Nenhum leaves the status out of the filter. After deactivation, an Ativo
            // filter finds nothing, while the id with an empty name still finds it.
            Assert.Equal(id, Assert.Single(bo.ConsultarDistribuicaoCessao_Lista(0, nome, TiposConsig.DistribuicaoCessaoStatus.Nenhum)).IDDistribuicaoCessao);
            bo.AtualizarStatusDistribuicaoCessao(id, TiposConsig.DistribuicaoCessaoStatus.Desativado);
            Assert.Empty(bo.ConsultarDistribuicaoCessao_Lista(0, nome, TiposConsig.DistribuicaoCessaoStatus.Ativo));
            Assert.Single(bo.ConsultarDistribuicaoCessao_Lista(id, "", TiposConsig.DistribuicaoCessaoStatus.Desativado));

            // The band: no history -> the widest rule; last proposal 45 days ago -> 90; 10 days ago -> 30.
            string cpf = Chaves.Numero().ToString("D11"), cessao = null;
            int empregador = Chaves.Numero(), rebate = -1;
            // The distribution is Desativado by now and still answers. cessao and rebate are
            // overwritten through ref on each call.
            bo.RetornarRebateECessaoPorDiasRecorrencia(cpf, empregador, id, ref cessao, ref rebate);
            Assert.Equal(("C365", 365), (cessao, rebate));
            BancoTeste.IncluirProposta(cpf, empregador, 1, DateTime.Today.AddDays(-45));
            // The proposal from 2 days ago is for another employer and is ignored, so the 45-day
            // one picks the band: 90 is the smallest rule of at least 45 days.
            BancoTeste.IncluirProposta(cpf, empregador + 1, 1, DateTime.Today.AddDays(-2));
            bo.RetornarRebateECessaoPorDiasRecorrencia(cpf, empregador, id, ref cessao, ref rebate);
            Assert.Equal(("C90", 90), (cessao, rebate));
            BancoTeste.IncluirProposta(cpf, empregador, 1, DateTime.Today.AddDays(-10));
            bo.RetornarRebateECessaoPorDiasRecorrencia(cpf, empregador, id, ref cessao, ref rebate);
            Assert.Equal(("C30", 30), (cessao, rebate));
        }

        [Fact]
        public void CessaoVellevikIncluiParcela()
        {
            int proposta = Chaves.Numero();
            // Amounts go in as doubles and are stored as decimals, so 150.25 and 300.5 read back
            // as 150.25m and 300.50m.
            new BoCessaoVellevik().IncluirOperacaoCessaoVellevik("R1", "CLI1", proposta, "CT" + proposta, "CES1", "12345678901", 2,
                new DateTime(2030, 5, 10), 150.25, 300.5);

            var linha = Assert.Single(BancoTeste.Ler("SELECT * FROM CESSAO_VELLEVIK WHERE CVNRPROP = @p0", proposta).Rows.Cast<DataRow>());
            Assert.Equal(("CT" + proposta, "CES1", 2, new DateTime(2030, 5, 10), 150.25m, 300.50m),
                ((string)linha["CVNRCONTRATO"], (string)linha["CVNRCESS"], Convert.ToInt32(linha["CVNRPARC"]), (DateTime)linha["CVDTPARC"],
                 (decimal)linha["CVVLRPARC"], (decimal)linha["CVSOMAVLRPARC"]));
        }
    }
}
