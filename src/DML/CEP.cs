/*
 * Holds one postal-code row as settable text fields, the code included, with the street split into
 * type, preposition and name.
 */
using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Postal code record from the CEP table.
    /// </summary>
    [Serializable()]
    public class CEP
    {
        public string NumeroCEP { get; set; }

        public string TipoLogradouro { get; set; }

        public string Preposicao { get; set; }

        public string Logradouro { get; set; }

        public string Bairro { get; set; }

        public string Cidade { get; set; }

        public string UF { get; set; }
    }
}
