/*
 * XML-serializable list of MotivoRetencaoInfo items. XmlRoot names the root element
 * ListaMotivosRetencaoResult, and each item carries a code, a description and an integer type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [Serializable()]
    [System.Xml.Serialization.XmlRootAttribute("ListaMotivosRetencaoResult")]
    public class ListaMotivosRetencaoResult : List<MotivoRetencaoInfo>
    {
        public ListaMotivosRetencaoResult()
            : base() { }

        /// <summary>
        /// Copies the elements of pList into the new list.
        /// </summary>
        public ListaMotivosRetencaoResult(List<MotivoRetencaoInfo> pList)
            : base(pList)
        { }
    }

    [Serializable()]
    public class MotivoRetencaoInfo
    {
        public String codigoBPO { get; set; }
        public String descricao { get; set; }
        public Int32 tipoMotivo { get; set; }
    }
}
