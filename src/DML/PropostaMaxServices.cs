/*
 * Plain records with no logic. MaximaProposta links a local NumeroProposta to string proposal and
 * contract numbers, along with registration, status and type data. MaximaGED ties a proposal type
 * and a document type to an integer SequencialBanco, and MaximaGEDLista is a list of them.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    public class MaximaProposta
    {
        public int NumeroProposta { get; set; }
        public string NumeroPropostaMaxima { get; set; }
        public string NumeroContratoMaxima { get; set; }
        public DateTime DataCadastro { get; set; }
        public string LoginCadastro { get; set; }
        public TiposConsig.TipoSituacaoProposta SituacaoProposta  { get; set; }
        public TiposConsig.TipoProposta TipoProposta { get; set; }
    }

    public class MaximaGED
    {
        public TiposConsig.TipoProposta TipoProposta { get; set; }
        public TiposConsig.TipoDocumento TipoDocumento { get; set; }
        public int SequencialBanco { get; set; }
    }

    public class MaximaGEDLista : List<MaximaGED>
    {
        public MaximaGEDLista() : base() { }

        /// <summary>
        /// Copies the elements of pList; a null list throws ArgumentNullException.
        /// </summary>
        public MaximaGEDLista(List<MaximaGED> pList)
            : base(pList)
        { }
    }
}
