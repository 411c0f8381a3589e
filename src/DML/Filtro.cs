/*
 * Filter record with its type, title, owner user code and creation date, plus a serializable list
 * of them.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    public class Filtros : List<Filtro>
    {
        public Filtros() { }
        public Filtros(List<Filtro> pList) : base(pList) { }
    }

    [Serializable()]
    public class Filtro
    {
        public int Codigo { get; set; }
        public TiposConsig.TipoFiltro Tipo { get; set; }
        public string Titulo { get; set; }
        /// <summary>
        /// A string property, unrelated to the Filtros list class of the same name.
        /// </summary>
        public string Filtros { get; set; }
        public DateTime DataCadastro { get; set; }
        public int CodigoUsuario { get; set; }
    }
}
