/*
 * Plain record of a community log entry, with public fields for ids, names, a date and a long
 * count; ToString returns communityName.
 */
using System;

namespace GartaRex
{
    /// <summary>
    /// コミュニティログのコメント数を取得する
    /// </summary>
    public class CommunityLogInfo
    {
        public string communityId;
        public string communityName;
        public string owner;
        public string liveName;
        public DateTime date;
        public long count;

        public override string ToString()
        {
            return communityName;
        }
    }
}
