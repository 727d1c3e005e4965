/*
 * Holds a user's gift lists: enquete stays untyped objects, while each normal entry pairs a
 * gift_id with its free_num count.
 */
namespace GartaRex
{
    public class API_Current_User_Gift_List
    {
        public object[] enquete { get; set; }
        public API_Current_User_Normal[] normal { get; set; }
    }

    public class API_Current_User_Normal
    {
        public int gift_id { get; set; }
        public int free_num { get; set; }
    }

}
