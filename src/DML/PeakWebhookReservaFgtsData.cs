using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// Classe que representa os dados do Webhook de Reserva FGTS do PEAK.
    /// </summary>
    [DataContract]
    public class PeakWebhookReservaFgtsData : IPeakWebhookData
    {
        /// <summary>
        /// Propriedade que armazena o identificador do contrato.
        /// </summary>
        [DataMember]
        public string id
        {
            // The contract identifier, kept as a string.
            get;set;
        }

        /// <summary>
        /// Propriedade que armazena os dados do tomador do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataTomador tomador
        {
            // The nested objects below are null when their keys are absent.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados da operação do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataOperacao operacao
        {
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena os dados do cliente do contrato.
        /// </summary>
        [DataMember]
        public PeakWebhookReservaFgtsDataCliente cliente
        {
            // May be null.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a lista de documentos do contrato.
        /// </summary>
        [DataMember]
        public List<object> documentos
        {
            // A List of object, so the items are untyped. Null if absent.
            get; set;
        }

        /// <summary>
        /// Propriedade que armazena a indicação de assinatura do contrato.
        /// </summary>
        [DataMember]
        public bool assinatura
        {
            // A bool defaults to false when the key is absent.
            get; set;
        }
    }
}
