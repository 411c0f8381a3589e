/*
 * Tests the five levels of the commercial network through their business objects: each test
 * includes a chain of rows, reads them back several ways, changes them, deactivates them and pages
 * through lists. The internal helpers build each level on top of the previous one using the same
 * address, phones and login, and other classes reuse them too. Text is passed in lower case and
 * compared in upper case, and addresses and phones are flattened into "|"-joined strings for a
 * single comparison. A separate non-parallel collection checks the matriz CSV under two client
 * settings, then restores the default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TELVOVIO.BPOConsig.BLL;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Clientes;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    /// <summary>
    /// The commercial network: matriz > promotora > gerente > operador > loja, each with its address and phones.
    /// </summary>
    public class RedeComercialTests
    {
        /// <summary>
        /// Login passed to every include and change, and used as the user filter in the lists and
        /// CSV exports.
        /// </summary>
        internal const string Login = "teste.rede";
        // Address and phones every include below is given, and how they read back (text upper-cased).
        internal const string EnderecoIncluido = "01310100|AVENIDA PAULISTA|1000|SALA 1|BELA VISTA|SAO PAULO|SP";
        internal const string FonesIncluidos = "11|33334444|11|988887777";

        /// <summary>
        /// Prefix plus a number, embedded in names so that list filters find only this test's rows.
        /// </summary>
        internal static string Chave(string prefixo) => prefixo + Chaves.Numero();

        /// <summary>
        /// An 11-character document made of "9" and a ten-digit zero-padded number; 42 gives
        /// "90000000042".
        /// </summary>
        internal static string Documento() => "9" + Chaves.Numero().ToString("D10");

        /// <summary>
        /// Fields in a fixed order; an empty complement leaves "||", as in the changed addresses
        /// below.
        /// </summary>
        internal static string Endereco(Endereco e) => string.Join("|", e.CEP, e.Logradouro, e.Numero, e.Complemento, e.Bairro, e.Cidade, e.UF);

        internal static string Fones(Telefone com, Telefone cel) => string.Join("|", com.DDD, com.NumeroTelefone, cel.DDD, cel.NumeroTelefone);

        /// <summary>
        /// When no CNPJ is given, a new document is generated. The lower-case text and the J17
        /// values are what the matriz assertions read back.
        /// </summary>
        internal static int NovaMatriz(string nome, string cnpj = null) =>
            new BoMatriz().IncluirMatriz(nome, cnpj ?? Documento(), "01310100", "avenida paulista", "1000", "sala 1", "bela vista",
                "sao paulo", "SP", "11", "33334444", "11", "988887777", "matriz@teste.com", true, "001", "1234", "56789", "0",
                "j17user", "j17senha", "j17comp", Login);

        /// <summary>
        /// The e-mail list holds an empty entry between two addresses. When codigoExterno is null,
        /// the retention code is just "RET", because C# concatenates null as an empty string.
        /// </summary>
        internal static int NovaPromotora(int matriz, string nome, string cnpj = null, string codigoExterno = null) =>
            new BoPromotora().IncluirPromotora(matriz.ToString(), nome, cnpj ?? Documento(), "01310100", "avenida paulista", "1000",
                "sala 1", "bela vista", "sao paulo", "SP", "11", "33334444", "11", "988887777",
                new List<string> { "a@teste.com", "", "b@teste.com" }, 1500.5, codigoExterno, "RET" + codigoExterno, true, false,
                "001", "1111", "22222", "3", Login, "gerente resp", "https://hook", "key1", "https://hook2", "key2");

        /// <summary>
        /// atuaNaProposta defaults to true; the second gerente in the lists is created with false.
        /// </summary>
        internal static int NovoGerente(int promotora, string nome, string cpf = null, bool atuaNaProposta = true) =>
            new BoGerente().IncluirGerente(promotora.ToString(), nome, cpf ?? Documento(), atuaNaProposta, "CERT1", "01310100", "avenida paulista",
                "1000", "sala 1", "bela vista", "sao paulo", "SP", "11", "33334444", "11", "988887777", "gerente@teste.com", Login);

        internal static int NovoOperador(int gerente, string nome, string cpf = null, bool atuaNaProposta = true) =>
            new BoOperador().IncluirOperador(gerente.ToString(), nome, cpf ?? Documento(), "CERT2", "01310100", "avenida paulista",
                "1000", "sala 1", "bela vista", "sao paulo", "SP", "11", "33334444", "11", "988887777",
                new List<string> { "op@teste.com" }, atuaNaProposta, "341", Login);

        /// <summary>
        /// The last arguments set retention type, a zero and CRECI 77, which the loja test reads
        /// back.
        /// </summary>
        internal static int NovaLoja(int operador, string nome, TipoRetencaoLoja retencao, string cnpj = null) =>
            new BoLoja().IncluirLoja(operador.ToString(), nome, TipoPessoa.Juridica, cnpj ?? Documento(), "ME", "ATIVA", "obs",
                "01310100", "avenida paulista", "1000", "sala 1", "bela vista", "sao paulo", "SP", "11", "33334444", "11",
                "988887777", "loja@teste.com", "beneficiario", "12345678000199", "001", "1234", "5", "678901", "2",
                true, false, retencao, 0, 77, Login);

        /// <summary>Codes of a one-row page list, in page order, read page by page of one row.</summary>
        private static List<int> PaginasDeUm<T>(int total, Func<int, List<T>> pagina, Func<T, string> codigo) =>
            Enumerable.Range(0, total).Select(i => int.Parse(codigo(Assert.Single(pagina(i))))).ToList();

        [Fact]
        public void MatrizIncluiConsultaAlteraMudaStatusELista()
        {
            var bo = new BoMatriz();
            string chave = Chave("w3m");
            string cnpj = Documento();
            int codigo = NovaMatriz("matriz " + chave, cnpj);

            var m = bo.ConsultarMatriz_Codigo(codigo);
            // The name given in lower case is stored upper-cased.
            Assert.Equal("MATRIZ " + chave.ToUpper(), m.NomeMatriz);
            Assert.Equal(EnderecoIncluido, Endereco(m.EnderecoComercial));
            Assert.Equal(FonesIncluidos, Fones(m.TelefoneComercial, m.TelefoneCelular));
            Assert.True(m.Ativo);
            Assert.True(m.SeparaProdutosPorLoja);
            Assert.Equal(("j17user", "j17comp", "56789"), (m.J17Usuario, m.J17IDCompany, m.NumeroConta));
            Assert.Equal(m.NomeMatriz, bo.ConsultarDescricaoMatriz(codigo));
            // The CNPJ lookup returns a list, here with one element.
            Assert.Equal(m.Codigo, Assert.Single(bo.ConsultarMatriz_CNPJ(cnpj)).Codigo);

            // AlterarMatriz takes no CNPJ, so the CNPJ included first must survive the change
            // (checked below).
            bo.AlterarMatriz(m.Codigo, "Matriz " + chave + " alterada", "20040020", "Rua Nova", "20", "", "Centro", "Rio de Janeiro",
                "RJ", "21", "22223333", "21", "977776666", "novo@teste.com", false, "237", "4321", "98765", "1", "u2", "s2", "c2", Login);
            m = bo.ConsultarMatriz_Codigo(codigo);
            Assert.Equal("MATRIZ " + chave.ToUpper() + " ALTERADA", m.NomeMatriz);
            Assert.Equal("20040020|RUA NOVA|20||CENTRO|RIO DE JANEIRO|RJ", Endereco(m.EnderecoComercial));
            Assert.Equal("21|22223333|21|977776666", Fones(m.TelefoneComercial, m.TelefoneCelular));
            Assert.Equal((cnpj, false, "c2"), (m.CNPJ, m.SeparaProdutosPorLoja, m.J17IDCompany));

            bo.AlterarStatus(codigo, TipoSituacao.Inativo);
            Assert.False(bo.ConsultarMatriz_Codigo(codigo).Ativo);
            // ConsultarMatriz_Usuario can return null when nothing matches, so an empty Matrizes
            // stands in for DoesNotContain.
            Assert.DoesNotContain(bo.ConsultarMatriz_Usuario(Login, TipoSituacao.Ativo) ?? new Matrizes(), x => x.Codigo == m.Codigo);
            Assert.Contains(bo.ConsultarMatriz_Usuario(Login, TipoSituacao.Inativo), x => x.Codigo == m.Codigo);

            int outra = NovaMatriz("matriz " + chave + " b");
            // The key appears in both matriz names, so both count.
            Assert.Equal(2, bo.ConsultarMatriz_QtdListaPaginada(Login, 0, chave, ""));
            // Reading one row at a time returns both in the order they were included.
            Assert.Equal(new[] { codigo, outra },
                PaginasDeUm(2, i => bo.ConsultarMatriz_ListaPaginada(Login, 0, chave, "", i, 1), x => x.Codigo));
            // "janeiro" matches only the changed matriz, whose city became Rio de Janeiro.
            Assert.Equal(1, bo.ConsultarMatriz_QtdListaPaginada(Login, 0, chave, "janeiro"));
            Assert.Equal(m.Codigo, Assert.Single(bo.ConsultarMatriz_ListaPaginada(Login, 0, chave, "janeiro", 0, 10)).Codigo);
        }

        [Fact]
        public void PromotoraIncluiConsultaAlteraMudaStatusELista()
        {
            var bo = new BoPromotora();
            string chave = Chave("w3p");
            string cnpj = Documento();
            int matriz = NovaMatriz("matriz " + chave);
            int codigo = NovaPromotora(matriz, "promotora " + chave, cnpj, "EXT" + chave);

            var p = bo.ConsultarPromotora_Codigo(codigo);
            Assert.Equal("PROMOTORA " + chave.ToUpper(), p.NomePromotora);
            // Codes on the related objects are strings, so they are parsed before being compared.
            Assert.Equal(matriz, int.Parse(p.MatrizPromotora.Codigo));
            Assert.Equal(EnderecoIncluido, Endereco(p.EnderecoComercial));
            Assert.Equal(FonesIncluidos, Fones(p.TelefoneComercial, p.TelefoneCelular));
            // The three addresses given read back with the empty one moved to the end.
            Assert.Equal(new[] { "a@teste.com", "b@teste.com", "" }, p.Email);
            Assert.Equal((1500.5, true, false, true), (p.ValorMeta, p.PromotoraRetencao, p.PromotoraSubstabelecido, p.Ativo));
            Assert.Equal(("gerente resp", "https://hook2", "key2"), (p.GerenteResponsavel, p.UrlWebHook2, p.ApiKeyWebHook2));
            Assert.Equal(p.NomePromotora, bo.ConsultarDescricaoPromotora(codigo));
            Assert.Equal(p.Codigo, bo.ConsultarPromotora_CodigoExterno("EXT" + chave).Codigo);
            // The retention external code is "RET" plus the external code given at include.
            Assert.Equal(p.Codigo, bo.ConsultarPromotora_CodigoExternoRetencao("RETEXT" + chave).Codigo);
            Assert.Equal(p.Codigo, Assert.Single(bo.ConsultarPromotora_CNPJ(cnpj)).Codigo);
            Assert.Equal(p.Codigo, Assert.Single(bo.ConsultarPromotora_Usuario(matriz, Login, TipoSituacao.Ativo)).Codigo);
            Assert.Equal(p.Codigo, Assert.Single(bo.ConsultarPromotora_ComboBox(matriz, TipoSituacao.Todos)).Codigo);
            Assert.Equal(matriz, int.Parse(new BoMatriz().ConsultarMatriz_Promotora(codigo).Codigo));
            Assert.Contains(bo.ConsultarListaPromotoras(), x => x.CodigoPromotora == codigo && x.CNPJ == cnpj);

            bo.AlterarPromotora(p.Codigo, p.MatrizPromotora.Codigo, "promotora " + chave + " alterada", "20040020", "rua nova", "20", "",
                "centro", "rio de janeiro", "RJ", "21", "22223333", "21", "977776666", new List<string> { "c@teste.com" }, 99,
                "EXT" + chave, "RETEXT" + chave, false, 7, true, "237", "4321", "98765", "1", Login, "outro", "u1", "k1", "u2", "k2");
            p = bo.ConsultarPromotora_Codigo(codigo);
            Assert.Equal("PROMOTORA " + chave.ToUpper() + " ALTERADA", p.NomePromotora);
            Assert.Equal("20040020|RUA NOVA|20||CENTRO|RIO DE JANEIRO|RJ", Endereco(p.EnderecoComercial));
            Assert.Equal("21|22223333|21|977776666", Fones(p.TelefoneComercial, p.TelefoneCelular));
            // ValorMeta, retention flag, retention PV code and substabelecido flag all come from
            // the change's arguments.
            Assert.Equal((cnpj, 99.0, false, 7, true), (p.CNPJ, p.ValorMeta, p.PromotoraRetencao, p.CodigoPVRetencao, p.PromotoraSubstabelecido));
            // A single address given reads back followed by an empty entry.
            Assert.Equal(new[] { "c@teste.com", "" }, p.Email);

            bo.AlterarStatus(codigo, TipoSituacao.Inativo);
            Assert.False(bo.ConsultarPromotora_Codigo(codigo).Ativo);
            // With no active promotora left, the combo box returns null rather than an empty list.
            Assert.Null(bo.ConsultarPromotora_ComboBox(matriz, TipoSituacao.Ativo));
            Assert.DoesNotContain(bo.ConsultarListaPromotoras(), x => x.CodigoPromotora == codigo);

            int outra = NovaPromotora(matriz, "promotora " + chave + " b");
            string m = matriz.ToString();
            // Filtered by the matriz code as a string, both promotoras count and page in include
            // order.
            Assert.Equal(2, bo.ConsultarPromotora_QtdListaPaginada(Login, 0, "", m, ""));
            Assert.Equal(new[] { codigo, outra },
                PaginasDeUm(2, i => bo.ConsultarPromotora_ListaPaginada(Login, 0, "", m, "", i, 1), x => x.Codigo));
            // Combined with the key, the "N" filter keeps only the changed promotora.
            Assert.Equal(1, bo.ConsultarPromotora_QtdListaPaginada(Login, 0, chave, "", "N"));
            Assert.Equal(p.Codigo, Assert.Single(bo.ConsultarPromotora_ListaPaginada(Login, 0, chave, "", "N", 0, 10)).Codigo);

            // The CSV table carries a PRCODPROM column holding each promotora's code.
            Assert.Contains(bo.GetDataSetToCSV(Login).Tables[0].AsEnumerable(), r => Convert.ToInt32(r["PRCODPROM"]) == codigo);
        }

        [Fact]
        public void GerenteIncluiConsultaAlteraMudaStatusELista()
        {
            var bo = new BoGerente();
            string chave = Chave("w3g");
            string cpf = Documento();
            int matriz = NovaMatriz("matriz " + chave);
            int promotora = NovaPromotora(matriz, "promotora " + chave);
            int codigo = NovoGerente(promotora, "gerente " + chave, cpf);

            var g = bo.ConsultarGerente_Codigo(codigo);
            Assert.Equal("GERENTE " + chave.ToUpper(), g.NomeGerente);
            // The promotora code, CPF, certification, e-mail and active flag are compared as one
            // tuple.
            Assert.Equal((promotora, cpf, "CERT1", "gerente@teste.com", true),
                (int.Parse(g.PromotoraGerente.Codigo), g.CPF, g.NumeroCertificacao, g.Email, g.Ativo));
            Assert.Equal(EnderecoIncluido, Endereco(g.EnderecoComercial));
            Assert.Equal(FonesIncluidos, Fones(g.TelefoneComercial, g.TelefoneCelular));
            Assert.Equal(g.NomeGerente, bo.ConsultarDescricaoGerente(codigo));
            Assert.Equal(g.Codigo, Assert.Single(bo.ConsultarGerente_CPF(cpf)).Codigo);
            Assert.Equal(g.Codigo, Assert.Single(bo.ConsultarGerente_Usuario(promotora, Login, TipoSituacao.Ativo)).Codigo);

            // The change sets atuaNaProposta to false, which the CSV check at the end relies on.
            bo.AlterarGerente(g.Codigo, g.PromotoraGerente.Codigo, "gerente " + chave + " alterado", false, "CERT9", "20040020", "rua nova",
                "20", "", "centro", "rio de janeiro", "RJ", "21", "22223333", "21", "977776666", "novo@teste.com", Login);
            g = bo.ConsultarGerente_Codigo(codigo);
            Assert.Equal("GERENTE " + chave.ToUpper() + " ALTERADO", g.NomeGerente);
            Assert.Equal("20040020|RUA NOVA|20||CENTRO|RIO DE JANEIRO|RJ", Endereco(g.EnderecoComercial));
            Assert.Equal("21|22223333|21|977776666", Fones(g.TelefoneComercial, g.TelefoneCelular));
            Assert.Equal((cpf, "CERT9", "novo@teste.com"), (g.CPF, g.NumeroCertificacao, g.Email));

            bo.AlterarStatus(codigo, TipoSituacao.Inativo);
            Assert.False(bo.ConsultarGerente_Codigo(codigo).Ativo);
            // With its only gerente inactive, the user query returns null.
            Assert.Null(bo.ConsultarGerente_Usuario(promotora, Login, TipoSituacao.Ativo));

            // Created with atuaNaProposta false, so both rows show "N" in the CSV.
            int outro = NovoGerente(promotora, "gerente " + chave + " b", atuaNaProposta: false);
            // Filtered by the numeric matriz code, both gerentes count.
            Assert.Equal(2, bo.ConsultarGerente_QtdListaPaginada(Login, 0, "", "", matriz, 0, ""));
            Assert.Equal(new[] { codigo, outro },
                PaginasDeUm(2, i => bo.ConsultarGerente_ListaPaginada(Login, 0, "", "", matriz, 0, "", i, 1), x => x.Codigo));
            // The city "janeiro", the promotora and "N" together leave only the changed gerente.
            Assert.Equal(1, bo.ConsultarGerente_QtdListaPaginada(Login, 0, "", "janeiro", 0, promotora, "N"));
            Assert.Equal(g.Codigo, Assert.Single(bo.ConsultarGerente_ListaPaginada(Login, 0, "", "janeiro", 0, promotora, "N", 0, 10)).Codigo);

            // The change and the second include were given "does not act on proposals".
            Assert.Equal(new[] { "N", "N" }, bo.GetDataSetToCSV(Login).Tables[0].AsEnumerable()
                .Where(r => Convert.ToInt32(r["GECODGER"]) == codigo || Convert.ToInt32(r["GECODGER"]) == outro).Select(r => r["GEATUAPROP"]));
        }

        [Fact]
        public void OperadorIncluiConsultaAlteraMudaStatusELista()
        {
            var bo = new BoOperador();
            string chave = Chave("w3o");
            string cpf = Documento();
            int matriz = NovaMatriz("matriz " + chave);
            int promotora = NovaPromotora(matriz, "promotora " + chave);
            int gerente = NovoGerente(promotora, "gerente " + chave);
            int codigo = NovoOperador(gerente, "operador " + chave, cpf);

            var o = bo.ConsultarOperador_Codigo(codigo);
            Assert.Equal("OPERADOR " + chave.ToUpper(), o.NomeOperador);
            // The operador's gerente carries its own promotora, so one read checks two levels of
            // the chain.
            Assert.Equal((gerente, promotora, cpf, "CERT2", "341", true),
                (int.Parse(o.GerenteOperador.Codigo), int.Parse(o.GerenteOperador.PromotoraGerente.Codigo), o.CPF,
                 o.NumeroCertificacao, o.CodigoBanco, o.Ativo));
            // One address given reads back followed by an empty entry.
            Assert.Equal(new[] { "op@teste.com", "" }, o.Email);
            Assert.Equal(EnderecoIncluido, Endereco(o.EnderecoComercial));
            Assert.Equal(FonesIncluidos, Fones(o.TelefoneComercial, o.TelefoneCelular));
            Assert.Equal(o.NomeOperador, bo.ConsultarDescricaoOperador(codigo));
            Assert.Equal(o.Codigo, Assert.Single(bo.ConsultarOperador_CPF(cpf)).Codigo);
            Assert.Equal(o.Codigo, Assert.Single(bo.ConsultarOperador_Usuario(gerente, Login, TipoSituacao.Ativo)).Codigo);
            // ConsultarMatriz_Operador walks from the operador up to the matriz created at the
            // start.
            Assert.Equal(matriz, int.Parse(new BoMatriz().ConsultarMatriz_Operador(codigo).Codigo));

            // The change passes two e-mails and atuaNaProposta false.
            bo.AlterarOperador(o.Codigo, o.GerenteOperador.Codigo, "operador " + chave + " alterado", "CERT9", "20040020", "rua nova",
                "20", "", "centro", "rio de janeiro", "RJ", "21", "22223333", "21", "977776666",
                new List<string> { "x@teste.com", "y@teste.com" }, false, "104", Login);
            o = bo.ConsultarOperador_Codigo(codigo);
            Assert.Equal("OPERADOR " + chave.ToUpper() + " ALTERADO", o.NomeOperador);
            Assert.Equal("20040020|RUA NOVA|20||CENTRO|RIO DE JANEIRO|RJ", Endereco(o.EnderecoComercial));
            Assert.Equal("21|22223333|21|977776666", Fones(o.TelefoneComercial, o.TelefoneCelular));
            Assert.Equal((cpf, "CERT9", "104"), (o.CPF, o.NumeroCertificacao, o.CodigoBanco));
            // The two addresses read back followed by an empty entry.
            Assert.Equal(new[] { "x@teste.com", "y@teste.com", "" }, o.Email);

            bo.AlterarStatus(codigo, TipoSituacao.Inativo);
            Assert.False(bo.ConsultarOperador_Codigo(codigo).Ativo);
            Assert.Null(bo.ConsultarOperador_Usuario(gerente, Login, TipoSituacao.Ativo));

            int outro = NovoOperador(gerente, "operador " + chave + " b", atuaNaProposta: false);
            string m = matriz.ToString(), p = promotora.ToString(), g = gerente.ToString();
            // The matriz, promotora and gerente codes are passed as strings to these filters.
            Assert.Equal(2, bo.ConsultarOperador_QtdListaPaginada(Login, 0, "", "", "", m, p, g, ""));
            Assert.Equal(new[] { codigo, outro },
                PaginasDeUm(2, i => bo.ConsultarOperador_ListaPaginada(Login, 0, "", "", "", m, p, g, "", i, 1), x => x.Codigo));
            // The CPF and "N" together select only the changed operador.
            Assert.Equal(1, bo.ConsultarOperador_QtdListaPaginada(Login, 0, cpf, "", "", "", "", "", "N"));
            Assert.Equal(o.Codigo, Assert.Single(bo.ConsultarOperador_ListaPaginada(Login, 0, cpf, "", "", "", "", "", "N", 0, 10)).Codigo);

            // The CSV's OPATUAPROP column shows "N" for both the changed operador and the second
            // one.
            Assert.Equal(new[] { "N", "N" }, bo.GetDataSetToCSV(Login).Tables[0].AsEnumerable()
                .Where(r => Convert.ToInt32(r["OPCODOPE"]) == codigo || Convert.ToInt32(r["OPCODOPE"]) == outro).Select(r => r["OPATUAPROP"]));
        }

        [Fact]
        public void LojaIncluiConsultaAlteraMudaStatusELista()
        {
            var bo = new BoLoja();
            string chave = Chave("w3l");
            string cnpj = Documento();
            int matriz = NovaMatriz("matriz " + chave);
            int promotora = NovaPromotora(matriz, "promotora " + chave);
            int gerente = NovoGerente(promotora, "gerente " + chave);
            int operador = NovoOperador(gerente, "operador " + chave);
            // Included with Propria retention, so it appears in the promotora's own-retention
            // list.
            int codigo = NovaLoja(operador, "loja " + chave, TipoRetencaoLoja.Propria, cnpj);

            var l = bo.ConsultarLoja_Codigo(codigo);
            Assert.Equal("LOJA " + chave.ToUpper(), l.NomeLoja);
            // The linked operador's name is returned with the loja, already upper-cased.
            Assert.Equal((operador, "OPERADOR " + chave.ToUpper(), TipoPessoa.Juridica, cnpj, "BENEFICIARIO", "678901", true, false),
                (int.Parse(l.OperadorLoja.Codigo), l.OperadorLoja.NomeOperador, l.TipoPessoa, l.CNPJ, l.NomeBeneficiario,
                 l.NumeroConta, l.LojaBalcao, l.BloqueiaNaoPerturbe));
            Assert.Equal((TipoRetencaoLoja.Propria, 77, true), (l.TipoRetencao, l.CRECI, l.Ativo));
            Assert.Equal(EnderecoIncluido, Endereco(l.EnderecoComercial));
            Assert.Equal(FonesIncluidos, Fones(l.TelefoneComercial, l.TelefoneCelular));
            Assert.Equal(l.NomeLoja, bo.ConsultarDescricaoLoja(codigo));
            Assert.Equal(l.Codigo, Assert.Single(bo.ConsultarLoja_CNPJ(cnpj)).Codigo);
            Assert.Equal(l.Codigo, Assert.Single(bo.ConsultarLoja_Usuario(operador, Login, TipoSituacao.Ativo)).Codigo);
            // The own-retention query is reached by promotora, two levels above the loja.
            Assert.Equal(codigo, int.Parse(Assert.Single(bo.ConsultarLojasRetencaoPropria(promotora)).Codigo));
            Assert.Equal(l.Codigo, Assert.Single(bo.ConsultarLojaProdutos_Operador(operador, Login)).Codigo);
            Assert.Equal(l.Codigo, Assert.Single(bo.ConsultarLojaProdutos_Usuario(Login, promotora)).Codigo);
            // ConsultarPromotora_Loja walks up from the loja to its promotora.
            Assert.Equal(promotora, int.Parse(new BoPromotora().ConsultarPromotora_Loja(codigo).Codigo));

            // The change switches retention to Terceiro and CRECI to 88, among other fields.
            bo.AlterarLoja(l.Codigo, l.OperadorLoja.Codigo, "loja " + chave + " alterada", "EPP", "BAIXADA", "nova obs", "20040020",
                "rua nova", "20", "", "centro", "rio de janeiro", "RJ", "21", "22223333", "21", "977776666", "nova@teste.com",
                "outro beneficiario", "98765432000100", "237", "4321", "1", "98765", "3", true, 5, false, true,
                TipoRetencaoLoja.Terceiro, 0, 88, Login);
            l = bo.ConsultarLoja_Codigo(codigo);
            Assert.Equal("LOJA " + chave.ToUpper() + " ALTERADA", l.NomeLoja);
            Assert.Equal("20040020|RUA NOVA|20||CENTRO|RIO DE JANEIRO|RJ", Endereco(l.EnderecoComercial));
            Assert.Equal("21|22223333|21|977776666", Fones(l.TelefoneComercial, l.TelefoneCelular));
            Assert.Equal((cnpj, "EPP", "OUTRO BENEFICIARIO", true, 5, false, true, TipoRetencaoLoja.Terceiro, 88),
                (l.CNPJ, l.Porte, l.NomeBeneficiario, l.PossuiAcessoScore, l.CodigoPlano, l.LojaBalcao, l.BloqueiaNaoPerturbe,
                 l.TipoRetencao, l.CRECI));
            // Once retention is Terceiro, the loja leaves the own-retention list.
            Assert.Empty(bo.ConsultarLojasRetencaoPropria(promotora));

            bo.AlterarStatus(codigo, TipoSituacao.Inativo);
            Assert.False(bo.ConsultarLoja_Codigo(codigo).Ativo);
            // After deactivation, both the user query and the products-by-operador query return
            // null.
            Assert.Null(bo.ConsultarLoja_Usuario(operador, Login, TipoSituacao.Ativo));
            Assert.Null(bo.ConsultarLojaProdutos_Operador(operador, Login));

            // The second loja uses NaoDefinido retention and a new CNPJ.
            int outra = NovaLoja(operador, "loja " + chave + " b", TipoRetencaoLoja.NaoDefinido);
            string m = matriz.ToString(), p = promotora.ToString(), g = gerente.ToString(), o = operador.ToString();
            Assert.Equal(2, bo.ConsultarLoja_QtdListaPaginada(Login, 0, "", "", "", m, p, g, o, ""));
            Assert.Equal(new[] { codigo, outra },
                PaginasDeUm(2, i => bo.ConsultarLoja_ListaPaginada(Login, 0, "", "", "", m, p, g, o, "", i, 1), x => x.Codigo));
            // The key, the city "janeiro" and "N" together select only the changed loja.
            Assert.Equal(1, bo.ConsultarLoja_QtdListaPaginada(Login, 0, "", chave, "janeiro", "", "", "", "", "N"));
            Assert.Equal(l.Codigo, Assert.Single(bo.ConsultarLoja_ListaPaginada(Login, 0, "", chave, "janeiro", "", "", "", "", "N", 0, 10)).Codigo);

            // The CSV table carries a LOCODLOJA column holding each loja's code.
            Assert.Contains(bo.GetDataSetToCSV(Login).Tables[0].AsEnumerable(), r => Convert.ToInt32(r["LOCODLOJA"]) == codigo);
        }

        [Fact]
        public void InclusaoEAlteracaoComFalhaVoltamComAMensagemDoBo()
        {
            // A full chain is built first, so each change below has an existing row to target.
            string chave = Chave("w3f");
            int matriz = NovaMatriz("matriz " + chave);
            int promotora = NovaPromotora(matriz, "promotora " + chave);
            int gerente = NovoGerente(promotora, "gerente " + chave);
            int operador = NovoOperador(gerente, "operador " + chave);
            int loja = NovaLoja(operador, "loja " + chave, TipoRetencaoLoja.NaoDefinido);
            // A missing CNPJ/CPF makes the include fail in the database; a UF longer than two letters, the change.
            const string ufInvalida = "SAO PAULO";

            // Assert.Throws<Exception> in xUnit accepts only that exact type, not a subclass, and
            // the message must start with the business object's prefix.
            void Falha(string mensagem, Action acao) => Assert.StartsWith(mensagem, Assert.Throws<Exception>(acao).Message);

            // A null CNPJ makes the include fail while the UF is valid.
            Falha("Erro na inclusão da Matriz.", () => new BoMatriz().IncluirMatriz("m", null, "", "", "", "", "", "", "SP", "", "", "",
                "", "", false, "", "", "", "", "", "", "", Login));
            // Every change below passes ufInvalida, with the other fields blank.
            Falha("Erro na alteração da Matriz.", () => new BoMatriz().AlterarMatriz(matriz.ToString(), "m", "", "", "", "", "", "",
                ufInvalida, "", "", "", "", "", false, "", "", "", "", "", "", "", Login));
            Falha("Erro na inclusão da Promotora.", () => new BoPromotora().IncluirPromotora(matriz.ToString(), "p", null, "", "", "",
                "", "", "", "SP", "", "", "", "", new List<string>(), 0, "", "", false, false, "", "", "", "", Login, "", "", "", "", ""));
            Falha("Erro na alteração da Promotora.", () => new BoPromotora().AlterarPromotora(promotora.ToString(), matriz.ToString(),
                "p", "", "", "", "", "", "", ufInvalida, "", "", "", "", new List<string>(), 0, "", "", false, 0, false, "", "", "", "",
                Login, "", "", "", "", ""));
            Falha("Erro na inclusão do Gerente.", () => new BoGerente().IncluirGerente(promotora.ToString(), "g", null, true, "", "", "",
                "", "", "", "", "SP", "", "", "", "", "", Login));
            Falha("Erro na alteração do Gerente.", () => new BoGerente().AlterarGerente(gerente.ToString(), promotora.ToString(), "g",
                true, "", "", "", "", "", "", "", ufInvalida, "", "", "", "", "", Login));
            Falha("Erro na inclusão do Operador.", () => new BoOperador().IncluirOperador(gerente.ToString(), "o", null, "", "", "", "",
                "", "", "", "SP", "", "", "", "", new List<string>(), true, "", Login));
            Falha("Erro na alteração do Operador.", () => new BoOperador().AlterarOperador(operador.ToString(), gerente.ToString(), "o",
                "", "", "", "", "", "", "", ufInvalida, "", "", "", "", new List<string>(), true, "", Login));
            Falha("Erro na inclusão da Loja.", () => new BoLoja().IncluirLoja(operador.ToString(), "l", TipoPessoa.Juridica, null, "", "",
                "", "", "", "", "", "", "", "SP", "", "", "", "", "", "b", "", "", "", "", "", "", false, false,
                TipoRetencaoLoja.NaoDefinido, 0, 0, Login));
            Falha("Erro na alteração da Loja.", () => new BoLoja().AlterarLoja(loja.ToString(), operador.ToString(), "l", "", "", "", "",
                "", "", "", "", "", ufInvalida, "", "", "", "", "", "b", "", "", "", "", "", "", false, 0, false, false,
                TipoRetencaoLoja.NaoDefinido, 0, 0, Login));

            // The failed changes left the rows as they were.
            Assert.Equal("MATRIZ " + chave.ToUpper(), new BoMatriz().ConsultarMatriz_Codigo(matriz).NomeMatriz);
            // The loja still has the "SP" given at include, so the failed change did not write.
            Assert.Equal("SP", new BoLoja().ConsultarLoja_Codigo(loja).EnderecoComercial.UF);
        }
    }

    /// <summary>
    /// Tests that change the process-wide client (Sigla.Cliente). The collection runs alone, after the parallel ones,
    /// so no other test sees the changed client.
    /// </summary>
    [CollectionDefinition(nameof(SiglaClienteColecao), DisableParallelization = true)]
    public class SiglaClienteColecao
    {
    }

    /// <summary>
    /// Joins the collection that runs without parallelism, because the client setting changed here
    /// is shared by the whole process.
    /// </summary>
    [Collection(nameof(SiglaClienteColecao))]
    public class MatrizCsvPorClienteTests
    {
        [Fact]
        public void CsvDaMatrizMantemAsColunasJ17SoParaOClienteDefault()
        {
            // Reuses the network helper to include a matriz whose J17 user and company are known.
            int codigo = RedeComercialTests.NovaMatriz("matriz " + RedeComercialTests.Chave("w3c"));
            var bo = new BoMatriz();
            // Each call exports again, so the table reflects the client set at that moment.
            DataTable Csv() => bo.GetDataSetToCSV(RedeComercialTests.Login).Tables[0];
            // Single fails if the new matriz is missing or repeated in the export.
            DataRow Linha(DataTable t) => t.AsEnumerable().Single(r => Convert.ToInt32(r["MACODMAT"]) == codigo);

            // The finally block restores the default client even when an assertion fails, so later
            // tests do not run under PRIMEIRO.
            try
            {
                // Under the default client the J17 columns are present and hold the values given
                // at include.
                DML.Ambiente.DefineSiglaCliente(Sigla.Clientes.Default);
                var linha = Linha(Csv());
                Assert.Equal(("j17user", "j17comp"), (Convert.ToString(linha["MAJ17USER"]), Convert.ToString(linha["MAJ17IDCOMP"])));

                DML.Ambiente.DefineSiglaCliente(Sigla.Clientes.PRIMEIRO);
                var tabela = Csv();
                // The row is still exported under PRIMEIRO; only the two J17 columns are absent
                // from the table.
                Linha(tabela);
                Assert.Null(tabela.Columns["MAJ17USER"]);
                Assert.Null(tabela.Columns["MAJ17IDCOMP"]);
            }
            finally
            {
                DML.Ambiente.DefineSiglaCliente(Sigla.Clientes.Default);
            }
        }
    }
}
