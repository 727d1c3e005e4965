/*
 * Wraps a SAPI voice token so a list shows its description, for the default language, followed by
 * a "(MS Speech)" tag.
 */
using SpeechLib;

namespace valrodexBouyomiChan
{
    public class VoiceSpeechCls
    {
        public SpObjectToken SpeakObject { get; set; }

        public VoiceSpeechCls(SpObjectToken token)
        {
            this.SpeakObject = token;
            return;
        }

        public override string ToString()
        {
            return SpeakObject.GetDescription(0) + "(MS Speech)";
        }
    }//class VoiceSpeechCls

}
