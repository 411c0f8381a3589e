/*
 * Serializable List of DocumentoDetalhe; the second constructor copies pList's element references
 * into the new list.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DocumentoDetalhes : List<DocumentoDetalhe>
    {
        public DocumentoDetalhes()
        {
        }
        public DocumentoDetalhes(List<DocumentoDetalhe> pList)
            : base(pList)
        {
        }
    }
}
