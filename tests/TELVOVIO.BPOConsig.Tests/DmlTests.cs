/*
 * Tests of the data-model helpers in TiposConsig, AverbacaoParametros, AtividadeEsteira and
 * Ambiente. The first test uses reflection to find every public static Converter method that maps
 * an enum to a code and has a same-named reverse, then checks that each member survives the round
 * trip. The second test pins fixed parameter tables, the PEN default parsing and the client-code
 * switch. The class is in a named xUnit collection because it changes the static client code
 * through Ambiente.DefineSiglaCliente.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TELVOVIO.BPOConsig.DML;
using TELVOVIO.Clientes;
using Xunit;
using static TELVOVIO.BPOConsig.DML.TiposConsig;

namespace TELVOVIO.BPOConsig.Tests
{
    [Collection("SiglaClienteColecao")]
    public class DmlTests
    {
        [Fact]
        public void ConversoresDeTiposConsigVoltamAoMesmoMembro()
        {
            // Members whose code collapses by design into another member's (a shared default code).
            var colapsam = new HashSet<object> { ProcessoEsteira.BankSoftPagamentoPix, TipoProduto.NaoDefinido,
                BPOSituacaoAverbacao.Nao_Averbado };
            // Only one-parameter Converter methods are kept, and overloads share a name; that
            // shared name is how a reverse is paired with its forward below.
            var conversores = typeof(TiposConsig).GetMethods(BindingFlags.Public | BindingFlags.Static)
                .Where(m => m.Name.StartsWith("Converter") && m.GetParameters().Length == 1).ToList();
            var falhas = new List<string>();
            int pares = 0;

            // A forward takes an enum. Its reverse has the same name, takes the forward's return
            // type and returns the enum. A forward without a reverse is skipped and not counted.
            foreach (var ida in conversores.Where(m => m.GetParameters()[0].ParameterType.IsEnum))
            {
                var tipo = ida.GetParameters()[0].ParameterType;
                var volta = conversores.FirstOrDefault(m => m.Name == ida.Name && m.ReturnType == tipo
                    && m.GetParameters()[0].ParameterType == ida.ReturnType);
                if (volta == null) continue;
                pares++;
                // Failures are collected instead of asserted one by one, so a single run reports
                // every member that doesn't come back unchanged.
                foreach (var membro in Enum.GetValues(tipo).Cast<object>().Where(m => !colapsam.Contains(m)))
                {
                    var codigo = ida.Invoke(null, new[] { membro });
                    if (!Equals(volta.Invoke(null, new[] { codigo }), membro))
                        falhas.Add($"{ida.Name}: {membro} -> {codigo}");
                }
            }

            // The pair count guards against the reflection query finding almost nothing, which
            // would let the Assert.Empty below pass with nothing checked.
            Assert.True(pares > 40);
            Assert.Empty(falhas);
            Assert.Equal("PADR", TiposConsig.ConverterLayoutConsignacao(LayoutConsignacao.Padrao));
            // An unknown code falls back to Padrao, the same member that maps to PADR.
            Assert.Equal(LayoutConsignacao.Padrao, TiposConsig.ConverterLayoutConsignacao("desconhecido"));
            Assert.Equal(("Gov SP", "Pref Curitiba - PR"), (ConverterDescricaoLayoutConsignacao(LayoutConsignacao.Governo_SaoPaulo),
                ConverterDescricaoLayoutConsignacao(LayoutConsignacao.Prefeitura_Curitiba)));
            Assert.Equal("Liberadas", ConverterDescricaoTipoSituacaoProposta(TipoSituacaoProposta.Liberado));
        }

        [Fact]
        public void AuxiliaresDaDml()
        {
            (int, int, bool) Averbacao(LayoutConsignacao pLayout, TipoProposta pTipo)
            {
                // AverbacaoParametros is reduced to its three values so each case fits in one
                // tuple assertion.
                var parametros = new AverbacaoParametros(pLayout, pTipo);
                return (parametros.QuantidadeCodigosAutorizacao, parametros.QuantidadeObrigatoriaCodigosAutorizacao, parametros.PossuiCodigoAverbacao);
            }
            // The army layouts expect 4 codes, and the required count depends on the proposal
            // type: 3 for new, 2 for refinancing, 4 for refinancing with portability.
            Assert.Equal((4, 3, false), Averbacao(LayoutConsignacao.Exercito, TipoProposta.Nova));
            Assert.Equal((4, 2, false), Averbacao(LayoutConsignacao.Exercito_BPO, TipoProposta.Refinanciamento));
            Assert.Equal((4, 4, false), Averbacao(LayoutConsignacao.Exercito, TipoProposta.RefinPortabilidade));
            Assert.Equal((0, 0, false), Averbacao(LayoutConsignacao.Siape, TipoProposta.Nova));
            // Marinha has one code plus an averbação code. Exercito_QiTech has codes for Transfer
            // but none for a new proposal.
            Assert.Equal((1, 1, true), Averbacao(LayoutConsignacao.Marinha, TipoProposta.Nova));
            Assert.Equal((4, 3, false), Averbacao(LayoutConsignacao.Exercito_QiTech, TipoProposta.Transfer));
            Assert.Equal((0, 0, false), Averbacao(LayoutConsignacao.Exercito_QiTech, TipoProposta.Nova));
            Assert.Equal((0, 0, false), Averbacao(LayoutConsignacao.INSS, TipoProposta.Nova));

            // AtividadePenDefault is the first entry of the semicolon list: 12 from "12;15;20" and
            // 7 from "7". A blank or unset value gives 0.
            Assert.Equal((12, 7, 0, 0), (new AtividadeEsteira { AtividadePEN = "12;15;20" }.AtividadePenDefault,
                new AtividadeEsteira { AtividadePEN = "7" }.AtividadePenDefault, new AtividadeEsteira { AtividadePEN = " " }.AtividadePenDefault,
                new AtividadeEsteira().AtividadePenDefault));

            // The finally block puts the client code back to Default even if the assertion fails,
            // so later tests see the "Valor Solicitado" caption.
            try
            {
                Ambiente.DefineSiglaCliente(Sigla.Clientes.kNoventaeNove);
                Assert.Equal((Sigla.Clientes.kNoventaeNove, "Valor Sugerido"), (Sigla.Cliente, Ambiente.CaptionValorSolicitado));
            }
            finally
            {
                Ambiente.DefineSiglaCliente(Sigla.Clientes.Default);
            }
            Assert.Equal((Sigla.Clientes.Default, "Valor Solicitado"), (Ambiente.SiglaCliente, Ambiente.CaptionValorSolicitado));
        }
    }
}
