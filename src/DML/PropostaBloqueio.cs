/*
 * Holds one block placed on a proposal: its type, the CPF, the user, when it happened and the
 * activity involved. PropostaBloqueios is a list of these.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    public class PropostaBloqueio
    {
        public int NumeroProposta { get; set; }
        public TiposConsig.TipoBloqueioProposta TipoBloqueioProposta { get; set; }
        public string CPF { get; set; }
        public string LoginUsuario { get; set; }
        public DateTime DataBloqueio { get; set; }
        public int NumeroAtividade { get; set; }
        public string DescricaoAtividade { get; set; }
    }

    public class PropostaBloqueios : System.Collections.Generic.List<PropostaBloqueio>
    {
        public PropostaBloqueios() : base() { }
        /// <summary>
        /// Copies the references in pList into a new list, so the two lists are separate but share
        /// the same objects; a null pList throws ArgumentNullException.
        /// </summary>
        public PropostaBloqueios(System.Collections.Generic.List<PropostaBloqueio> pList) : base(pList) { } 
    }
}
