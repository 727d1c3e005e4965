/*
 * Reads per-user voice settings out of a chat message and keeps them as speed, tone, volume and
 * voice type. IsSettingMessage tests whether a message starts with the setting keyword. Parse then
 * scans for keyword(number) or keyword(letter) pieces, clamps each number into a fixed range,
 * stores it, and reports whether anything matched. A value of -1 or VoiceType.Default means not
 * set, and the deserialization hook puts those markers back before stored values are read.
 */
using System;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;

namespace valrodexBouyomiChan
{
    [Serializable()]
    class UserProfile
    {
        /// <summary>
        /// -1 marks a value the user never set; Parse only writes values inside the ranges below.
        /// </summary>
        public int speed = -1;
        public int tone = -1;
        public int volume = -1;
        public FNF.Utility.VoiceType type = FNF.Utility.VoiceType.Default;

        const string SETTING_SYMBOL = "設定";
        /// <summary>
        /// Has four alternatives, each filling one named group. Keywords may be Japanese or
        /// English, parentheses may be ASCII or full-width, and the type group takes any single
        /// character. For example, 設定 速度（１２０）声(y) yields two matches.
        /// </summary>
        const string SETTING_PATTERN = @"((音程|tone)[\(（](?<tone>\d+)[\)）])|((速度|speed)[\(（](?<speed>\d+)[\)）])|((音量|volume)[\(（](?<volume>\d+)[\)）])|((タイプ|種類|声|音声|type|voice)[\(（](?<type>.)[\)）])";
        const int TONE_MIN = 50;
        const int TONE_MAX = 200;
        const int SPEED_MIN = 50;
        const int SPEED_MAX = 200;
        const int VOLUME_MIN = 1;
        const int VOLUME_MAX = 100;
        public static bool IsSettingMessage(string message)
        {
            // Uses the culture-sensitive StartsWith; a null message throws NullReferenceException.
            return message.StartsWith(SETTING_SYMBOL);
        }

        public bool Parse(string message)
        {
            bool found = false;
            MatchCollection mc = Regex.Matches(message, SETTING_PATTERN, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            foreach (Match m in mc)
            {
                if (m.Groups["tone"].Success)
                {
                    // Worked numbers: 300 becomes 200, 10 becomes 50, and a failed parse's -1 also
                    // becomes 50, so a malformed number sets the minimum rather than being
                    // ignored.
                    int v = parseNumber(m.Groups["tone"].Value);
                    v = Math.Min(v, TONE_MAX);
                    v = Math.Max(v, TONE_MIN);
                    tone = v;
                    found = true;
                }
                else if (m.Groups["speed"].Success)
                {
                    int v = parseNumber(m.Groups["speed"].Value);
                    v = Math.Min(v, SPEED_MAX);
                    v = Math.Max(v, SPEED_MIN);
                    speed = v;
                    found = true;
                }
                else if (m.Groups["volume"].Success)
                {
                    int v = parseNumber(m.Groups["volume"].Value);
                    v = Math.Min(v, VOLUME_MAX);
                    v = Math.Max(v, VOLUME_MIN);
                    volume = v;
                    found = true;
                }
                else if (m.Groups["type"].Success)
                {
                    // An unrecognised letter maps to Default, the same value as not set, yet found
                    // still becomes true.
                    type = charToType(m.Groups["type"].Value[0]);
                    found = true;
                }
            }
            // A later match of the same kind overwrites an earlier one; true if at least one group
            // matched.
            return found;
        }

        static int parseNumber(string s)
        {
            // \d also matches full-width digits, which Int32.TryParse rejects, so each ０-９ is
            // shifted to ASCII. For example, '７' minus '０' is 7, giving '7'.
            s = Regex.Replace(s, "([０-９])", m => {
                return ((char)('0' + (m.Value[0] - '０'))).ToString();
            });
            int val = 0;
            if (Int32.TryParse(s, out val))
            {
                return val;
            }
            // Reached for digits from other scripts, which \d also accepts, and for numbers beyond
            // the Int32 range.
            return -1;
        }

        static FNF.Utility.VoiceType charToType(char ch)
        {
            switch (ch)
            {
                case 'Y': case 'y': case 'Ｙ': case 'ｙ':
                    return FNF.Utility.VoiceType.Female1;
                case 'B': case 'b': case 'Ｂ': case 'ｂ':
                    return FNF.Utility.VoiceType.Female2;
                case 'H': case 'h': case 'Ｈ': case 'ｈ':
                    return FNF.Utility.VoiceType.Male1;
                case 'D': case 'd': case 'Ｄ': case 'ｄ':
                    return FNF.Utility.VoiceType.Male2;
                case 'A':
                case 'a':
                case 'Ａ':
                case 'ａ':
                    return FNF.Utility.VoiceType.Imd1;
                case 'R':
                case 'r':
                case 'Ｒ':
                case 'ｒ':
                    return FNF.Utility.VoiceType.Robot1;
                case 'T':
                case 't':
                case 'Ｔ':
                case 'ｔ':
                    return FNF.Utility.VoiceType.Machine1;
                case 'G':
                case 'g':
                case 'Ｇ':
                case 'ｇ':
                    return FNF.Utility.VoiceType.Machine2;
                default:
                    return FNF.Utility.VoiceType.Default;
            }
        }

        /// <summary>
        /// Runs before stored fields are filled in. Field initializers are not run by this kind of
        /// deserialization, so a field missing from the stream keeps its not-set marker instead of
        /// zero.
        /// </summary>
        [OnDeserializing]
        void ResetToNotSet(StreamingContext sc)
        {
            speed = -1;
            tone = -1;
            volume = -1;
            type = FNF.Utility.VoiceType.Default;
        }
    
    }//class UserProfile

}
