using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa o conjunto de cessionarios na requisição de emissão de título de capitalização da PlayCap.
    /// </summary>
    [DataContract]
    public class ConjuntoCessionario
    {
        /// <summary>
        /// Propriedade que armazena os dados do cessionario.
        /// </summary>
        [DataMember]
        public List<DadosCessionario> DadosCessionario
        {
            // The property has the same name as its element type. The JSON key is
            // DadosCessionario, holding an array.
            get; set;
        }
    }
}
