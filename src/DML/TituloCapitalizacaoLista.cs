using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Typed list of TituloCapitalizacao, serializable as a whole.
    /// </summary>
    [Serializable()]
    public class TituloCapitalizacaoLista : List<TituloCapitalizacao>
    {
        public TituloCapitalizacaoLista() { }
    }
}
