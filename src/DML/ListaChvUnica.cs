using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa a lista de chaves únicas na requisição de emissão de título de capitalização da PlayCap.
    /// </summary>
    [DataContract]
    public class ListaChvUnica
    {
        /// <summary>
        /// Propriedade que armazena as chaves únicas.
        /// </summary>
        [DataMember]
        public List<ChvUnicaItem> ChvUnica
        {
            // The list shares the key name ChvUnica with the item's property, so the JSON repeats
            // the name at two levels.
            get; set;
        }
    }
}
