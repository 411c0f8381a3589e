using System;

namespace TELVOVIO.BPOConsig.DML
{
    /// <summary>
    /// API token stored per system. The snake_case members keep the names of the token response
    /// fields.
    /// </summary>
    [Serializable()]
    public class APIToken
    {
        public int IDToken { get; set; }

        public string Sistema { get; set; }

        public string token_type { get; set; }

        public int expires_in { get; set; }

        public string access_token { get; set; }

        public string refresh_token { get; set; }

        public DateTime DataHoraCadastro { get; set; }
    }
}
