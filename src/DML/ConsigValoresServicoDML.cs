/*
 * Data contracts for sending service amounts and party data and reading back the result.
 * ValoresServicoSafe wraps the monetary amounts in DataValoresSafe and adds int flags, service and
 * municipality codes, and the address where the service took place. DadosPrestadorSafe and
 * DadosTomadorSafe describe the two parties, and NfseResponse returns a status, a protocol, an
 * order id and a message. No calculation links the amounts here, so any totals, bases or rates
 * must be made consistent by whoever fills them in.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class ValoresServicoSafe
    {
        /// <summary>
        /// Valores is a nested object; left null it is written as null, not as a set of zeros.
        /// </summary>
        [DataMember]
        public DataValoresSafe Valores { get; set; }

        /// <summary>
        /// IssRetido, ResponsavelRetencao and ExigibilidadeISS are int codes, so unset values go
        /// out as 0 rather than being omitted.
        /// </summary>
        [DataMember]
        public int IssRetido { get; set; }

        [DataMember]
        public int ResponsavelRetencao { get; set; }

        [DataMember]
        public string ItemListaServico { get; set; }

        /// <summary>
        /// CodigoTributacaoMunicipio and CodTribMun, like CodigoMunicipio and MunicipioIncidencia,
        /// are separate members, each sent under its own exact name.
        /// </summary>
        [DataMember]
        public string CodigoTributacaoMunicipio { get; set; }

        [DataMember]
        public string Discriminacao { get; set; }

        [DataMember]
        public string CodigoMunicipio { get; set; }

        [DataMember]
        public int ExigibilidadeISS { get; set; }

        [DataMember]
        public string MunicipioIncidencia { get; set; }

        /// <summary>
        /// The Prestacao fields give the place of service as plain strings; CEPPrestacao and
        /// NumeroPrestacao being text keeps their formatting and leading zeros as given.
        /// </summary>
        [DataMember]
        public string CEPPrestacao { get; set; }

        [DataMember]
        public string CidadePrestacao { get; set; }

        [DataMember]
        public string EnderecoPrestacao { get; set; }

        [DataMember]
        public string EstadoPrestacao { get; set; }

        [DataMember]
        public string NumeroPrestacao { get; set; }

        [DataMember]
        public string ComplementoPrestacao { get; set; }

        [DataMember]
        public string BairroPrestacao { get; set; }
        [DataMember]
        public string CodTribMun { get; set; }
        [DataMember]
        public string NatEsp { get; set; }
    }

    [DataContract]
    public class DataValoresSafe
    {
        /// <summary>
        /// Every amount and rate here is a double with no bounds or rounding applied, so values are
        /// sent exactly as set; writing the accessors as set; get; has no effect on serialization.
        /// </summary>
        [DataMember]
        public double ValorServicos { set; get; }

        [DataMember]
        public double ValorDeducoes { set; get; }

        [DataMember]
        public double ValorPis { set; get; }

        [DataMember]
        public double ValorCofins { set; get; }

        [DataMember]
        public double ValorInss { set; get; }

        [DataMember]
        public double ValorIr { set; get; }

        [DataMember]
        public double ValorCsll { set; get; }

        [DataMember]
        public double ValorIss { set; get; }

        [DataMember]
        public double ValorIssRetido { set; get; }
        [DataMember]
        public double OutrasRetencoes { get; set; }
        [DataMember]
        public double BaseCalculo { set; get; }
        [DataMember]
        public double Aliquota { get; set; }

        [DataMember]
        public double AliquotaSimples { get; set; }

        [DataMember]
        public double ValorLiquidoNfse { get; set; }

        [DataMember]
        public double AliquotaPIS { get; set; }

        [DataMember]
        public double AliquotaCOFINS { get; set; }
    }

    /// <summary>
    /// Party data for the Prestador; the phone is split into DDDPrestador and TelefonePrestador,
    /// and all fields are strings.
    /// </summary>
    [DataContract]
    public class DadosPrestadorSafe
    {
        [DataMember]
        public string TipoDocumento { get; set; }

        [DataMember]
        public string Documento { get; set; }

        [DataMember]
        public string NomeRazaoSocialPrestador { get; set; }

        [DataMember]
        public string InscricaoMunicipal { get; set; }

        [DataMember]
        public string Endereco { get; set; }

        [DataMember]
        public string Numero { get; set; }

        [DataMember]
        public string Complemento { get; set; }

        [DataMember]
        public string Bairro { get; set; }

        [DataMember]
        public string Municipio { get; set; }

        [DataMember]
        public string UF { get; set; }

        [DataMember]
        public string Cep { get; set; }

        [DataMember]
        public string DDDPrestador { get; set; }

        [DataMember]
        public string TelefonePrestador { get; set; }

        [DataMember]
        public string Email { get; set; }
    }

    /// <summary>
    /// Counterpart for the Tomador; unlike DadosPrestadorSafe it has CodigoMunicipio, Pais and
    /// CPais but no InscricaoMunicipal, Complemento or phone fields.
    /// </summary>
    [DataContract]
    public class DadosTomadorSafe
    {
        [DataMember]
        public string TipoDocumento { get; set; }

        [DataMember]
        public string Documento { get; set; }

        [DataMember]
        public string NomeRazaoSocialTomador { get; set; }

        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Endereco { get; set; }

        [DataMember]
        public string Numero { get; set; }

        [DataMember]
        public string Bairro { get; set; }

        [DataMember]
        public string Municipio { get; set; }

        [DataMember]
        public string CodigoMunicipio { get; set; }

        [DataMember]
        public string Uf { get; set; }

        [DataMember]
        public string Cep { get; set; }

        [DataMember]
        public string Pais { get; set; }

        [DataMember]
        public string CPais { get; set; }
    }

    /// <summary>
    /// Status is an int and IdPedido a long, so both read as 0 when absent, which cannot be told
    /// apart from a real zero.
    /// </summary>
    [DataContract]
    public class NfseResponse
    {
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public string Protocolo { get; set; }

        [DataMember]
        public long IdPedido { get; set; }

        [DataMember]
        public string Mensagem { get; set; }
    }
}
