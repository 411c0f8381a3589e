using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Capitalization title linked to a proposal, as stored in the database.
    /// </summary>
    [Serializable()]
    public class TituloCapitalizacao
    {
        public int ID { get; set; }

        public int NumeroProposta { get; set; }

        public DateTime DataEmissao { get; set; }

        public string NumeroTitulo { get; set; }

        public string NumeroSerie { get; set; }

        public string ChaveUnica { get; set; }

        public string NumeroSorte { get; set; }

        public string CodTipoNumero { get; set; }

        public string CodExterno { get; set; }
    }
}
