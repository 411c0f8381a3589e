/*
 * Maps a postal-code lookup reply onto a data contract. Each property is tied to a lowercase
 * member name, so a DataContract-based serializer fills the PascalCase properties from matching
 * keys. Every field is a string, so values stay as text and nothing is parsed into numbers.
 */
using System.Runtime.Serialization;

[DataContractAttribute()]
public class CepResponse
{
    /// <summary>
    /// Member names are case-sensitive. A key spelled any other way in the reply is ignored, and
    /// its property stays null.
    /// </summary>
    [DataMemberAttribute(Name = "cep")]
    public string Cep { get; set; }     
    
    [DataMemberAttribute(Name = "logradouro")]
    public string Logradouro { get; set; }
         
    [DataMemberAttribute(Name = "complemento")]    
    public string Complemento { get; set; }

    [DataMemberAttribute(Name = "unidade")]
    public string Unidade { get; set; }

    [DataMemberAttribute(Name = "bairro")]
    public string Bairro { get; set; }

    [DataMemberAttribute(Name = "localidade")]
    public string Localidade { get; set; }

    [DataMemberAttribute(Name = "uf")]
    public string Uf { get; set; }

    [DataMemberAttribute(Name = "estado")]
    public string Estado { get; set; }

    [DataMemberAttribute(Name = "regiao")]
    public string Regiao { get; set; }

    [DataMemberAttribute(Name = "ibge")]
    public string Ibge { get; set; }

    [DataMemberAttribute(Name = "gia")]
    public string Gia { get; set; }

    [DataMemberAttribute(Name = "ddd")]
    public string Ddd { get; set; }

    [DataMemberAttribute(Name = "siafi")]
    public string Siafi { get; set; }
}
