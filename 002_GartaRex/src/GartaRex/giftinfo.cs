/*
 * Copies one Gift_List item into a flat gift record whose properties can all be set.
 */
namespace GartaRex {
    public class giftinfo {
        public int icon { get; set; }
        public bool is_hidden { get; set; }
        public int order_no { get; set; }
        public int gift_type { get; set; }
        public string image { get; set; }
        public int gift_id { get; set; }
        public string image2 { get; set; }
        public bool free { get; set; }
        public int point { get; set; }
        public bool is_delete_from_stage { get; set; }
        public string gift_name { get; set; }
        public int scale { get; set; }
        public int label { get; set; }
        public int dialog_id { get; set; }
        /// <summary>
        /// free_num is the only property the constructor does not copy, so it stays 0 until
        /// assigned; CurrentUserInfo_gift also pairs a gift_id with a free_num.
        /// </summary>
        public int free_num
        {
            get; set;
        }

        /// <summary>
        /// Each value is assigned once here, so later reassignments on giftitem are not reflected
        /// in this record.
        /// </summary>
        public giftinfo(GartaRex.Gift_List giftitem) {
            this.icon = giftitem.icon;
            this.is_hidden = giftitem.is_hidden;
            this.order_no = giftitem.order_no;
            this.gift_type = giftitem.gift_type;
            this.image = giftitem.image;
            this.gift_id = giftitem.gift_id;
            this.image2 = giftitem.image2;
            this.free = giftitem.free;
            this.point = giftitem.point;
            this.is_delete_from_stage = giftitem.is_delete_from_stage;
            this.gift_name = giftitem.gift_name;
            this.scale = giftitem.scale;
            this.label = giftitem.label;
            this.dialog_id = giftitem.dialog_id;

        }
    }
}
