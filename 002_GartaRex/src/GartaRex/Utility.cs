/*
 * Static helpers for an app that watches SHOWROOM rooms: XML and JSON reading, Unix-time and JST
 * conversion, comment text cleanup, automatic user colours, image, folder and sound helpers, and
 * HTTP GET/POST calls that return null on failure. The SHOWROOM methods send relative API paths
 * through GetApi, which calls GetResponseText and then ReadJson, so a network or parse failure
 * reaches the caller as null. Any API call given a null CookieContainer uses the shared
 * pubcookieContainer. GetNextColor keeps its hue between calls, and only one sound process is
 * tracked at a time. GetPlayerStatus must fetch the room status first, because the later calls
 * need its room_id.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace GartaRex
{
    /// <summary>
    /// 共通の処理(XML・時刻・文字列・HTTP)
    /// </summary>
    public static class Utility
    {
        #region castviewer
        /// <summary>アイコンキャッシュにあるルーム(coid)の画像、なければnull。kindによらず同じ画像</summary>
        public static Bitmap GetLocalThumbnail(string iconCachePath, string coid, int kind)
        {
            // The file name is only coid plus ".png", which is why kind has no effect.
            var file = Path.Combine(iconCachePath, coid + ".png");
            if (!File.Exists(file)) return null;
            // GDI+ keeps a file locked while a Bitmap loaded from it is alive, so the image is
            // copied and the loaded one disposed, releasing the file.
            using (var src = new Bitmap(file))
                return new Bitmap(src);
        }
        #endregion

        /// <summary>
        /// All Unix-time conversions measure seconds from this UTC instant.
        /// </summary>
        static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// Japan has no daylight saving, so a fixed nine-hour offset is enough.
        /// </summary>
        static readonly TimeSpan JSTOffset = TimeSpan.FromHours(9);

        /// <summary>
        /// Relative path, so it resolves against the current working directory.
        /// </summary>
        public static string BACKUPUTIL = "backup\\valrodexCloudLink.exe";

        /// <summary>ログインしたサイトのCookie(全体で共有)</summary>
        public static CookieContainer pubcookieContainer { get; set; } = new CookieContainer();

        #region XML
        /// <summary>xpathの要素の文字列、なければnull</summary>
        public static string SelectString(XmlNode node, string xpath)
        {
            // A null node and an xpath with no match both end as null rather than an exception.
            XmlNode n = node == null ? null : node.SelectSingleNode(xpath);
            return n == null ? null : n.InnerText;
        }

        /// <summary>xpathの要素の数値、なければdefaultValue</summary>
        public static int SelectInt(XmlNode node, string xpath, int defaultValue)
        {
            int v;
            // A missing element, text such as "12a", or a number too large for int all fall back
            // to defaultValue.
            return int.TryParse(SelectString(node, xpath), out v) ? v : defaultValue;
        }

        /// <summary>要素の値、要素がなければdefaultValue</summary>
        public static string getLinqStr(XElement element, string defaultValue)
        {
            return element == null ? defaultValue : element.Value;
        }
        #endregion

        #region 時刻
        /// <summary>Unix時間(秒)をローカル時刻に</summary>
        public static DateTime UnixTimeToDateTime(int unixTime)
        {
            // The result has Kind Local. For example, 0 becomes 1970-01-01 00:00 UTC, shown as
            // 09:00 on a machine set to JST.
            return UnixEpoch.AddSeconds(unixTime).ToLocalTime();
        }

        /// <summary>時刻をUnix時間(秒)に。Kind未指定はローカル時刻として扱う</summary>
        public static int DateTimeToUnixTime(this DateTime dateTime)
        {
            // ToUniversalTime treats Unspecified as local, and the cast drops any fractional
            // seconds.
            return (int)(dateTime.ToUniversalTime() - UnixEpoch).TotalSeconds;
        }

        /// <summary>UTCの時刻をローカル時刻に</summary>
        public static DateTime convLocalTime(DateTime dateTime)
        {
            return dateTime.ToLocalTime();
        }

        /// <summary>日本時間をローカル時刻に。Kindの決まった時刻はそのままローカルへ</summary>
        public static DateTime JSTtoLocal(DateTime dateTime)
        {
            // Values already marked Utc or Local are assumed correct and are only moved to local
            // time.
            if (dateTime.Kind != DateTimeKind.Unspecified)
                return dateTime.ToLocalTime();
            // An Unspecified value is read as a JST wall-clock time. For example, 12:00 becomes
            // 03:00 UTC and is then converted to the machine's zone.
            return DateTime.SpecifyKind(dateTime - JSTOffset, DateTimeKind.Utc).ToLocalTime();
        }

        /// <summary>サーバーのUnix時間をローカル時刻のUnix時間に</summary>
        public static int SerialTimeJSTtoLocal(int unixTime)
        {
            // UnixTimeToDateTime returns a Local-kind value, so JSTtoLocal takes its first branch
            // and no nine-hour shift is applied on this path.
            return DateTimeToUnixTime(JSTtoLocal(UnixTimeToDateTime(unixTime)));
        }

        /// <summary>サーバーに渡す日時(Unix時間の文字列)</summary>
        public static string DateToServerDateString(DateTime dateTime)
        {
            return DateTimeToUnixTime(dateTime).ToString();
        }

        /// <summary>サーバーの日時(Unix時間の文字列)を時刻に</summary>
        public static DateTime ParseServerDate(string text)
        {
            // int.Parse throws on null or non-numeric text, so callers must be ready to catch.
            return UnixTimeToDateTime(int.Parse(text));
        }

        public static string GetNowTime()
        {
            // In a custom format "/" is the culture's date separator, not a literal slash.
            return DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }
        #endregion

        #region 文字列
        /// <summary>コメントから制御文字を除く。ほかは打ったまま(投稿はフォームをURLエンコードするのでエスケープしない)</summary>
        public static string Sanitizing(string text)
        {
            // \p{Cc} covers control characters, including CR, LF and tab, so a multi-line comment
            // becomes one line. Null is passed through.
            return text == null ? null : Regex.Replace(text, @"\p{Cc}", "");
        }

        /// <summary>エスケープされた文字を戻す</summary>
        public static string Unsanitizing(string text)
        {
            // Turns HTML entities back into characters, for example "&amp;" into "&".
            return HttpUtility.HtmlDecode(text);
        }

        /// <summary>全角ひらがなか</summary>
        public static bool IsZenkakuJapanese(char c)
        {
            // This range runs from small a to small ke in the Unicode hiragana block, and excludes
            // the iteration marks.
            return c >= '\u3041' && c <= '\u3096';
        }

        /// <summary>ひらがなをカタカナに</summary>
        public static char ToKatakana(char c)
        {
            // Each katakana letter sits 0x60 above its hiragana, so U+3042 becomes U+30A2. Any
            // other character is returned unchanged.
            return IsZenkakuJapanese(c) ? (char)(c + 0x60) : c;
        }

        public static string Str2MD5(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                // The text is hashed as UTF-8 and written as 32 lowercase hex digits.
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }

        /// <summary>URLなどから動画ID(sm12345等)を取り出す</summary>
        public static string GetVideoId(string text)
        {
            // Takes the first run of two lowercase letters followed by digits, so
            // ".../watch/sm12345?x" gives "sm12345". With no match the input is returned
            // unchanged, and null stays null.
            Match m = Regex.Match(text ?? "", @"[a-z]{2}\d+");
            return m.Success ? m.Value : text;
        }
        #endregion

        #region 色・画像・音
        /// <summary>自動色の色相の増分(度)とゆらぎ</summary>
        public static int autocolor_HueInc_const = 120;
        /// <summary>
        /// With the ±50 spread, each hue step falls between 70 and 170 degrees.
        /// </summary>
        public static int autocolor_HueInc_r = 50;
        /// <summary>自動色の彩度・明度(百分率)とゆらぎ</summary>
        public static int autocolor_Chroma_const = 50;
        public static int autocolor_Chroma_r = 18;
        public static int autocolor_Brightness_const = 82;
        public static int autocolor_Brightness_r = 25;
        /// <summary>
        /// The colour state is shared by every caller. lastHue starts at 0, so the first hue is
        /// 120±50.
        /// </summary>
        static readonly Random colorRandom = new Random();
        static double lastHue;

        /// <summary>次のユーザ自動色(前の色から色相を進め、彩度・明度をゆらす)</summary>
        public static System.Drawing.Color GetNextColor()
        {
            // Adding 360 keeps the value non-negative before the modulo. For example, 0 + 120 - 50
            // gives 70.
            lastHue = (lastHue + autocolor_HueInc_const + colorRandom.Next(-autocolor_HueInc_r, autocolor_HueInc_r + 1) + 360) % 360;
            // Saturation is clamped to 0–100 before becoming a fraction, and with these defaults
            // it falls between 32% and 68%.
            double s = Math.Max(0, Math.Min(100, autocolor_Chroma_const + colorRandom.Next(-autocolor_Chroma_r, autocolor_Chroma_r + 1))) / 100.0;
            // Brightness ranges from 57 to 107 and is clamped to 100.
            double v = Math.Max(0, Math.Min(100, autocolor_Brightness_const + colorRandom.Next(-autocolor_Brightness_r, autocolor_Brightness_r + 1))) / 100.0;
            // This is the usual HSV-to-RGB conversion: c is the chroma, x the second-largest
            // component, and m the amount added to all three channels.
            double c = v * s, x = c * (1 - Math.Abs(lastHue / 60 % 2 - 1)), m = v - c;
            // Each 60-degree sector of the hue picks which channel gets c, which gets x and which
            // gets 0.
            double[] rgb = lastHue < 60 ? new[] { c, x, 0 } : lastHue < 120 ? new[] { x, c, 0 } : lastHue < 180 ? new[] { 0, c, x }
                : lastHue < 240 ? new[] { 0, x, c } : lastHue < 300 ? new[] { x, 0, c } : new[] { c, 0, x };
            // For hue 120, s 0.5 and v 0.8: c = 0.4, x = 0 and m = 0.4, and the sector gives {0,
            // c, 0}, so the colour is (102, 204, 102) after truncation.
            return System.Drawing.Color.FromArgb((int)((rgb[0] + m) * 255), (int)((rgb[1] + m) * 255), (int)((rgb[2] + m) * 255));
        }

        public static System.Drawing.Image CreateThumbnail(System.Drawing.Image src, int width, int height)
        {
            // The image is stretched to exactly width by height without keeping its aspect ratio.
            // The caller owns the new bitmap, and src is left undisposed.
            var thumb = new System.Drawing.Bitmap(width, height);
            using (var g = System.Drawing.Graphics.FromImage(thumb))
                g.DrawImage(src, 0, 0, width, height);
            return thumb;
        }

        /// <summary>PictureBoxの画像を差し替え、前の画像を破棄</summary>
        public static void SwapImage(PictureBox box, System.Drawing.Image newImage)
        {
            // The old image is disposed only after the box holds the new one, so the control never
            // paints a disposed image.
            var old = box.Image;
            box.Image = newImage;
            if (old != null) old.Dispose();
        }

        /// <summary>フォルダを開く(createなら無ければ作る)</summary>
        public static void openExploler(string path, bool create)
        {
            // CreateDirectory does nothing if the folder already exists.
            if (create && !string.IsNullOrEmpty(path)) Directory.CreateDirectory(path);
            bool unix = Environment.OSVersion.Platform == PlatformID.Unix;
            // The path is wrapped in quotes so spaces survive. On Unix "gio open" is used in place
            // of explorer.exe.
            Process.Start(new ProcessStartInfo(unix ? "gio" : "explorer.exe", (unix ? "open \"" : "\"") + path + "\"") { UseShellExecute = false });
        }

        /// <summary>
        /// Holds the one ffplay process that StopSounds can end.
        /// </summary>
        static Process soundProcess;

        /// <summary>音声ファイルを再生(volumeは0-1000)。ファイルは消さない</summary>
        public static void PlaySounds(int volume, string soundfile, IntPtr hwndCallback)
        {
            // Any earlier sound is stopped first, so an empty or missing file still leaves nothing
            // playing.
            StopSounds();
            if (string.IsNullOrEmpty(soundfile) || !File.Exists(soundfile)) return;
            // volume 0–1000 is integer-divided to ffplay's 0–100 scale, so 755 becomes 75.
            soundProcess = Process.Start(new ProcessStartInfo("ffplay",
                "-nodisp -autoexit -loglevel quiet -volume " + volume / 10 + " \"" + soundfile + "\"") { UseShellExecute = false });
        }

        public static void StopSounds()
        {
            if (soundProcess == null) return;
            // Kill on a process that has already exited would throw, hence the check.
            if (!soundProcess.HasExited) soundProcess.Kill();
            soundProcess.Dispose();
            soundProcess = null;
        }
        #endregion

        #region HTTP
        /// <summary>GETして本文を返す、失敗時はnull。refererは次のリクエストのためにurlになる</summary>
        public static string GetResponseText(string url, CookieContainer cookies, int timeoutMs, ref string referer)
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.CookieContainer = cookies;
                req.Timeout = timeoutMs;
                // An empty referer sends no Referer header.
                if (!string.IsNullOrEmpty(referer)) req.Referer = referer;
                using (var res = req.GetResponse())
                using (var reader = new StreamReader(res.GetResponseStream(), Encoding.UTF8))
                {
                    // referer is updated only after a response arrives, so a failed call leaves it
                    // unchanged. The body is always decoded as UTF-8, whatever charset the server
                    // states.
                    referer = url;
                    return reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                printDebug("GetResponseText {0} {1}", url, ex.Message);
                return null;
            }
        }

        /// <summary>POSTして本文を返す、失敗時はnull</summary>
        public static string PostData(string url, string data, Encoding enc, CookieContainer cookies, string referer)
        {
            try
            {
                // The body is encoded with enc, and ContentLength must match that byte count
                // exactly.
                byte[] body = enc.GetBytes(data);
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded";
                req.ContentLength = body.Length;
                req.CookieContainer = cookies;
                req.Referer = referer;
                // The request stream must be written and closed before GetResponse sends the
                // request.
                using (var s = req.GetRequestStream())
                    s.Write(body, 0, body.Length);
                using (var res = req.GetResponse())
                using (var reader = new StreamReader(res.GetResponseStream(), enc))
                    return reader.ReadToEnd();
            }
            catch (Exception ex)
            {
                printDebug("PostData {0} {1}", url, ex.Message);
                return null;
            }
        }
        #endregion

        #region ウィンドウ位置・再生位置
        /// <summary>フォームがどれかの画面に掛かっていればtrue</summary>
        public static bool CheckScreenPosition(Form f)
        {
            // Overlap of a single pixel with any screen's working area counts as visible.
            foreach (Screen s in Screen.AllScreens)
                if (s.WorkingArea.IntersectsWith(f.Bounds))
                    return true;
            return false;
        }

        /// <summary>vpos(1/100秒)を mm:ss に</summary>
        public static string VposToTimeString(this int vpos)
        {
            // vpos is in hundredths of a second. For example, 12345 is 123 s, which gives "02:03".
            // Minutes do not wrap into hours.
            return string.Format("{0:00}:{1:00}", vpos / 6000, vpos / 100 % 60);
        }
        #endregion

        #region 画面・ログ
        public static void printDebug(string format, params object[] args)
        {
            // With no args the format is printed as-is, so braces in the text are not parsed as
            // placeholders.
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + (args.Length == 0 ? format : string.Format(format, args)));
        }

        /// <summary>溜まったウィンドウメッセージを処理する</summary>
        public static void ProcessMessage()
        {
            // DoEvents runs pending handlers now, so the caller's code can be re-entered before
            // this returns.
            Application.DoEvents();
        }

        /// <summary>targetのスレッドでactionを実行する</summary>
        public static void DoInvoke(MethodInvoker action, Control target)
        {
            // Invoke blocks until action has finished on the control's thread.
            if (target.InvokeRequired)
                target.Invoke(action);
            else
                action();
        }

        public static void LoadSettingError(Control owner, string typeName, string fileName)
        {
            MessageBox.Show(owner, string.Format("{0} の設定ファイルを読み込めませんでした。\r\n{1}", typeName, fileName), typeName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static string MakeEnvironmentReport() {
            // GetEntryAssembly gives the program's executable, not this library.
            var asm = Assembly.GetEntryAssembly();
            var path = asm.Location;
            var ver = asm.GetName().Version.ToString();
            // Stays empty without a product attribute, so the report line starts with a bare
            // colon.
            var appName = "";
            var attrs = asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (attrs.Length > 0) {
                appName = ((AssemblyProductAttribute)attrs[0]).Product;
            }

            // Each field is on its own CRLF-terminated line, and the product line reads
            // name:version.
            return $"User:{Environment.UserName}\r\nPath:{path}\r\nTime:{GartaRex.Utility.GetNowTime()}\r\nOS:{Environment.OSVersion.ToString()}\r\n{appName}:{ver}\r\n.net framework:{Environment.Version.ToString()}";
        }
        public static string MakeExceptionReport(Exception ex) {
            var sb = new System.Text.StringBuilder();

            // Walks the InnerException chain from outermost inward. A null exception yields an
            // empty string.
            while (ex != null) {
                sb.AppendFormat("Name:{0}\r\nMessage:{1}\r\nStackTrace:{2}\r\n", ex.GetType().Name, ex.Message, ex.StackTrace);
                ex = ex.InnerException;
            }

            return sb.ToString();
        }
        #endregion

        #region SHOWROOM
        /// <summary>"https://…/key?autoscan"、"/key"、"key" のどれからもroom_url_keyを取り出す</summary>
        public static string RoomUrlKey(string id)
        {
            id = id.Split('?')[0].TrimEnd('/');
            return id.Substring(id.LastIndexOf('/') + 1);
        }

        /// <summary>Const.showroomliveUrlからの相対パスをGETしてJSONを読む、失敗時はnull。ccがnullなら共有Cookie</summary>
        static T GetApi<T>(string path, CookieContainer cc) where T : class
        {
            string referer = null;
            // Each call starts with no referer, so no Referer header is sent. The timeout is 30
            // seconds.
            return ReadJson<T>(GetResponseText(Const.showroomliveUrl + path, cc ?? pubcookieContainer, 30000, ref referer), path);
        }

        /// <summary>JSONを読む、nullか読めなければnull</summary>
        static T ReadJson<T>(string json, string path) where T : class
        {
            if (json == null) return null;
            try
            {
                // A result that does not convert to T becomes null through the as cast.
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json), false))
                    return new DataContractJsonSerializer(typeof(T)).ReadObject(ms) as T;
            }
            catch (Exception ex)
            {
                printDebug("GetApi {0} {1}", path, ex.Message);
                return null;
            }
        }

        /// <summary>部屋(room_url_keyか部屋のURL)の放送情報、取得できなければnull。bは使わない</summary>
        public static broadcast GetPlayerStatus(string id, bool b)
        {
            return GetPlayerStatus(id, null, b);
        }

        /// <summary>アカウントのsessionがあればそのCookieで取得する</summary>
        public static broadcast GetPlayerStatus(string id, AccountManage.AccountList_user user, bool b)
        {
            // An account's session cookies are used when given, otherwise GetApi falls back to the
            // shared container.
            CookieContainer cc = user == null ? null : user.session;
            try
            {
                // The room status comes first because room_id is needed for the gift and user
                // requests.
                APIRoomStatus status = GetApi<APIRoomStatus>("api/room/status?room_url_key=" + HttpUtility.UrlEncode(RoomUrlKey(id)), cc);
                if (status == null) return null;
                APICsrfToken token = getCsrf_Token(cc);
                APILiveGiftGroups gifts = GetApi<APILiveGiftGroups>("api/live/gift_list?room_id=" + status.room_id, cc);
                APILiveCurrentUser currentUser = GetApi<APILiveCurrentUser>("api/live/current_user?room_id=" + status.room_id, cc);
                // If any one of the four calls fails, there is no partial broadcast.
                if (token == null || gifts == null || currentUser == null) return null;
                return new broadcast(status, token, gifts, currentUser, status.room_url_key) { accountList_User = user };
            }
            catch (Exception ex)
            {
                printDebug("GetPlayerStatus {0} {1}", id, ex.Message);
                return null;
            }
        }

        public static string GetPlayerStatusInfoMsg(string status)
        {
            // Only "closed" has its own message. Any other status is shown in the generic error
            // text.
            switch (status)
            {
                case "closed": return "現在配信していません";
                default: return "不明なエラー(" + status + ")";
            }
        }

        /// <summary>live_statusが2なら配信中。失敗時はnull</summary>
        public static Task<APIRoomStatus> getRoomStatusAsync(string roomUrlKey, CookieContainer cc)
        {
            // Runs the blocking request on a thread-pool thread.
            return Task.Run(() => GetApi<APIRoomStatus>("api/room/status?room_url_key=" + HttpUtility.UrlEncode(RoomUrlKey(roomUrlKey)), cc));
        }

        public static ApiRoomNextLive getRoomNextLive(int roomId, CookieContainer cc)
        {
            return GetApi<ApiRoomNextLive>("api/room/next_live?room_id=" + roomId, cc);
        }

        /// <summary>視聴中のルームのpolling(番組視聴ボーナスなどのtoast)、失敗時はnull</summary>
        public static Polling getPolling(string roomId, CookieContainer cc)
        {
            return GetApi<Polling>("api/live/polling?room_id=" + roomId, cc);
        }

        /// <summary>放送に無料ギフト(gift_id)をnum個投げる(live_id・csrf_token)、失敗時はnull</summary>
        public static Gifting_Response GiftingFree(broadcast cast, int giftId, int num, CookieContainer cc)
        {
            // The room page is sent as the referer. The reply is parsed as Gifting_Response, so a
            // failed post or unreadable JSON gives null.
            return ReadJson<Gifting_Response>(PostData(Const.showroomliveUrl + "api/live/gifting_free", string.Format("live_id={0}&gift_id={1}&num={2}&csrf_token={3}", cast.liveid, giftId, num, cast.PressPostKey),
                Encoding.UTF8, cc ?? pubcookieContainer, Const.showroomliveUrl + cast.CommunityName), "api/live/gifting_free");
        }

        public static APICsrfToken getCsrf_Token(CookieContainer cc)
        {
            return GetApi<APICsrfToken>("api/csrf_token", cc);
        }

        /// <summary>フォロー中の部屋を全ページ分、失敗時はnull</summary>
        public static Task<followInfo[]> getFollowroomsAsync(CookieContainer cc)
        {
            return Task.Run(() =>
            {
                var list = new System.Collections.Generic.List<followInfo>();
                // Pages are fetched until the API reports no next_page.
                for (int? page = 1; page != null; )
                {
                    APIFollowroom reply = GetApi<APIFollowroom>("api/follow/rooms?page=" + page, cc);
                    // A failure on any page discards the rooms already collected.
                    if (reply == null) return null;
                    foreach (var room in reply.rooms)
                        list.Add(new followInfo
                        {
                            room_id = room.room_id,
                            room_url = room.room_url_key,
                            room_image = room.image_m,
                            room_info = room.room_name,
                            room_memo = room.room_description,
                            follow = true,
                            islive = room.is_online == 1,
                            nextlive = room.next_live
                        });
                    page = reply.next_page;
                }
                return list.ToArray();
            });
        }

        /// <summary>follow 1でフォロー、0で解除。送信できたらtrue</summary>
        public static bool ChangeFollowStatus(string roomId, int follow, string csrfToken)
        {
            // True only means a response body came back, not that the server accepted the change.
            return PostData(Const.showroomliveUrl + "api/room/follow", string.Format("room_id={0}&flag={1}&csrf_token={2}", roomId, follow, csrfToken),
                Encoding.UTF8, pubcookieContainer, Const.showroomliveUrl) != null;
        }

        /// <summary>共有CookieでGETした本文、失敗時はnull</summary>
        public static string GetResponseText2(string url)
        {
            string referer = null;
            return GetResponseText(url, pubcookieContainer, 30000, ref referer);
        }

        public static async Task<Bitmap> LoadImageAsync(string url)
        {
            // The MemoryStream is not disposed, because GDI+ needs the stream alive for as long as
            // the Bitmap is used.
            using (var wc = new WebClient())
                return new Bitmap(new MemoryStream(await wc.DownloadDataTaskAsync(url)));
        }

        /// <summary>184(匿名)のユーザーIDか。数字だけ(SHOWROOMは"sr"+数字)のIDが通常のユーザー</summary>
        public static bool Check184(string userId)
        {
            // "12345" and "sr123" count as normal users (false), while "abc" and null count as
            // anonymous (true).
            return !Regex.IsMatch(userId ?? "", @"^(sr)?\d+$");
        }
        #endregion
    }
}
