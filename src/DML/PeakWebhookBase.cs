/*
 * Generic callback envelope: status flag, event name, message, errors and contract id, wrapped
 * around a data member whose type TData supplies.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TELVOVIO.BPOConsig.DML
{
    [DataContract]
    public class PeakWebhookBase<TData> : IPeakWebhook<TData> where TData : IPeakWebhookData
    {
        [DataMember] public bool success { get; set; }
        [DataMember] public TData data { get; set; }
        /// <summary>
        /// event is a C# keyword, hence _event; Name restores the JSON key.
        /// </summary>
        [DataMember(Name = "event")] public string _event { get; set; }
        [DataMember] public string message { get; set; }
        [DataMember] public IList<string> errors { get; set; }
        [DataMember] public string contract_id { get; set; }
    }
}
