/*
 * Holds one detail line of a plan: a source and method, with monthly and additional quantities and
 * their consumption. A list type for detail lines is also defined.
 */
using TELVOVIO.BPOBack.DML;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    public class PlanoConsultaDetalhes
    {
        public int CodigoPlano { get; set; }

        public int Sequencial { get; set; }

        public TiposBack.TipoConsultaFonte EmpresaConsulta { get; set; }

        public TiposBack.MetodoConsultaFonte Metodo { get; set; }

        /// <summary>
        /// Not stored. Each read passes the current Metodo to
        /// TiposBack.ConverterDescricaoMetodoConsultaFonte, so the text follows later changes to
        /// Metodo.
        /// </summary>
        public string DescricaoMetodo { get { return TiposBack.ConverterDescricaoMetodoConsultaFonte(Metodo); } }

        public int QuantidadeMes { get; set; }

        public int QuantidadeAdic { get; set; }

        public double ValorUnitario { get; set; }

        public int QuantidadeConsumidaMes { get; set; }

        public int QuantidadeConsumidaAdic { get; set; }
    }

    public class PlanosConsultaDetalhes : List<PlanoConsultaDetalhes>
    {
        public PlanosConsultaDetalhes() { }

        public PlanosConsultaDetalhes(List<PlanoConsultaDetalhes> pList) : base(pList) { }
    }
}
