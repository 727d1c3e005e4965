/*
 * Identifies a member by user id, with a display name that can change. Equals and GetHashCode use
 * only _userid, so two instances with the same id but different DisplayName are equal, and a set
 * keeps just one of them. The parameterless constructor sets both fields to "".
 */
namespace GartaRex
{
    //メンバー削除用
    public class MemberInfo
    {
        private string _userid;
        private string _displayName;

        public string userid { get { return _userid; } }
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }

        public MemberInfo()
        {
            _userid = "";
            _displayName = "";
        }
        public MemberInfo(string uid, string name)
        {
            _userid = uid;
            _displayName = name;
        }

        public override int GetHashCode()
        {
            return _userid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            MemberInfo other = (MemberInfo)obj;
            return this._userid.Equals(other.userid);
        }
    }
}
