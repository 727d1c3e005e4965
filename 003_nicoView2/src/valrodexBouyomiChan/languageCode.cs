/*
 * Pairs a language code with a display name that ToString returns for lists.
 */
namespace valrodexBouyomiChan
{
    public class languageCode
    {
        public string code;
        public string langName;
        public override string ToString()
        {
            return langName;
        }
    }//public class languageCode
}
