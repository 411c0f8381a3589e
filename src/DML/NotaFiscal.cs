/*
 * Request for transmitting an NFS-e: the RPS identification, emission and competence dates held as
 * strings, integer status and tax-regime codes, and nested service, provider and taker objects.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class NfseTransmitirRequest
    {
        [DataMember]
        public IdentificacaoRps IdentificacaoRps { get; set; }
        /// <summary>
        /// DataEmissao and Competencia are strings, so their date format is whatever the caller
        /// writes; nothing here parses or checks them.
        /// </summary>
        [DataMember]
        public string DataEmissao { get; set; }
        [DataMember]
        public int Status { get; set; }
        [DataMember]
        public int NaturezaOperacao { get; set; }
        [DataMember]
        public int IncentivadorCultural { get; set; }
        [DataMember]
        public string Competencia { get; set; }
        [DataMember]
        public int RegimeEspecialTributacao { get; set; }
        [DataMember]
        public int OptanteSimplesNacional { get; set; }
        [DataMember]
        public int IncentivoFiscal { get; set; }
        [DataMember]
        public ValoresServicoSafe Servico { get; set; }
        [DataMember]
        public DadosPrestadorSafe Prestador { get; set; }
        [DataMember]
        public DadosTomadorSafe Tomador { get; set; }
    }

    /// <summary>
    /// RPS number and series, both strings, so leading zeros are kept.
    /// </summary>
    [DataContract]
    public class IdentificacaoRps
    {
        [DataMember]
        public string Numero { get; set; }
        [DataMember]
        public string Serie { get; set; }
    }
}
