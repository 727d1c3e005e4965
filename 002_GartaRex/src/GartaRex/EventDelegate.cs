using System;

namespace GartaRex
{
    /// <summary>
    /// 受信スレッド情報
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedThreadEventHandler(object sender, ReceivedThreadEventArgs e);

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

    /// <summary>
    /// チャンキの終了検出の通知イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedResultEventHandler(object sender, ReceivedResultEventArgs e);

    /// <summary>
    /// 受信したメッセージを転送するイベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void ReceivedDataEventHandler(object sender, ReceivedDataEventArgs e);

    /// <summary>
    /// 接続状態の通知イベント
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public delegate void DisConnectEventHandler(object sender, ConnectEventArgs e);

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
