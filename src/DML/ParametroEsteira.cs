/*
 * Stores one pipeline rule record, and a list type for sets of them. Neither class does more than
 * hold values, and the list type adds only constructors over List.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{

    [Serializable()]
    public class ParametroEsteira
    {
        public int IDParametroEsteira { get; set; }
        public int CodigoEsteira { get; set; }
        public string NomeEsteira { get; set; }
        public string NomeRegra { get; set; }
        public int DiasNaAtividade { get; set; }
        public string LoginAcaoEsteira { get; set; }
        public TiposConsig.TipoAcaoEsteira AcaoEsteira { get; set; }
        public string LoginCadastro { get; set; }
        public DateTime DataDeCadastro { get; set; }
        /// <summary>
        /// Null until assigned, so readers must check it before iterating. The ints need not be in
        /// any order and may repeat.
        /// </summary>
        public List<int> AtividadesEsteira { get; set; }
    }

    [Serializable()]
    public class ParametrosEsteira : List<ParametroEsteira>
    {
        public ParametrosEsteira() { }

        public ParametrosEsteira(List<ParametroEsteira> pList) : base(pList) { }
    }

}
