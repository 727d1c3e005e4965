// Stand-in for FNF.Utility, the client library of the BouyomiChan reading-aloud program (Windows only; no package
// serves it). It holds only the voice types valrodexBouyomiChan.UserProfile uses.
namespace FNF.Utility
{
    public enum VoiceType
    {
        Default, Female1, Female2, Male1, Male2, Imd1, Robot1, Machine1, Machine2
    }
}
