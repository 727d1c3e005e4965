/*
 * Holds the settings of one live as plain properties, read by name from incoming data. These are
 * the room and live ids, status and type codes, banner and background image addresses, and the
 * bcsvr host, port and key.
 */
namespace GartaRex
{
    public class LiveInfo
    {
        public int enquete_gift_num { get; set; }
        public bool is_enquete { get; set; }
        public bool is_recording_prohibited { get; set; }
        public int live_id { get; set; }
        public bool is_enquete_result { get; set; }
        public string room_name { get; set; }
        public string background_image_url { get; set; }
        public int age_verification_status { get; set; }
        public int bcsvr_port { get; set; }
        public int video_type { get; set; }
        public string banner_image_url { get; set; }
        public string banner_destination_url { get; set; }
        public int live_type { get; set; }
        public bool is_free_gift_only { get; set; }
        public int premium_room_type { get; set; }
        public string bcsvr_host { get; set; }
        /// <summary>
        /// live_status, live_type and video_type are plain int codes, and no values for them are
        /// defined here.
        /// </summary>
        public int live_status { get; set; }
        public string bcsvr_key { get; set; }
        public int room_id { get; set; }
    }
}
