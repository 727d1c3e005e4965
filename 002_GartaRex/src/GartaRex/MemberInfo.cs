namespace GartaRex
{
    //メンバー削除用
    public class MemberInfo
    {
        private string _userid;
        private string _DisplayName;

        public string userid { get { return _userid; } }
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }

        public MemberInfo()
        {
            _userid = "";
            _DisplayName = "";
        }
        public MemberInfo(string uid, string name)
        {
            _userid = uid;
            _DisplayName = name;
        }

        /// <summary>
        /// Hashing and equality use only the user id, so two members with the same id and different
        /// names are equal.
        /// </summary>
        public override int GetHashCode()
        {
            return _userid.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // The direct cast throws InvalidCastException for a non-MemberInfo argument, and a
            // null argument throws NullReferenceException.
            MemberInfo c = (MemberInfo)obj;
            return this._userid.Equals(c.userid);
        }
    }
}
