/*
 * Shape of a webhook payload: success flag, typed data, event name, message, error list and
 * contract id.
 */
using System.Collections.Generic;

namespace TELVOVIO.BPOConsig.DML
{
    public interface IPeakWebhook<TData>
    where TData : IPeakWebhookData
    {
        bool success { get; }
        TData data { get; }
        string _event { get; }
        string message { get; }
        IList<string> errors { get; }
        string contract_id { get; }
    }
}
