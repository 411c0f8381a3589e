// Stand-in for the maker's TELVOVIO.CalcOper library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (BLL/BoSimulacaoFGTS.cs, BLL/BoSimulacaoFGTSExtensions.cs), not recalled
// from any published source. RegraTaxaPrazos, RegraVencimento and TaxasRegra are names chosen here: the
// callers reach those types only through Regra.TaxaPrazos, .Vencimento and .Taxas.
// Every object or list property that a caller reads or fills without assigning it first is created by
// the constructor, so `new Regra()` can be filled in place as BoSimulacaoFGTS does.
using System;
using System.Collections.Generic;
using TELVOVIO.Modulos.DML;
using TELVOVIO.Modulos.DML.JDEnum;

namespace TELVOVIO.CalcOper.DML
{
    #region Produto

    public class ProdutoCondicoes
    {
        public TiposMoraProduto MoraTipo { get; set; }
    }

    public class Produto
    {
        public ProdutoCondicoes Condicoes { get; set; } = new ProdutoCondicoes();
    }

    #endregion

    #region Regra

    public class Regra
    {
        public RegraTaxaPrazos TaxaPrazos { get; set; } = new RegraTaxaPrazos();
    }

    /// <summary>
    /// Rates and terms of a rule: IOF, interest method, rate bands and due-date rules.
    /// </summary>
    public class RegraTaxaPrazos
    {
        public RegraIOF Iof { get; set; } = new RegraIOF();

        public TiposMetodoParaCalculo MetodoCalculo { get; set; }

        public TaxasRegra Taxas { get; set; } = new TaxasRegra();

        public RegraVencimento Vencimento { get; set; } = new RegraVencimento();
    }

    public class RegraIOF
    {
        public TipoIOC Tipo { get; set; }

        public IOC IocRegra { get; set; } = new IOC();
    }

    public class IOC
    {
        public TipoIOC TipoIOC { get; set; }

        public double Valor { get; set; }

        public bool Financia { get; set; }

        public bool Debita { get; set; }
    }

    /// <summary>
    /// Due-date rules of a rule.
    /// </summary>
    public class RegraVencimento
    {
        public TiposCalculoParaVencimento CalculoParaVencimento { get; set; }

        public TiposPeriodicidadeVencimento PeriodicidadeVencimento { get; set; }

        public byte DiaDebito { get; set; }

        public int NumeroDecimais { get; set; }

        /// <summary>"DU" (business days) or "DC" (calendar days).</summary>
        public string DuDcFechamento { get; set; }

        public ParametroFechamentoFolha FechamentoFolha { get; set; } = new ParametroFechamentoFolha();

        public FaixasCarencia FaixaCarenciaFolhaPagamento { get; set; } = new FaixasCarencia();
    }

    public class ParametroFechamentoFolha
    {
        public TiposFechamentoFolha FechamentoFolha { get; set; }

        public byte DiaFechamentoFixoFolha { get; set; }
    }

    public class FaixaCarencia
    {
        public short Inicial { get; set; }

        public short Final { get; set; }
    }

    public class FaixasCarencia : List<FaixaCarencia>
    {
    }

    /// <summary>
    /// Rate bands of a rule, with the rates by validity date.
    /// </summary>
    public class TaxasRegra : List<TaxaRegra>
    {
        public List<TaxasPorValidade> FaixasValidade { get; set; } = new List<TaxasPorValidade>();
    }

    public class TaxaRegra
    {
        public FaixaParcelas FaixaParcela { get; set; } = new FaixaParcelas();

        public FaixaTaxas FaixaTaxas { get; set; } = new FaixaTaxas();

        public double TaxaTabelao { get; set; }
    }

    public class FaixaParcela
    {
        public int Inicial { get; set; }

        public int Final { get; set; }
    }

    public class FaixaParcelas : List<FaixaParcela>
    {
    }

    public class FaixaTaxa
    {
        public double Inicial { get; set; }

        public double Final { get; set; }
    }

    public class FaixaTaxas : List<FaixaTaxa>
    {
    }

    public class TaxaPorValidade
    {
        /// <summary>Band as text, e.g. "0,01-10,00".</summary>
        public string FaixaTaxa { get; set; }

        public DateTime Validade { get; set; }

        public double Taxa { get; set; }
    }

    public class TaxasPorValidade : List<TaxaPorValidade>
    {
    }

    #endregion

    #region Condições, despesas e origens

    public class CondicoesFinanciamento
    {
        public DateTime DataBase { get; set; }

        public Tipo1oVencimento Vencimento1oTipo { get; set; }

        public DateTime Vencimento1oData { get; set; }

        public DateTime VencimentoUltimoData { get; set; }

        public int QuantidadeParcelas { get; set; }

        public int Carencia { get; set; }

        public double ValorParcela { get; set; }

        public double ValorFinanciado { get; set; }

        public double TaxaCliente { get; set; }

        public TipoFluxoLeasing TipoFluxoParcela { get; set; }

        public Parcelas FluxoParcelas { get; set; } = new Parcelas();
    }

    public class PoliticaDespesa
    {
    }

    public class OrigensAuxiliares
    {
    }

    public class Despesa
    {
        public double Valor { get; set; }

        public TipoCalculoDespesa TipoCalculo { get; set; }

        public bool Isentar { get; set; }

        public bool Financia { get; set; }

        public bool Debita { get; set; }
    }

    public class Despesas : List<Despesa>
    {
    }

    #endregion

    #region Simulação

    public class Parcela
    {
        public int Numero { get; set; }

        public DateTime DataVencimento { get; set; }

        public double ValorParcela { get; set; }

        public double PrincipalParcela { get; set; }

        public double JurosParcela { get; set; }

        public DateTime Datajuros1 { get; set; }

        public DateTime Datajuros2 { get; set; }
    }

    public class Parcelas : List<Parcela>
    {
    }

    /// <summary>
    /// Rates of a simulation: Ap, Cet and Cl, each per month and per year.
    /// </summary>
    public class TaxaJuros
    {
        public TaxaMesAno Ap { get; set; } = new TaxaMesAno();

        public TaxaMesAno Cet { get; set; } = new TaxaMesAno();

        public TaxaMesAno Cl { get; set; } = new TaxaMesAno();
    }

    public class Simulacao
    {
        public DateTime DataBase { get; set; }

        public DateTime Vencimento1oData { get; set; }

        public DateTime VencimentoUltimoData { get; set; }

        public int Prazo { get; set; }

        public int QuantidadeParcelas { get; set; }

        public double ValorFinanciado { get; set; }

        public double ValorPrincipal { get; set; }

        public double ValorBruto { get; set; }

        public double ValorLiquido { get; set; }

        public double ValorIOC { get; set; }

        public double ValorParcela { get; set; }

        public string CodigoAutorizacao { get; set; }

        public TaxaJuros Taxa { get; set; } = new TaxaJuros();

        public Parcelas Parcelas { get; set; } = new Parcelas();

        public Despesas Despesas { get; set; } = new Despesas();
    }

    #endregion
}

namespace TELVOVIO.CalcOper.BLL
{
    using TELVOVIO.CalcOper.DML;

    /// <summary>
    /// Works out a loan simulation from a product, a rule and the financing conditions.
    /// </summary>
    public class BoCalcPropEmpr
    {
        public BoCalcPropEmpr()
        {
        }

        /// <summary>
        /// pCliente and pLiberacoes take the caller's own client and release types, hence object.
        /// </summary>
        public Simulacao Calcular(ValorMeta pValorMeta, Produto pProduto, Regra pRegra, object pCliente,
            CondicoesFinanciamento pCondicoes, PoliticaDespesa pPoliticaDespesa, OrigensAuxiliares pOrigensAuxiliares,
            object pLiberacoes, TiposCalculoTxCetAm pTipoCalculoTxCetAm)
        {
            throw new NotImplementedException("Stand-in: BoCalcPropEmpr.Calcular is not implemented yet.");
        }
    }
}
