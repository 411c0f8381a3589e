/*
 * Describes a consultation plan together with its detail lines and the promoters linked to it,
 * plus a list type for plans. Both child collections start as empty lists, so a new plan can be
 * filled with Add without any setup.
 */
using TELVOVIO.BPOBack.DML;
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    public class PlanoConsulta
    {
        private PlanosConsultaDetalhes _detalhesPlano = new PlanosConsultaDetalhes();
        private Promotoras _promotoras = new Promotoras();

        public int CodigoPlano { get; set; }

        public int Sequencial { get; set; }

        public string NomePlano { get; set; }

        public string TipoPlano { get; set; }

        public string ValidadePlano { get; set; }

        public DateTime DataCadastro { get; set; }

        /// <summary>
        /// The setter accepts null. This getter then returns that null, so assigning null removes
        /// the empty-list guarantee.
        /// </summary>
        public PlanosConsultaDetalhes DetalhesPlano { get { return _detalhesPlano; } set { _detalhesPlano = value; } }

        public Promotoras Promotoras { get { return _promotoras; } set { _promotoras = value; } }
    }

    public class PlanosConsulta : List<PlanoConsulta>
    {
        public PlanosConsulta() { }

        public PlanosConsulta(List<PlanoConsulta> pList) : base(pList) { }
    }
}
