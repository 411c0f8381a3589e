using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados de taxa das informações do Webhook de Contrato do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsDataTaxas
    {
        /// <summary>
        /// Propriedade que armazena a o valor da taxa anual.
        /// </summary>
        [DataMember]
        public double ano
        {
            // A double; missing reads as 0.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a o valor da taxa mensal.
        /// </summary>
        [DataMember]
        public double mes
        {
            // A double; missing reads as 0. No conversion between the monthly and yearly rates is
            // done here.
            get; set;
        }
    }
}
