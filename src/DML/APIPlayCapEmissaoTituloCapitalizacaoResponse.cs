/*
 * Models the reply to a capitalization-title issuance as a data contract. The top-level object
 * carries totals, the proposal number, validity dates, and a return code with a message. It nests
 * the issued titles two levels deep: ListaTitulos, then each TituloItem's ListaNrSorte. Only
 * members marked DataMember are read or written.
 */
using System;
using Newtonsoft.Json;
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class APIPlayCapEmissaoTituloCapitalizacaoResponse
    {
        [DataMember]
        public string TipoServico { get; set; }
        [DataMember]
        public string Operacao { get; set; }
        [DataMember]
        public double VlrTitulos { get; set; }
        [DataMember]
        public int QtDTitulos { get; set; }
        [DataMember]
        public int NrProposta { get; set; }
        /// <summary>
        /// Non-nullable dates and numbers fall back to their defaults when the payload omits them
        /// (DateTime.MinValue, 0), so a missing value cannot be told apart from a real zero.
        /// </summary>
        [DataMember]
        public DateTime DtIniVig { get; set; }
        [DataMember]
        public DateTime DtFimVig { get; set; }
        /// <summary>
        /// The titles list is wrapped in its own object, so the payload shape is ListaTitulos: {
        /// Titulo: [ ... ] } rather than a bare array; ListaNrSorte repeats the same pattern for
        /// draw numbers.
        /// </summary>
        [DataMember]
        public ListaTitulos ListaTitulos { get; set; }
        [DataMember]
        public ConjuntoCessionario ConjuntoCessionario { get; set; }
        [DataMember]
        public int CodRetorno { get; set; }
        [DataMember]
        public string Mensagem { get; set; }
    }

    [DataContract]
    public class NrSorteItem
    {
        [DataMember]
        public int Numero { get; set; }
        [DataMember]
        public int CodTipoNumero { get; set; }
        [DataMember]
        public string CodExterno { get; set; }
    }

    [DataContract]
    public class ListaNrSorte
    {
        [DataMember]
        public List<NrSorteItem> NrSorte { get; set; }
    }

    [DataContract]
    public class TituloItem
    {
        [DataMember]
        public DateTime DataEmissao { get; set; }
        [DataMember]
        public DateTime DataVencimento { get; set; }
        [DataMember]
        public int NrTitulo { get; set; }
        [DataMember]
        public int NrSerie { get; set; }
        [DataMember]
        public ListaNrSorte ListaNrSorte { get; set; }
        [DataMember]
        public string ChvUnica { get; set; }
    }

    [DataContract]
    public class ListaTitulos
    {
        [DataMember]
        public List<TituloItem> Titulo { get; set; }
    }
}
