using System;
using System.Windows.Forms;

namespace valrodexPlugin2
{
    public interface ICommnetAgent
    {
        //[コメントビューワの状態を受け取るイベント宣言]
        event EventHandler Initialized;
        /// <summary>
        /// Plugins should release their own resources when this event fires.
        /// </summary>
        event EventHandler PluginDispose;
        event EventHandler<ReceiveOpenBrowserEventArgs> OpenBrowser;
        /// <summary>
        /// ReceiveChat and ReceiveChat1 use the same argument type; the declaration alone does not
        /// say how they differ.
        /// </summary>
        event EventHandler<ReceiveChatEventArgs> ReceiveChat;
        event EventHandler<ReceiveChatEventArgs> ReceiveChat1;
        event EventHandler<VoiceTalkEventArgs> VoiceTalk;//音声合成系
        event EventHandler<CommuninyInfoEventArgs> AlertConfig;
        event EventHandler<ReceiveContentStatusEventArgs> ConnectedServer;
        event EventHandler<ReceiveContentStatusEventArgs> SuccessExtend;
        event EventHandler<ReceiveContentStatusEventArgs> Extended;
        event EventHandler<ReceiveContentStatusEventArgs> Passed30Min;
        event EventHandler<ReceiveContentStatusEventArgs> Passed1Min;
        /// <summary>
        /// Disconnection carries the stream and thread number, not the broadcast status.
        /// </summary>
        event EventHandler<ConnectStreamEventArgs> DisconnectedServer;
        /// <summary>
        /// Same argument type as ConnectedServer, SuccessExtend, Extended, Passed30Min and
        /// Passed1Min, so a handler must subscribe to the right event rather than inspect the type.
        /// </summary>
        event EventHandler<ReceiveContentStatusEventArgs> ReceiveContentStatus; //延長タイマに使用
        event EventHandler<GartaRex.ChatResultReceivedEventArgs> ChatResultReceived;　//コメント投稿が完了したときに行う処理  
        event EventHandler<VoiceTalkEventArgs> TwitterTalk;   //ツイート読み上げ
        event EventHandler<HeartBeatEventArgs> HeartBeat; //ハートビート受信


        /// <summary>
        /// コメントを送信できるかどうか
        /// </summary>
        bool CanPostComment { get; }

        /// <summary>
        /// 運営コメントを送信できるかどうか
        /// </summary>
        bool CanPostOwnerComment { get; }


        /// <summary>
        /// BSPコメントを送信できるかどうか
        /// </summary>
        bool CanPostBspComment { get; }

        /// <summary>
        /// フリーエクステンドが使用できるかどうか
        /// </summary>
        /// <param name="id">ユーザーID</param>
        bool CanFreeExtend(string id);

        /// <summary>
        /// BSPコメントを投稿する。
        /// 接続済みプロセス
        /// </summary>
        /// <param name="message">本文</param>
        /// <param name="color">色文字列("red","blue","green")</param>
        /// <param name="name">コメント者の表示名</param>
        void PostBspComment(string message, string color, string name);//plugin用

        /// <summary>
        /// 指定したIDの配信にBSPコメントを投稿する。
        /// 未接続でもOK
        /// </summary>
        /// <param name="liveid">配信カテゴリの番号（lv****）</param>
        /// <param name="message">本文</param>
        /// <param name="color">色文字列("red","blue","green")</param>
        /// <param name="name">コメント者の表示名</param>
        void PostBspComment(string liveid, string message, string color, string name);

        /// <summary>
        /// コメントを送信する
        /// </summary>
        /// <param name="message">本文</param>
        /// <param name="command">コマンド</param>
        void PostComment(string message, string command);//plugin用

        /// <summary>
        /// コメントを送信する
        /// </summary>
        /// <param name="message">本文</param>
        /// <param name="command">コマンド</param>
        /// <param name="txt">表示名、匿名化するときはfalse</param>
        void PostComment(string message, string command, TextBox txt);

        /// <summary>
        /// コメントを送信する
        /// </summary>
        /// <param name="thread">スレッド番号</param>
        /// <param name="message">本文</param>
        /// <param name="command">コマンド</param>
        void PostComment(int thread, string message, string command);

        /// <summary>
        /// コメントを送信する
        /// </summary>
        /// <param name="thread">スレッド番号</param>
        /// <param name="message">本文</param>
        /// <param name="command">コマンド</param>
        /// <param name="txt">表示名、匿名化するときはfalse</param>
        void PostComment(int thread, string message, string command, TextBox txt);

        /// <summary>
        /// 運営コメント（青コメント）を投稿する
        /// </summary>
        /// <param name="message">本文</param>
        /// <param name="command">コマンド</param>
        /// <param name="name">表示名</param> 
        bool PostOwnerComment(string message, string command, string name);

        /// <summary>
        /// 運営コメント（青コメント）を投稿する
        /// </summary>
        /// <param name="liveid">コンテントID</param>
        /// <param name="message">本文</param>
        /// <param name="command">コマンド</param>
        /// <param name="name">表示名</param> 
        bool PostOwnerComment(string liveid, string message, string command, string name);


        /// <summary>
        /// 番組に接続する
        /// </summary>
        /// <param name="id">配信ID</param>
        bool ConnectLivestream(string id);

        /// <summary>
        /// The user and pageopen arguments choose the account and whether a page is opened; check
        /// the bool result, because connecting can fail.
        /// </summary>
        bool ConnectLivestream(string id, GartaRex.AccountManage.AccountList_user user, bool pageopen);

        /// <summary>
        /// マニュアル用
        /// </summary>
        bool ConnectLivestream(string server, int port, int thread, string arena, bool pageopen);

        /// <summary>
        /// 放送を作成する
        /// </summary>
        /// <param name="id">放送ID</param>
        /// <param name="desc">放送概要</param>
        int CreateLive(string id, string desc);



        /// <summary>
        /// 番組枠を切断する
        /// </summary>
        /// <param name="thread"></param>
        void Disconnect(int thread);


        /// <summary>
        /// 番組の枠を延長する
        /// </summary>
        bool FreeExtend(string id);

        /// <summary>
        /// Getメソッドによる簡易ページ取得
        /// </summary>
        string GetHTTPResponse(string url);

        /// <summary>
        /// 現在のコメントを投稿している人数を取得する
        /// liveid指定
        /// </summary>
        int countCommentMember(string liveid);

        /// <summary>
        /// Plugins post through the host, so any credentials stay with the host.
        /// </summary>
        void PostTwitter(string message);

        //翻訳機能
        string Translate(string message, string translateTo);

    }
}
