/*
 * A chat message passed to the base chat constructor, plus the four reading flags and a result
 * string recorded with it. This lets a debug view show how one comment was handled.
 */
using GartaRex;

namespace valrodexBouyomiChan
{
    public class deb_chat : chat
    {
        public string result { get; set; }

        public bool ReadComment { get; set; }
        public bool ReadUneiComment { get; set; }
        public bool ReadUneiCommand { get; set; }
        public bool ReadBSPCommand { get; set; }

        public deb_chat(chat msg , bool comment, bool unei , bool cmd , bool bsp , string result) : base( msg )
        {
            this.ReadComment = comment;
            this.ReadUneiComment = unei;
            this.ReadUneiCommand = cmd;
            this.ReadBSPCommand = bsp;

            this.result = result;

        }
    }//public class deb_chat
}
