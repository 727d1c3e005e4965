namespace GartaRex
{
    public class APILiveGiftGroups
    {
        public Gift_Groups_Enquete[] enquete { get; set; }
        public Gift_Groups[] gift_groups { get; set; }
    }

    public class Gift_Groups_Enquete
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

    public class Gift_Groups
    {
        public bool is_default { get; set; }
        public string name { get; set; }
        public Gift_List[] gift_list { get; set; }
    }
}
