/*
 * Downloads a video file over HTTP, sharing one CookieContainer across all requests. GetVideoInfo
 * asks the getflv API for the video's URLs. A download then requests the watch page, fetches
 * VideoUrl into a dl_-prefixed temp file and moves it to the target name with an extension picked
 * from VideoType. DownloadVideo does this blocking, while DownloadMovieAsync chains
 * ResponseCallback and ReadCallback and reports through the DownLoadStart, DownLoadProgress and
 * DownloadEnd events. The asyncState field allows one download at a time and carries
 * CancelDownload's request into ReadCallback; the class also builds thread XML requests for a
 * video's comment server.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;
using System.Web;
using GartaRex;

namespace GartaRex
{
    public class nicoVideo
    {
        /// <summary>
        /// Idle lets a download start, Running marks one in progress, and Canceling, set by
        /// CancelDownload, makes ReadCallback stop after its next chunk.
        /// </summary>
        private enum AsyncState
        {
            Idle,
            Running,
            Processing,
            Canceling}

        ;
        /// <summary>
        /// Checked before a download starts, so a non-Idle value makes a second request return null
        /// or false.
        /// </summary>
        private AsyncState asyncState = AsyncState.Idle;

        private int _userid;
        /// <summary>
        /// Size of each asynchronous read. The buffer is allocated once per download at the current
        /// value, while each read requests the current value, so set it before starting.
        /// </summary>
        private int _bufferSize;
        /// <summary>
        /// Milliseconds, applied as HttpWebRequest.Timeout to the watch-page and video requests.
        /// </summary>
        private int _timeout;
        private CookieContainer _cookie;

        public event EventHandler<DownloadEventArgs> DownloadEnd;
        public event EventHandler<DownloadEventArgs> DownLoadProgress;
        public event EventHandler<DownloadEventArgs> DownLoadStart;

        public int bufferSize {
            get {
                return _bufferSize;
            }

            set {
                _bufferSize = value;
            }
        }

        public int Timeout {
            get {
                return _timeout;
            }

            set {
                _timeout = value;
            }
        }

        public CookieContainer Cookie {
            get {
                return _cookie;
            }

            set {
                _cookie = value;
            }
        }

        /// <summary>
        /// Requests the page and closes the response unread, so its only effects are cookies stored
        /// in _cookie and an exception if the request fails. Both download paths call it with the
        /// watch URL before fetching the video.
        /// </summary>
        private void accessSite (string url)
        {
            HttpWebResponse response = null;
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create (url);
                req.Timeout = _timeout;
                req.CookieContainer = _cookie;
                response = (HttpWebResponse)req.GetResponse ();
            } finally {
                if (response != null) {
                    response.Close ();
                }
            }
        }

        /// <summary>
        /// Defaults are 4096-byte reads and a 10000 ms timeout. The cookie container reference is
        /// kept, so cookies set through it elsewhere carry over.
        /// </summary>
        public nicoVideo (CookieContainer cookieContainer, int userid)
        {
            _bufferSize = 4096;
            _timeout = 10000;
            _cookie = cookieContainer;
            _userid = userid;
        }

        /// <summary>
        /// Example: for name movie and .mp4, with movie.mp4 and movie(1).mp4 present, the loop
        /// tries movie(1).mp4 and then returns movie(2).mp4.
        /// </summary>
        private string makeAlternativeFileName (string name, string extension)
        {
            string newFileName = name + extension;
            int number = 1;

            if (File.Exists (newFileName)) {
                do {
                    newFileName = string.Format ("{0}({1}){2}", name, number++, extension);
                } while (File.Exists (newFileName));
            }

            return newFileName;
        }

        /// <summary>
        /// Replaces any existing file at fileName plus extension with the temp file and returns the
        /// full path it ends up at. The numbered name from makeAlternativeFileName is used only if
        /// the destination still exists after the delete.
        /// </summary>
        private string tempToSaveFile (string fileName, string extension, string tempName)
        {
            string dst = fileName + extension;
            File.Delete (dst);
            if (!File.Exists (dst)) {
                File.Move (tempName, dst);
            } else {
                dst = makeAlternativeFileName (fileName, extension);
                File.Move (tempName, dst);
            }
            File.Delete (tempName);

            return new FileInfo (dst).FullName;
        }
        //動画

        public string DownloadVideo (string videoId, string fileName)
        {
            return DownloadVideo (videoId, fileName, false);
        }

        /// <summary>
        /// 動画を同期的にダウンロードします。
        /// </summary>
        /// <param name="videoId">動画ID</param>
        /// <returns>保存されたファイルのフルパス</returns>
        public string DownloadVideo (string videoId, string fileName, bool ecoMode)
        {
            VideoInfo vi = this.GetVideoInfo (videoId, ecoMode);
            return DownloadVideo (vi, fileName);
        }

        /// <summary>
        /// Returns null without downloading while another download is active or when videoInfo
        /// carries an error; network and file errors propagate as exceptions after the finally
        /// block has cleaned up. fileName is used as given and the extension is appended, so a.flv
        /// with an mp4 video becomes a.flv.mp4.
        /// </summary>
        public string DownloadVideo (VideoInfo videoInfo, string fileName)
        {
            if (this.asyncState != AsyncState.Idle) {
                return null;
            }

            if (videoInfo.HasError) {
                return null;
            }
            asyncState = AsyncState.Running;

            string saveFileName;

            HttpWebResponse response = null;
            BinaryReader responseReader = null;
            FileStream fileStream = null;

            string extension = getVideoExtension (videoInfo);
            string dst = fileName + extension;
            // The temp file sits next to the target with a dl_ prefix, e.g. C:\v\sm1 with .mp4
            // gives C:\v\dl_sm1.mp4; the ?? covers GetDirectoryName returning null.
            string tempName = Path.Combine (Path.GetDirectoryName (dst) ?? "", "dl_" + Path.GetFileName (dst));
            try {
                accessSite (videoInfo.WatchUrl);

                HttpWebRequest req = (HttpWebRequest)WebRequest.Create (videoInfo.VideoUrl);
                req.Timeout = _timeout;
                req.CookieContainer = _cookie;

                response = (HttpWebResponse)req.GetResponse ();
                responseReader = new BinaryReader (response.GetResponseStream ());
                fileStream = new FileStream (tempName, FileMode.Create);
                // The body is read in one call sized by ContentLength, which is cast to int, so
                // the size must fit in Int32. Without a length (-1) it is copied to its end.
                long totalBytes = response.ContentLength;
                if (totalBytes < 0) {
                    responseReader.BaseStream.CopyTo (fileStream);
                } else {
                    fileStream.SetLength (totalBytes);
                    fileStream.Write (responseReader.ReadBytes ((int)totalBytes), 0, (int)totalBytes);
                }
                // Closed before the move so the file is not held open; the second Close in finally
                // is harmless.
                fileStream.Close ();

                saveFileName = tempToSaveFile (fileName, extension, tempName);

            } finally {
                if (fileStream != null) {
                    fileStream.Close ();
                }
                if (responseReader != null) {
                    responseReader.Close ();
                }
                if (response != null) {
                    response.Close ();
                }
                // Removes the partial temp file when something failed before the move; after a
                // successful move there is nothing left to delete.
                File.Delete (tempName);
                asyncState = AsyncState.Idle;
            }
            return saveFileName;
        }

        ///<summary>
        ///動画情報取得
        ///</summary>
        public VideoInfo GetVideoInfo (string videoID)
        {
            return GetVideoInfo (videoID, false);
        }

        /// <summary>
        /// Once the ID is resolved, failures come back in ErrorMsg rather than as exceptions. An ID
        /// that Utility.GetVideoId turns into null yields NotFound, and any exception while
        /// fetching or parsing yields Undefined.
        /// </summary>
        public VideoInfo GetVideoInfo (string videoID, bool ecoMode)
        {
            videoID = Utility.GetVideoId (videoID);

            VideoInfo videoInfo = new VideoInfo ();
            if (videoID == null) {
                videoInfo.ErrorMsg = ErrorType.NotFound.ToString ();
                return videoInfo;
            }

            try {
                // eco=1 is added only in eco mode, and the request uses a fixed 5000 ms timeout
                // rather than Timeout.
                string url = "http://www.nicovideo.jp/api/getflv/" + videoID + (ecoMode ? "?eco=1" : "");
                videoInfo.SetVideoID (videoID);
                string referer="";
                string response = Utility.GetResponseText (url, _cookie,5000,ref referer);

                videoInfo.TryParse (response);
            } catch {
                videoInfo.ErrorMsg = ErrorType.Undefined.ToString ();
            }
            return videoInfo;
        }

        /// <summary>
        /// Maps the VideoType letter to a file extension: m to .mp4, s to .swf, v to .flv, anything
        /// else to .unk.
        /// </summary>
        private string getVideoExtension (VideoInfo vi)
        {
            switch (vi.VideoType) {
                case 'm':
                    return ".mp4";
                case 's':
                    return ".swf";
                case 'v':
                    return ".flv";
                default:
                    return ".unk";
            }
        }

        /// <summary>
        /// 非同期でダウンロードします
        /// </summary>
        /// <param name="videoId">ダウンロードする動画のID</param>
        /// <param name="fileName">ダウンロード先のパス。ファイル名は.flv,.mp4などの拡張子は付けなくても良い。</param>
        /// <returns>ダウンロードを開始できたかどうかの真偽値。引数が間違っているか、ダウンロード中にこのメソッドを呼ぶと結果はfalseになる</returns>
        public bool DownloadMovieAsync (string videoId, string fileName)
        {
            return DownloadMovieAsync (videoId, fileName, false);
        }

        /// <summary>
        /// 非同期でダウンロードします
        /// </summary>
        /// <param name="videoId">ダウンロードする動画のID</param>
        /// <param name="fileName">ダウンロード先のパス。ファイル名は.flv,.mp4などの拡張子は付けなくても良い。</param>
        /// <param name="ecoMode">eco動画をDLするならtrue</param>
        /// <returns>ダウンロードを開始できたかどうかの真偽値。引数が間違っているか、ダウンロード中にこのメソッドを呼ぶと結果はfalseになる</returns>
        public bool DownloadMovieAsync (string videoId, string fileName, bool ecoMode)
        {
            // Checked here as well, so a busy downloader returns false without first querying the
            // getflv API.
            if (this.asyncState != AsyncState.Idle) {
                return false;
            }

            VideoInfo vi = this.GetVideoInfo (videoId, ecoMode);

            return DownloadMovieAsync (vi, fileName);
        }

        /// <summary>
        /// Returns true once the request is under way, and the result arrives later through
        /// DownloadEnd. On success its FileName is the saved path; on failure or cancel it is null.
        /// </summary>
        public bool DownloadMovieAsync (VideoInfo videoInfo, string fileName)
        {
            if (this.asyncState != AsyncState.Idle) {
                return false;
            }

            if (videoInfo.HasError) {
                return false;
            }

            // Unlike DownloadVideo, any extension given in fileName is dropped: C:\v\sm1.flv
            // becomes C:\v\sm1 plus the video's extension.
            string dir = Path.GetDirectoryName (fileName);
            string bareFileName = Path.GetFileNameWithoutExtension (fileName);

            // Running is set before any request, so a second call is refused while this one is
            // still being started.
            asyncState = AsyncState.Running;

            AsyncStateObject asyncobj = new AsyncStateObject ();
            asyncobj.extension = getVideoExtension (videoInfo);
            asyncobj.fileName = Path.Combine (dir, bareFileName);
            asyncobj.tempFileName = Path.Combine (dir, "dl_" + bareFileName + asyncobj.extension);

            try {
                accessSite (videoInfo.WatchUrl);
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create (videoInfo.VideoUrl);
                req.Timeout = _timeout;
                req.CookieContainer = _cookie;
                // stateObject holds the request until ResponseCallback swaps in the response
                // stream.
                asyncobj.stateObject = req;
                req.BeginGetResponse (new AsyncCallback (ResponseCallback), asyncobj);
            } catch {
                // As in DownloadVideo, the error propagates with the state back at Idle.
                asyncState = AsyncState.Idle;
                throw;
            }
            return true;
        }

        /// <summary>
        /// Runs when the response arrives: opens the temp file, raises DownLoadStart and starts the
        /// read loop. These callbacks may run on a thread other than the caller's, and so may the
        /// event handlers they invoke.
        /// </summary>
        private void ResponseCallback (IAsyncResult ar)
        {
            AsyncStateObject asyncobj = (AsyncStateObject)ar.AsyncState;

            WebResponse res = null;
            try {
                res = ((WebRequest)asyncobj.stateObject).EndGetResponse (ar);
                Stream stream = res.GetResponseStream ();

                asyncobj.stateObject = stream;
                // ContentLength is -1 when the server sends no length, and that value is passed on
                // in every event for this download.
                asyncobj.totalBytes = res.ContentLength;

                asyncobj.saveStream = new FileStream (asyncobj.tempFileName, FileMode.Create);
                // Preallocates the temp file to the length announced by the server, when there is one.
                if (asyncobj.totalBytes >= 0)
                    asyncobj.saveStream.SetLength (asyncobj.totalBytes);

                asyncobj.buffer = new byte[_bufferSize];

                OnDownloadStart (asyncobj.totalBytes, asyncobj.fileName);
                stream.BeginRead (asyncobj.buffer, 0, _bufferSize, new AsyncCallback (ReadCallback), asyncobj);
            } catch (Exception e) {
                // An HTTP error or timeout ends the download like a cancel: responses and the
                // partial file are released and DownloadEnd gets a null file name.
                if (res == null && e is WebException)
                    res = ((WebException)e).Response;
                if (res != null)
                    res.Close ();
                if (asyncobj.saveStream != null)
                    asyncobj.saveStream.Close ();
                File.Delete (asyncobj.tempFileName);
                this.asyncState = AsyncState.Idle;
                OnDownloadEnd (0, asyncobj.totalBytes, null);
            }
        }

        /// <summary>
        /// Handles one finished read. A positive count is written out, reported and followed by the
        /// next read unless a cancel was requested; a count of 0 means the body ended, and the temp
        /// file is moved into place.
        /// </summary>
        private void ReadCallback (IAsyncResult ar)
        {
            AsyncStateObject asyncobj = (AsyncStateObject)ar.AsyncState;
            Stream responseStream = (Stream)asyncobj.stateObject;
            try {
                int readBytes = responseStream.EndRead (ar);

                // Running total across reads; e.g. reads of 4096, 4096 and 1000 bytes report 4096,
                // 8192 and 9192 in turn.
                asyncobj.readBytes += readBytes;

                if (readBytes > 0) {
                    asyncobj.saveStream.Write (asyncobj.buffer, 0, readBytes);
                    OnDownloadProgress (asyncobj.readBytes, asyncobj.totalBytes);

                    if (asyncState == AsyncState.Running) {
                        responseStream.BeginRead (asyncobj.buffer, 0, _bufferSize, new AsyncCallback (ReadCallback), asyncobj);
                    } else {
                        // Cancel path: the chunk just read was still written, then the stream and
                        // file are closed, the partial file is deleted and DownloadEnd gets a null
                        // name.
                        responseStream.Close ();
                        asyncobj.saveStream.Close ();
                        this.asyncState = AsyncState.Idle;

                        File.Delete (asyncobj.tempFileName);
                        OnDownloadEnd (asyncobj.readBytes, asyncobj.totalBytes, null);
                    }
                } else {
                    // End of body: both streams are closed before tempToSaveFile, so the temp file
                    // is not held open during the move.
                    responseStream.Close ();
                    asyncobj.saveStream.Close ();

                    string saveFileName = tempToSaveFile (asyncobj.fileName, asyncobj.extension, asyncobj.tempFileName);
                    // State returns to Idle before DownloadEnd is raised, so a handler can start
                    // the next download from the event.
                    this.asyncState = AsyncState.Idle;

                    OnDownloadEnd (asyncobj.readBytes, asyncobj.totalBytes, saveFileName);
                }
            } catch when (asyncState != AsyncState.Idle) {
                // A dropped connection or a failed move ends the download like a cancel; once the
                // state is Idle the download is over and nothing is left to release.
                responseStream.Close ();
                asyncobj.saveStream.Close ();
                File.Delete (asyncobj.tempFileName);
                this.asyncState = AsyncState.Idle;
                OnDownloadEnd (asyncobj.readBytes, asyncobj.totalBytes, null);
            }
        }

        /// <summary>
        /// The On methods are hooks that subclasses can override; each raises its event only when a
        /// handler is attached.
        /// </summary>
        protected virtual void OnDownloadEnd (long readByte, long totalByte, string fileName)
        {
            if (DownloadEnd != null) {
                DownloadEnd (this, new DownloadEventArgs (readByte, totalByte, fileName));
            }
        }

        protected virtual void OnDownloadProgress (long readByte, long totalByte)
        {
            if (DownLoadProgress != null) {
                DownLoadProgress (this, new DownloadEventArgs (readByte, totalByte));
            }
        }

        /// <summary>
        /// DownLoadStart reports 0 bytes read together with the announced total and the target path
        /// without its extension.
        /// </summary>
        protected virtual void OnDownloadStart (long totalByte, string fileName)
        {
            if (DownLoadStart != null) {
                DownLoadStart (this, new DownloadEventArgs (0, totalByte, fileName));
            }
        }

        /// <summary>
        /// ダウンロード中の動画のダウンロードを中止する
        /// </summary>
        public void CancelDownload ()
        {
            // Only a Running download can be cancelled. The blocking DownloadVideo never reads the
            // state while copying, so a cancel there has no effect and its finally resets the
            // state to Idle.
            if (this.asyncState == AsyncState.Running) {
                this.asyncState = AsyncState.Canceling;
            }
        }

        /// <summary>
        /// Per-download state handed from BeginGetResponse to ResponseCallback and then along each
        /// ReadCallback.
        /// </summary>
        private class AsyncStateObject
        {
            //ダウンロード先のパス。拡張子は含まれない。
            public string fileName;
            public string tempFileName;
            public string extension;
            public long totalBytes;
            public long readBytes;
            public byte[] buffer;
            public FileStream saveStream;
            /// <summary>
            /// Holds the HttpWebRequest first and the response Stream after ResponseCallback.
            /// </summary>
            public object stateObject;
        }

        /// <summary>
        /// Posts postData as UTF-8 text/xml with the shared cookies and a fixed 10000 ms timeout,
        /// and returns the response body, or null on any exception.
        /// </summary>
        private string sendPostData (string postData, string url)
        {
            byte[] postBytes = System.Text.Encoding.UTF8.GetBytes (postData);
            try {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create (url);

                req.Method = "POST";
                req.ContentType = "text/xml";
                req.ContentLength = postBytes.Length;
                req.Timeout = 10000;
                req.CookieContainer = this._cookie;

                using (Stream sendStream = req.GetRequestStream()) {
                    sendStream.Write (postBytes, 0, postBytes.Length);
                }

                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse()) {
                    using (StreamReader sr = new StreamReader(res.GetResponseStream())) {
                        return sr.ReadToEnd ();
                    }
                }
            } catch {
            }
            return null;
        }

        private string GetCommentXml (VideoInfo videoInfo, int from)
        {
            if (videoInfo.HasError) {
                return null;
            }

            // Example: from 100 and ThreadId 123 give <thread res_from="100" version="20061206"
            // thread="123" />, posted to MessageUrl.
            string data = string.Format (
                              "<thread res_from=\"" + from.ToString () + "\" version=\"20061206\" thread=\"{0}\" />",
                              videoInfo.ThreadId);

            return sendPostData (data, videoInfo.MessageUrl);
        }

        /// <summary>
        /// Adds when, waybackkey and the user ID given at construction to the thread request and
        /// posts it through Utility.PostData; returns null when videoInfo has an error.
        /// </summary>
        private string GetCommentXml (VideoInfo videoInfo, string waybackkey, int when)
        {
            if (videoInfo.HasError) {
                return null;
            }

            string data = string.Format (
                              "<thread thread=\"{0}\" version=\"20061206\" res_from=\"-1000\" when=\"{1}\" waybackkey=\"{2}\" user_id=\"{3}\"  />",
                              videoInfo.ThreadId, when, waybackkey, _userid);

            return Utility.PostData (videoInfo.MessageUrl, data, Encoding.UTF8, _cookie, videoInfo.MessageUrl);
        }
    }

    /// <summary>
    /// Event data for the download events; the two-argument constructor, used for progress, leaves
    /// FileName null.
    /// </summary>
    public class DownloadEventArgs:EventArgs
    {
        private readonly string fileName;
        private readonly long readByte;
        private readonly long totalByte;

        public DownloadEventArgs (long readByte, long totalByte)
            : this(readByte, totalByte, null)
        {
        }

        public DownloadEventArgs (long readByte, long totalByte, string fileName)
        {
            this.readByte = readByte;
            this.totalByte = totalByte;
            this.fileName = fileName;
        }

        /// <summary>
        /// True when the read count equals the total: a 4096-byte download reports true at 4096 of
        /// 4096. An unknown length of -1 never gives true, since the count is never negative.
        /// </summary>
        public bool Complete {
            get {
                return readByte == totalByte;
            }
        }

        public string FileName {
            get {
                return fileName;
            }
        }

        public long ReadByte {
            get {
                return readByte;
            }
        }

        public long TotalByte {
            get {
                return totalByte;
            }
        }
    }
}
