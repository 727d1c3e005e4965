/*
 * Carries one csrf_token string that the data contract serializer binds by its property name.
 */
using System.Runtime.Serialization;

namespace GartaRex
{
    [DataContract]
    public class APICsrfToken
    {
        [DataMember]
        public string csrf_token { get; set; }
    }
}
