// Stand-in for the maker's TELVOVIO.Modulos library: only the members that TELVOVIO.BPOConsig calls.
// Written from the callers in src/ (BLL/BoPromotora.cs, DAL/DispatcherPromotora.cs, BLL/BoSimulacaoFGTS.cs,
// BLL/BoSimulacaoFGTSExtensions.cs), not recalled from any published source.
using System.Collections.Generic;

namespace TELVOVIO.Modulos.DML
{
    /// <summary>
    /// A promoter as the commission module lists it.
    /// </summary>
    public class CmssPromotora
    {
        public int CodigoPromotora { get; set; }

        public string NomePromotora { get; set; }

        public string CNPJ { get; set; }
    }

    public class CmssPromotoras : List<CmssPromotora>
    {
    }

    /// <summary>
    /// A rate given per month and per year.
    /// </summary>
    public class TaxaMesAno
    {
        public double Mes { get; set; }

        public double Ano { get; set; }
    }

    /// <summary>
    /// IOF/IOC rule for a calculation.
    /// </summary>
    public enum TipoIOC
    {
        SemIOC = 0,
        Decreto2219 = 1
    }
}

namespace TELVOVIO.Modulos.BLL
{
    using TELVOVIO.Modulos.DML;

    /// <summary>
    /// Source of the promoter list for the commission module (BoPromotora implements it).
    /// </summary>
    public interface IBoCmssPromotora
    {
        CmssPromotoras ConsultarListaPromotoras();
    }
}

namespace TELVOVIO.Modulos.DML.JDEnum
{
    /// <summary>How the first due date is given.</summary>
    public enum Tipo1oVencimento
    {
        Data = 0
    }

    /// <summary>How an expense's value is worked out.</summary>
    public enum TipoCalculoDespesa
    {
        Original = 0,
        Informado = 1,
        ValorMonetario = 2,
        Debito = 3
    }

    /// <summary>Shape of the installment flow.</summary>
    public enum TipoFluxoLeasing
    {
        Customizado = 0
    }

    /// <summary>How due dates are worked out.</summary>
    public enum TiposCalculoParaVencimento
    {
        DiaFixo = 0
    }

    /// <summary>How the CET rate per month/year is worked out.</summary>
    public enum TiposCalculoTxCetAm
    {
        Exponencial = 0
    }

    /// <summary>How the payroll closing day is given.</summary>
    public enum TiposFechamentoFolha
    {
        Fixo = 0
    }

    /// <summary>Interest method of a calculation.</summary>
    public enum TiposMetodoParaCalculo
    {
        Exponencial = 0
    }

    /// <summary>Late-payment rule of a product.</summary>
    public enum TiposMoraProduto
    {
        Normal = 0
    }

    /// <summary>Spacing of the due dates.</summary>
    public enum TiposPeriodicidadeVencimento
    {
        Mensal = 0
    }

    /// <summary>Value a calculation aims at (VP: present value).</summary>
    public enum ValorMeta
    {
        VP = 0
    }
}
