/*
 * Holds room, live and user point state from one payload, binding each member by its exact
 * property name. The camelCase names and is_only_hls must match the payload keys as spelled.
 * csrfToken here is keyed differently from APICsrfToken.csrf_token.
 */
using System.Runtime.Serialization;

namespace GartaRex
{
    [DataContract]
    public class SRInit
    {
        [DataMember]
        public string avatarImage { get; set; }
        [DataMember]
        public string backgroundImageUrl { get; set; }
        [DataMember]
        public int startedAt { get; set; }
        [DataMember]
        public string roomUrlKey { get; set; }
        [DataMember]
        public bool is_only_hls { get; set; }
        [DataMember]
        public bool isLive { get; set; }
        [DataMember]
        public string roomName { get; set; }
        [DataMember]
        public bool isOwner { get; set; }
        [DataMember]
        public bool isTest { get; set; }
        [DataMember]
        public int nextLevelUserPoint { get; set; }
        [DataMember]
        public string screenId { get; set; }
        [DataMember]
        public bool isDisablePointUseConfirmation { get; set; }
        /// <summary>
        /// currentUserPoint, currentLevelUserPoint and nextLevelUserPoint are independent ints, and
        /// no relationship between them is enforced here.
        /// </summary>
        [DataMember]
        public int currentUserPoint { get; set; }
        [DataMember]
        public int currentLevelUserPoint { get; set; }
        [DataMember]
        public string liveUserKey { get; set; }
        [DataMember]
        public int roomId { get; set; }
        [DataMember]
        public int liveId { get; set; }
        [DataMember]
        public string csrfToken { get; set; }
        [DataMember]
        public bool canComment { get; set; }
    }
}
