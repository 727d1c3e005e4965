/*
 * Plain property bag for user details with no data contract attributes; age, residence and gender
 * are ints, while birthday is kept as a string.
 */
namespace GartaRex
{
    public class ApiUserDetail
    {
        public bool is_ng_nick_name { get; set; }
        public string name { get; set; }
        public int age { get; set; }
        public int residence { get; set; }
        public string description { get; set; }
        public string image { get; set; }
        public int user_id { get; set; }
        public string birthday { get; set; }
        public int gender { get; set; }
    }
}
