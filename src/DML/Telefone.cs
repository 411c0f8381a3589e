using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Phone number of a customer, broker, store, manager or operator. Element type of Telefones.
    /// </summary>
    [Serializable()]
    public class Telefone
    {
        public TiposConsig.TipoTelefone TipoTelefone { get; set; }

        public string DDD { get; set; }

        public string NumeroTelefone { get; set; }

        public TiposConsig.TipoOperadora Operadora { get; set; }

        public bool NaoPerturbe { get; set; }
    }
}
