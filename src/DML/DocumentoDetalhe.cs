/*
 * One document requirement entry: a TipoDocumento with an Obrigatorio flag and a free-text
 * SituacaoEsteira.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DocumentoDetalhe
    {
        public int ID { get; set; }
        public TiposConsig.TipoDocumento TipoDocumento { get; set; }
        public bool Obrigatorio { get; set; }
        public string SituacaoEsteira { get; set; }
    }
}
