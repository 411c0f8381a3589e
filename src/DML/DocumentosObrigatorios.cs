/*
 * Serializable List of DocumentoObrigatorio; the pList constructor copies references and throws
 * ArgumentNullException if pList is null.
 */
using System;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable]
    public class DocumentosObrigatorios : List<DocumentoObrigatorio>
    {
        #region CONSTRUTOR
        public DocumentosObrigatorios()
        {
        }
        public DocumentosObrigatorios(List<DocumentoObrigatorio> pList)
            : base(pList)
        {
        }
        #endregion
    }
}
