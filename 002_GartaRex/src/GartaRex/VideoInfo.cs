/*
 * Turns a getthreadinfo reply, made of key=value pairs joined by '&', into video fields. Parse
 * URL-decodes the five expected values and counts them, and throws ValrodexException unless
 * exactly five were counted. A "closed" or "error" pair instead sets ErrorMsg and stops parsing at
 * once. TryParse turns that exception into false, and HasError tells whether ErrorMsg was set.
 * IsEco, VideoType and WatchUrl are worked out from the stored URL and the video id.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace GartaRex
{
    /// <summary>
    /// getthreadinfoにて取得した動画情報を取り扱います。
    /// </summary>
    public class VideoInfo
    {
        /// <summary>
        /// Set to true whenever an is_premium key is present, whatever its value is.
        /// </summary>
        private bool isPremium;
        private string link;
        private string messageUrl;
        private string threadId;
        private string userId;
        /// <summary>
        /// Parse never sets this; only SetVideoID does, so WatchUrl has an empty id until that
        /// call.
        /// </summary>
        private string videoId = null;
        private string videoUrl;

        /// <summary>
        /// エラー文字列を取得します。
        /// </summary>
        public string ErrorMsg { get; set; }

        /// <summary>VideoInfoクラスを初期化します。</summary>
        internal VideoInfo()
        { }

        internal VideoInfo(string msg)
        {
            Parse(msg);
        }

        /// <summary>エラーがあるかどうか調べます。</summary>
        public bool HasError { get { return !string.IsNullOrEmpty(ErrorMsg); } }

        /// <summary>
        /// 文字列から動画情報を解析を行います。
        /// 解析は動画情報の仕様に準じます。
        /// </summary>
        /// <param name="text">解析する文字列</param>
        /// <exception cref="ValrodexException">解析に失敗しました。</exception>
        public void Parse(string text)
        {
            if (text == null)
                throw new ValrodexException("解析に失敗しました。解析対象がnullです。");

            // Input is key=value pairs joined by '&', each value URL-decoded. A pair without '='
            // fails on element[1] with IndexOutOfRangeException, not ValrodexException.
            string[] pairs = text.Split('&');

            // Repeated keys are counted again, so the count records how many times a key appears
            // rather than how many different keys appear.
            int requiredCount = 0;
            foreach (var item in pairs) {
                // Split breaks on every '=', so only the part before a second '=' is kept:
                // "url=a=b" stores "a".
                string[] element = item.Split('=');

                switch (element[0]) {
                    case "thread_id":
                        threadId = System.Web.HttpUtility.UrlDecode(element[1]);
                        requiredCount++;
                        break;

                    case "url":
                        videoUrl = System.Web.HttpUtility.UrlDecode(element[1]);
                        requiredCount++;
                        break;

                    case "ms":
                        messageUrl = System.Web.HttpUtility.UrlDecode(element[1]);
                        requiredCount++;
                        break;

                    case "link":
                        link = System.Web.HttpUtility.UrlDecode(element[1]);
                        requiredCount++;
                        break;

                    case "user_id":
                        userId = System.Web.HttpUtility.UrlDecode(element[1]);
                        requiredCount++;
                        break;

                    case "is_premium":
                        isPremium = true;
                        break;

                    case "closed":
                        // Pairs after this one are not read, and no exception is thrown.
                        ErrorMsg = ErrorType.NotLogin.ToString();
                        return;

                    case "error":
                        // Unlike the five counted values, the error text is stored without
                        // URL-decoding.
                        ErrorMsg = element[1];
                        return;
                }
            }

            // Only reached when no "closed" or "error" pair came first. Four required keys give requiredCount
            // = 4, which throws.
            if (requiredCount != 5) {
                // ErrorMsg is set before the throw, so HasError is also true afterwards.
                ErrorMsg = ErrorType.ParseError.ToString();
                throw new ValrodexException(ErrorMsg);
            }
        }

        internal void SetVideoID(string id)
        {
            videoId = id;
        }
        /// <summary>低画質かどうかを判定します。</summary>
        public bool IsEco
        {
            get
            {
                // For example, a URL ending in "...?m=123low" counts as low quality.
                return videoUrl != null && videoUrl.EndsWith("low");
            }
        }
        /// <summary>ログインがプレミアム会員かどうかを取得します。</summary>
        public bool IsPremium
        {
            get { return isPremium; }
        }
        /// <summary>リンク？を取得します。</summary>
        public string Link { get { return link; } }
        /// <summary>magを送信する時のuriを取得します。 ms.live.nico/api/</summary>
        public string MessageUrl { get { return messageUrl; } }
        /// <summary>放送のidを取得します。</summary>
        public string ThreadId { get { return threadId; } }
        /// <summary>アカウントのuseridを取得します。</summary>
        public string UserId { get { return userId; } }
        /// <summary>videoidを取得します。</summary>
        public string VideoId { get { return videoId; } }
        /// <summary>動画の種類を取得します。</summary>
        public char VideoType
        { get { return videoUrl == null || videoUrl.IndexOf('?') + 1 >= videoUrl.Length ? '?' : videoUrl[videoUrl.IndexOf('?') + 1]; } }
        /// <summary>動画URLを取得します。</summary>
        public string VideoUrl { get { return videoUrl; } }
        /// <summary>watch urlを取得します。</summary>
        public string WatchUrl { get { return "http://www.nicovideo.jp/watch/" + videoId + (IsEco ? "?eco=1" : ""); } }

        /// <summary>
        /// Returns false only on ValrodexException. A "closed" or "error" response returns true with
        /// HasError set.
        /// </summary>
        internal virtual bool TryParse(string text)
        {
            // Exceptions other than ValrodexException, such as IndexOutOfRangeException from a
            // pair without '=', pass through to the caller.
            try {
                Parse(text);
            }
            catch (ValrodexException) {
                return false;
            }

            return true;
        }
    }
}
