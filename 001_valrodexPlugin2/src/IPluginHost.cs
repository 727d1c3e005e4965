using System.Windows.Forms;
using System.Net;

namespace valrodexPlugin2
{
    using System.Xml;　　//XML読み込みに必要な名前空間
    using GartaRex;

    /// <summary>
    /// アプリケーションのインターフェイスの実装
    /// </summary>
    public interface IPluginHost : ICommnetAgent
    {
        // [プラグインの設定：端末データの保存ディレクトリ"ApplicationDataFolder"]
        string ApplicationDataFolder { get; }

        // [プラグインの設定：cookie情報の格納場所]
        CookieContainer CookieContainer { get; }

        // [プラグインの設定：プラグイン設置場所"plugins"]
        string PluginsFolder { get; }

        // [プラグインの設定：ico格納場所"icon"]
        string IconFolder { get; }

        // [プラグインの設定：skin格納場所"skin"]
        string SkinFolder { get; }

        // [プラグインインターフェイスのバージョン]
        int InterfaceVersion { get; }

        // [アプリケーションの名前]
        string ApplicationName { get; }

        // [アプリケーションのバージョン]
        string ApplicationVersion { get; }


        /// <summary>
        /// ウィンドウオーナーオブジェクトを取得します。
        /// </summary>
        object Win32WindowOwner { get; }

        /// <summary>
        /// プラグインで生成したウィンドウにおいて選択状態となっているコメントをメインウィンドウ側でも選択状態にします。
        /// </summary>
        bool SelectChat(GartaRex.chat chat);

        /// <summary>
        /// ホスト側のメインウィンドウのステータスバーに文字列を表示することを要求します
        /// </summary>
        void ShowStatusMessage(string message);

        /// <summary>
        /// ホスト側のメインウィンドウのトークの文字列を表示することを要求します
        /// </summary>
        void ShowFaitalMessage(string message);

        /// <summary>
        /// コメントをメインアプリケーションのコメントリストに投稿する
        /// </summary>
        void AddTalk(string message);

        /// <summary>
        /// メインアプリケーションのコメントリストに個々のチャットを追加するように要求します。
        /// </summary>
        void AddChat(GartaRex.chat chat);

        /// <summary>
        /// メインアプリケーションのコメントリストにチャットの配列を追加するように要求します。
        /// </summary>
        void AddChats(GartaRex.chat[] chats);

        /// <summary>
        /// 現在の全チャットコメントのリストを配列に取り込んで返します。
        /// </summary>
        GartaRex.chat[] Chats { get; }

        /// <summary>
        /// 選択されているチャットを取得する
        /// </summary>
        GartaRex.chat GetSelectedChat(object menuItem);
        /// <summary>
        /// Without a menu item, this overload returns the selection in the main window.
        /// </summary>
        GartaRex.chat GetSelectedChat();

        /// <summary>
        /// ライブ情報を取得する
        /// </summary>
        GartaRex.broadcast CurrentCast { get; }
        /// <summary>
        /// Returns an array for a single live ID, so a caller should allow for zero or several
        /// entries.
        /// </summary>
        GartaRex.broadcast[] getLiveList(string liveid);

        /// <summary>
        /// コミュニティの情報を取得する
        /// </summary>
        GartaRex.UserInfo[] getCommunityMember(string coid, bool database);
        /// <summary>
        /// Looks a user up within one community, so the same user ID may give different results for
        /// another coid.
        /// </summary>
        GartaRex.UserInfo getUserInfo(string userid, string coid);

        /// <summary>
        /// プレイヤーステータス(リンク情報)の取得
        /// </summary>
        string getPlayerStatus(string liveid);

        /// <summary>
        /// ライブ延長メニュー
        /// </summary>
        System.Windows.Forms.ToolStripDropDown SetupMenu { get; }

        /// <summary>
        /// コメントビューワのコメント右クリックメニュー取得
        /// </summary>
        System.Windows.Forms.ContextMenuStrip ChatMenu { get; }

        /// <summary>
        /// ツールバー取得
        /// </summary>
        System.Windows.Forms.ToolStrip TopToolStrip { get; }

        /// <summary>
        /// ユーザー情報を編集させる
        /// </summary>
        void EditUserProfile(GartaRex.UserInfo userInfo);

        /// <summary>
        /// ユーザーのコメントを表示
        /// </summary>
        void DispUserComment(GartaRex.UserInfo userInfo);

        /// <summary>
        /// 現在の参加者数を取得
        /// </summary>
        int ActiveUserCount { get; }

        /// <summary>
        /// 直近1分の参加者数を取得
        /// </summary>
        int ActiveUserCount1min { get; }

        /// <summary>
        /// 直近1分の一般コメント数を取得
        /// </summary>
        int CommentPer1Min { get; }

        /// <summary>
        /// リンクをブラウザで開く
        /// </summary>
        /// <param name="url"></param>

        void OpenLink(string url, GartaRex.BrowserSelect browser);
        /// <summary>
        /// Chooses the browser by name and profile, unlike the overload that takes a BrowserSelect
        /// value.
        /// </summary>
        void OpenLink(string url, string browsername, string profileId);

        //ログインキー
        int selfID { get; }

        /// <summary>
        /// 選択されているブラウザの取得
        /// </summary>
        string SelectedBrowser { get; }

        /// <summary>
        /// ネットワーク接続を確認する
        /// </summary>
        /// <returns>true:ネットワーク接続がある</returns>
        bool IsNetworkAvailable { get; }
    }
}
