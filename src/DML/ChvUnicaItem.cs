using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa uma chave única na requisição de emissão de título de capitalização da PlayCap.
    /// </summary>
    [DataContract]
    public class ChvUnicaItem
    {
        /// <summary>
        /// Propriedade que armazena a chave única.
        /// </summary>
        [DataMember]
        public string ChvUnica
        {
            // Each item serializes as an object with a single ChvUnica key.
            get; set;
        }   
    }
}
