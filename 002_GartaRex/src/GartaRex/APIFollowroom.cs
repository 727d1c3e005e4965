/*
 * Describes one page of a followed-room listing as data-contract types: APIFollowroom carries the
 * paging counters and an array of Followroom_Room entries, one per room. Every member is a
 * [DataMember] with no Name, so the property names must equal the incoming keys exactly.
 */
using System.Runtime.Serialization;

namespace GartaRex
{
    [DataContract]
    public class APIFollowroom
    {
        /// <summary>
        /// Nullable, so a null next page can be read without a deserialization error, unlike the
        /// plain int page counters below it.
        /// </summary>
        [DataMember] public int? next_page { get; set; }
        [DataMember] public Followroom_Room[] rooms { get; set; }
        [DataMember] public object previous_page { get; set; }
        [DataMember] public int total_entries { get; set; }
        [DataMember] public int last_page { get; set; }
        [DataMember] public int first_page { get; set; }
        [DataMember] public int current_page { get; set; }
    }

    [DataContract]
    public class Followroom_Room
    {
        [DataMember] public int is_official { get; set; }
        [DataMember] public string image_l { get; set; }
        [DataMember] public string room_description { get; set; }
        [DataMember] public string room_url_key { get; set; }
        [DataMember] public string next_live { get; set; }
        [DataMember] public string image_m { get; set; }
        [DataMember] public object has_next_live { get; set; }
        [DataMember] public int is_online { get; set; }
        [DataMember] public string room_id { get; set; }
        [DataMember] public string room_name { get; set; }
        [DataMember] public int open_fan_club { get; set; }
    }

}
