using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa a requisição de Emissão de Títulos de Capitalização à API da PlayCap.
    /// </summary>
    [DataContract]
    public class APIPlayCapEmissaoTituloCapitalizacaoRequest
    {
        /// <summary>
        /// Propriedade que armazena o tipo de serviço.
        /// </summary>
        [DataMember]
        public string TipoServico
        {
            // PascalCase keys are taken from the property names. Renaming a property changes the
            // request the API receives.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a operação atualmente realizada (incluir, prorrogar, etc).
        /// </summary>
        [DataMember]
        public string Operacao
        {
            // Free text; the set of operations is not enforced here.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor dos títulos.
        /// </summary>
        [DataMember]
        public double VlrTitulos
        {
            // A double, subject to binary rounding.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a quantidade de títulos.
        /// </summary>
        [DataMember]
        public int QtDTitulos
        {
            // The key is spelled QtDTitulos, with a capital D, and that spelling is what is sent.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a lista de chaves únicas.
        /// </summary>
        [DataMember]
        public ListaChvUnica ListaChvUnica
        {
            // A wrapper object, so the JSON nests a ChvUnica array inside ListaChvUnica.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a estrutura de dados da emissão com conta bancária.
        /// </summary>
        [DataMember]
        public ConjuntoCessionario ConjuntoCessionario
        {
            // Another wrapper, which nests the DadosCessionario array inside it.
            get; set;
        }

    }
}
