/*
 * Holds one gift definition as plain properties: its id, name, image strings, point value and
 * display fields such as order_no and is_hidden. With no serialization attributes, incoming keys
 * must match these names.
 */
namespace GartaRex
{
    public class Gift_List
    {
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
    }
}
