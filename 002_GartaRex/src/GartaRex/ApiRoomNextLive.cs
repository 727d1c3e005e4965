/*
 * Pairs a text string with an epoch number that is int? and so can be null.
 */
namespace GartaRex
{
    public class ApiRoomNextLive
    {
        public int? epoch { get; set; }
        public string text { get; set; }
    }
}
