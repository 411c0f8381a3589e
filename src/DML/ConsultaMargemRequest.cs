/*
 * Request body with a cpf string and three ints under explicit camel-case keys. Integers left
 * unset are sent as 0.
 */
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class ConsultaMargemRequest
    {
        [DataMember(Name = "cpf")]
        public string cpf { get; set; }

        [DataMember(Name = "codEmp")]
        public int codEmp { get; set; }

        [DataMember(Name = "codProm")]
        public int codProm { get; set; }

        [DataMember(Name = "qtdPeriodos")]
        public int qtdPeriodos { get; set; }
    }


}
