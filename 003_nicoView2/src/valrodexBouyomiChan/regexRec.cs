/*
 * A numbered, titled pair of before and after strings. The parameterless constructor leaves seq at
 * 0 and the strings null.
 */
namespace valrodexBouyomiChan
{
    public class regexRec
    {
        public int seq { get; set; }
        public string title { get; set; }
        public string preStr { get; set; }
        public string aftStr { get; set; }
        public regexRec()
        {
        }
        public regexRec(int Seq, string Title, string PreStr, string AftStr)
        {
            seq = Seq;
            title = Title;
            preStr = PreStr;
            aftStr = AftStr;
        }
    }
}
