using System;

namespace GartaRex
{
    /// <summary>
    /// 受信スレッド情報
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedThreadEventHandler(object sender, ReceivedThreadEventArgs e);
    // イベント引数クラスの宣言
    public class ReceivedThreadEventArgs : EventArgs
    {
        /// <summary>
        /// 番組ID
        /// </summary>
        public string LiveId { get; set; }
        /// <summary>
        /// 接続IP
        /// </summary>
        public string Address { get; set; }
        /// <summary>
        /// 接続ポート
        /// </summary>
        public int Port { get; set; }
        /// <summary>
        /// スレッド番号
        /// </summary>
        public int ThreadID { get; set; }
        /// <summary>
        /// サーバーミスかどうか
        /// </summary>
        public bool ServerMiss { get; set; }
        /// <summary>
        /// メッセージを上げるスレッドの名称
        /// </summary>
        public string messageThreadName { get; set; }
        /// <summary>
        /// 過去ログからのスレッドかどうか
        /// </summary>
        public bool isPastThread { get; set; }
    }

    /// <summary>
    /// エラーの内容
    /// </summary>
    public enum ErrorType
    {
        /// <summary>
        /// エラー通知の無し
        /// </summary>
        Nothing,
        /// <summary>
        /// ログインしていない
        /// </summary>
        NotLogin,
        /// <summary>
        /// 放送が見つからない
        /// </summary>
        NotFound,
        /// <summary>
        /// 原因不明のエラー
        /// </summary>
        Unknown,
        /// <summary>
        /// メンテナンス
        /// </summary>
        Maintenance,
        /// <summary>
        /// サーバーエラー
        /// </summary>
        ServerError,
        /// <summary>
        /// 放送が消された
        /// </summary>
        Deleted,
        /// <summary>
        /// 放送が締め切られた
        /// </summary>
        Closed,
        /// <summary>
        /// サーバーエラー
        /// </summary>
        ParseError,
        /// <summary>
        /// 視聴制限
        /// </summary>
        Limitation,
        /// <summary>
        /// が満員
        /// </summary>
        Full,
        /// <summary>
        /// 未定義
        /// </summary>
        Undefined,
        /// <summary>
        /// 視聴権利がない
        /// </summary>
        PermissionDenied,
        /// <summary>
        /// コミュニティ限定放送
        /// </summary>
        CommunityOnly,
        /// <summary>
        /// アカウント停止中
        /// </summary>
        AccessLocked
    }

    /// <summary>
    /// エラー通知イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedErrorEventHandler(object sender, ReceivedErrorEventArgs e);
    // イベント引数クラスの宣言
    public class ReceivedErrorEventArgs : EventArgs
    {
        /// <summary>
        /// 放送ID
        /// </summary>
        public string LiveId { get; set; }
        /// <summary>
        /// エラーの内容
        /// </summary>
        public ErrorType Error { get; set; }
        /// <summary>
        /// 詳細のエラー
        /// </summary>
        public string Message { get; set; }
    }

    /// <summary>
    /// コメントビューワーから通知されるメッセージに付随する情報
    /// </summary>
    public class messageObject
    {
        /// <summary>
        /// スレッド番号
        /// </summary>
        public int thread { get; set; }
        /// <summary>
        /// 通知するメッセージ
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 過去ログかどうか
        /// </summary>
        public bool isPastThread { get; set; }
    }

    /// <summary>
    /// Messageサーバー通知イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedMessageEventHandler(object sender, ReceivedMessageEventArgs e);
    // イベント引数クラスの宣言
    public class ReceivedMessageEventArgs : EventArgs
    {
        /// <summary>
        /// xml通信でmessageに付随する情報
        /// </summary>
        public string campaignUrl { get; set; }
        /// <summary>
        /// エラーの内容
        /// </summary>
        public ErrorType Error { get; set; }
        /// <summary>
        /// 通知する情報のオブジェクト
        /// </summary>
        public messageObject messageInfo { get; set; }
    }

    /// <summary>
    /// チャンキの終了検出の通知イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedResultEventHandler(object sender, ReceivedResultEventArgs e);
    // イベント引数クラスの宣言
    public class ReceivedResultEventArgs : EventArgs
    {
        /// <summary>
        /// 終了フラグのresultの文字列
        /// </summary>
        public string result { get; set; }
    }

    /// <summary>
    /// 受信したメッセージを転送するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedDataEventHandler(object sender, ReceivedDataEventArgs e);
    // イベント引数クラスの宣言
    public class ReceivedDataEventArgs : EventArgs
    {
        /// <summary>
        /// 受言したデータ
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 自動コテが必要かどうかのフラグ
        /// </summary>
        public bool AutoNameFlag { get; set; }
        /// <summary>
        /// ラグの計測用タイムスタンプの精度(updateタグを受け取ったタイムで比較して正しいデータかを決定する用)
        /// </summary>
        public DateTime dateTime { get; set; }
        /// <summary>
        /// 静的なデータの種類
        /// </summary>
        public StaticType ReceivedType { get; set; }
        /// <summary>
        /// スレッド番号
        /// </summary>
        public int thread { get; set; }
    }

    /// <summary>
    /// 接続状態の通知イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DisConnectEventHandler(object sender, ConnectEventArgs e);
    // イベント引数クラスの宣言
    public class ConnectEventArgs : EventArgs
    {
        /// <summary>
        /// Messageサーバーの接続状態
        /// </summary>
        public ConnectState state { get; set; }
    }

    /// <summary>
    /// ダウンロード進捗の通知イベント
    /// </summary>
    public delegate void DownLoadProgressfix(object sender, DownloadEventArgs e);
    /// <summary>
    /// ダウンロード開始の通知イベント
    /// </summary>
    public delegate void DownLoadStartfix(object sender, DownloadEventArgs e);
    /// <summary>
    /// ダウンロード終了の通知イベント
    /// </summary>
    public delegate void DownloadEndfix(object sender, DownloadEventArgs e);
}
