using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa a taxa mensal e anual de um contrato do PEAK no formato do Webhook de criação do contrato.
    /// </summary>
    [DataContract]
    public class PeakWebhookCriacaoContratoTaxas
    {
        /// <summary>
        /// Propriedade que armazena o valor da taxa anual do contrato.
        /// </summary>
        [DataMember]
        public double ano
        {
            // The member name is the wire key because DataMember sets no Name. Renaming ano or mes
            // changes the key that is read or written. A missing key leaves the value at 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena o valor da taxa mensal do contrato.
        /// </summary>
        [DataMember]
        public double mes
        {
            // This is a double, so a missing or null rate reads as 0. It cannot be told apart from
            // a real zero rate.
            get; set;
        }
    }
}
