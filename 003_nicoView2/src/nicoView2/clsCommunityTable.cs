using GartaRex;

namespace nicoView2
{
    /// <summary>
    /// 接続中のコミュ(ルーム)ごとの情報。同じコミュの放送はNGテーブルを共有する
    /// </summary>
    public class clsCommunityTable
    {
        public string coid;
        public NgManager NGManager = new NgManager();

        public clsCommunityTable(string coid, string communityName, int communityLevel)
        {
            this.coid = coid;
        }
    }
}
