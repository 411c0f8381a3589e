// Stand-in for the maker's TELVOVIO.CalcOper library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (BLL/BoSimulacaoFGTS.cs, BLL/BoSimulacaoFGTSExtensions.cs), not recalled
// from any published source. RegraTaxaPrazos, RegraVencimento and TaxasRegra are names chosen here: the
// callers reach those types only through Regra.TaxaPrazos, .Vencimento and .Taxas.
// Every object or list property that a caller reads or fills without assigning it first is created by
// the constructor, so `new Regra()` can be filled in place as BoSimulacaoFGTS does.
using System;
using System.Collections.Generic;
using System.Linq;
using TELVOVIO.Modulos.DML;
using TELVOVIO.Modulos.DML.JDEnum;
using TELVOVIO.Util;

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

        // IOF for individuals (Decreto 2219 rule): a daily rate on each instalment's principal for its days, up to a
        // year, plus an additional rate on the principal.
        private const double TAXA_IOC_DIARIA = 0.000082;
        private const double TAXA_IOC_ADICIONAL = 0.0038;
        private const int DIAS_MAXIMO_IOC = 365;

        /// <summary>
        /// Present-value goal over a customized flow: each instalment of pCondicoes.FluxoParcelas is brought to the
        /// base date at the client's monthly rate, compounded over days/30. pCliente and pLiberacoes take the caller's
        /// own client and release types, hence object; this calculation does not read them.
        /// </summary>
        public Simulacao Calcular(ValorMeta pValorMeta, Produto pProduto, Regra pRegra, object pCliente,
            CondicoesFinanciamento pCondicoes, PoliticaDespesa pPoliticaDespesa, OrigensAuxiliares pOrigensAuxiliares,
            object pLiberacoes, TiposCalculoTxCetAm pTipoCalculoTxCetAm)
        {
            if (pValorMeta != ValorMeta.VP || pCondicoes.TipoFluxoParcela != TipoFluxoLeasing.Customizado)
                throw new NotSupportedException("Somente a meta de valor presente sobre fluxo customizado é calculada.");

            IOC ioc = pRegra.TaxaPrazos.Iof.IocRegra;
            bool calculaIOC = pRegra.TaxaPrazos.Iof.Tipo == TipoIOC.Decreto2219;
            var simulacao = new Simulacao { DataBase = pCondicoes.DataBase };

            foreach (Parcela fluxo in pCondicoes.FluxoParcelas)
            {
                double dias = fluxo.DataVencimento.Subtract(pCondicoes.DataBase).TotalDays;
                double principal = Math.Round(fluxo.ValorParcela / Fator(pCondicoes.TaxaCliente, dias / 30), 2);
                simulacao.Parcelas.Add(new Parcela
                {
                    Numero = simulacao.Parcelas.Count + 1,
                    DataVencimento = fluxo.DataVencimento,
                    ValorParcela = fluxo.ValorParcela,
                    PrincipalParcela = principal,
                    JurosParcela = Math.Round(fluxo.ValorParcela - principal, 2)
                });
                simulacao.ValorFinanciado += principal;
                simulacao.ValorBruto += fluxo.ValorParcela;
                if (calculaIOC)
                    simulacao.ValorIOC += Math.Round(principal * (TAXA_IOC_DIARIA * Math.Min(dias, DIAS_MAXIMO_IOC) + TAXA_IOC_ADICIONAL), 2);
            }

            simulacao.ValorFinanciado = Math.Round(simulacao.ValorFinanciado, 2);
            simulacao.ValorPrincipal = simulacao.ValorFinanciado;
            simulacao.ValorBruto = Math.Round(simulacao.ValorBruto, 2);
            simulacao.ValorIOC = Math.Round(simulacao.ValorIOC, 2);
            double despesasDebitadas = simulacao.Despesas.Where(d => d.Debita && !d.Isentar).Sum(d => d.Valor);
            simulacao.ValorLiquido = Math.Round(simulacao.ValorFinanciado - (ioc.Debita ? simulacao.ValorIOC : 0) - despesasDebitadas, 2);
            simulacao.QuantidadeParcelas = simulacao.Parcelas.Count;
            simulacao.Prazo = simulacao.Parcelas.Count;

            if (simulacao.Parcelas.Count > 0)
            {
                simulacao.ValorParcela = simulacao.Parcelas[0].ValorParcela;
                simulacao.Vencimento1oData = simulacao.Parcelas[0].DataVencimento;
                simulacao.VencimentoUltimoData = simulacao.Parcelas[simulacao.Parcelas.Count - 1].DataVencimento;
            }

            simulacao.Taxa.Cl = TaxaMensalEAnual(pCondicoes.TaxaCliente);
            simulacao.Taxa.Cet = TaxaMensalEAnual(TaxaInternaMensal(simulacao.ValorLiquido, simulacao.Parcelas, pCondicoes.DataBase));
            return simulacao;
        }

        /// <summary>
        /// Compound factor of a monthly rate (in %) over a number of months, the same PMT/PV factor that the
        /// caller uses from TELVOVIO.Util.
        /// </summary>
        private static double Fator(double pTaxaMensal, double pMeses) =>
            Matemati.L_Fin(pTaxaMensal, Matemati.TpRetFin.TppmtPv, TpJrSC.Composto, Matemati.TpRetFin.PMT, pMeses);

        private static TaxaMesAno TaxaMensalEAnual(double pTaxaMensal)
        {
            return new TaxaMesAno { Mes = Math.Round(pTaxaMensal, 6), Ano = Math.Round((Fator(pTaxaMensal, 12) - 1) * 100, 6) };
        }

        /// <summary>
        /// Monthly rate in % (exponential, over days/30) at which the instalments' present value equals what the client
        /// receives at the base date: the CET of the cash flow. Found by bisection.
        /// </summary>
        private static double TaxaInternaMensal(double pValorLiberado, Parcelas pParcelas, DateTime pDataBase)
        {
            if (pValorLiberado <= 0 || pParcelas.Count == 0)
                return 0;

            Func<double, double> valorPresente = taxa => pParcelas.Sum(p =>
                p.ValorParcela / Fator(taxa, p.DataVencimento.Subtract(pDataBase).TotalDays / 30));
            double minima = 0, maxima = 100;
            while (valorPresente(maxima) > pValorLiberado && maxima < 100000)
                maxima *= 2;
            for (int i = 0; i < 200; i++)
            {
                double media = (minima + maxima) / 2;
                if (valorPresente(media) > pValorLiberado) minima = media; else maxima = media;
            }
            return (minima + maxima) / 2;
        }
    }
}
