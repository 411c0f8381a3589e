using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Address of a customer, broker, store, manager or operator. Element type of Enderecos.
    /// </summary>
    [Serializable()]
    public class Endereco
    {
        public TiposConsig.TipoEndereco TipoEndereco { get; set; }

        public string CEP { get; set; }

        public string Logradouro { get; set; }

        public string Numero { get; set; }

        public string Complemento { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string UF { get; set; }

        public string Latitude { get; set; }

        public string Longitude { get; set; }
    }
}
