/*
 * Describes an access-token response as a data contract, so a serializer fills each member by its
 * matching name; expires_in stays a string.
 */
using System.Runtime.Serialization;

namespace valrodexBouyomiChan
{
    [DataContract()]
    public class AdmAccessToken
    {
        [DataMember()]
        public string access_token { get; set; }

        [DataMember()]
        public string token_type { get; set; }

        [DataMember()]
        public string expires_in { get; set; }

        [DataMember()]
        public string scope { get; set; }
    }
}
