// Stand-in for the SHOWROOM site used for runs and tests; not the real service.
// HTTP side of the stub (HttpListener) plus the in-memory state: rooms, live state, follows.
// JSON field names follow the viewer's DataContract classes (GartaRex APIRoomStatus, APICsrfToken,
// APILiveGiftGroups, APILiveCurrentUser, ApiRoomNextLive, APIFollowroom, AlertOnlives, Polling, Gifting_Response, Chat_Comment,
// SRrecorder Streaming_url).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace ShowroomStub
{
    public class StubServer : IDisposable
    {
        public const int FollowPageSize = 3;
        public const string DefaultUserId = "1000";
        public const string DefaultUserName = "viewer";

        public const int FreeMax = 99, BonusFree = 10, DailyBonuses = 10;

        // gift_id, gift_name, free, is_hidden, point, free_num a viewer holds at first
        static readonly (int id, string name, bool free, bool hidden, int point, int freeNum)[] Gifts =
        {
            (1001, "星(赤)", true, false, 1, 99), (1002, "星(黄)", true, false, 1, 50),
            (1501, "種(赤)", true, false, 1, 10), (1601, "種(虹)", true, true, 1, 0),
            (1, "ハート", false, false, 10, 0), (2, "花束", false, false, 100, 0),
        };

        readonly object _lock = new object();
        readonly List<Room> _rooms;
        readonly HashSet<int> _followed = new HashSet<int>();
        readonly Dictionary<string, int[]> _freeNums = new Dictionary<string, int[]>(); // viewer -> free_num per Gifts entry
        readonly Dictionary<string, int> _stays = new Dictionary<string, int>(); // "viewer:live_id" -> first polling
        readonly HashSet<string> _toasted = new HashSet<string>(); // "viewer:live_id" that got its toast
        readonly Dictionary<string, int> _bonuses = new Dictionary<string, int>(); // "viewer:yyyyMMdd" -> bonuses
        readonly Dictionary<int, byte[]> _images = new Dictionary<int, byte[]>();
        readonly string _dir;
        readonly Random _rnd = new Random();
        readonly JavaScriptSerializer _json = new JavaScriptSerializer();
        readonly CommentStream _stream = new CommentStream();
        int _nextLiveId = 20000001;
        HttpListener _http;

        public string BaseUrl { get; private set; }
        public string CsrfToken { get; } = Guid.NewGuid().ToString("N");
        public int StreamPort => _stream.Port;
        /// <summary>Seconds a signed-in viewer polls a live room before the live's bonus toast.</summary>
        public int BonusAfter { get; set; } = 20;
        /// <summary>When set, one line per HTTP request is written here.</summary>
        public TextWriter Log { get; set; }

        public StubServer(string roomsFile = null)
        {
            _dir = AppDomain.CurrentDomain.BaseDirectory; // not Assembly.Location: test runners shadow-copy the DLL without its data files
            _rooms = Room.Load(roomsFile ?? Path.Combine(_dir, "rooms.json"));
            foreach (var r in _rooms)
            {
                r.BroadcastKey = NewKey();
                if (r.followed) _followed.Add(r.room_id);
                if (r.live) { r.live = false; GoLive(r, true); }
            }
        }

        public void Start(int httpPort, int streamPort = 8080)
        {
            try
            {
                _stream.Start(streamPort);
                _http = new HttpListener();
                _http.Prefixes.Add($"http://127.0.0.1:{httpPort}/");
                _http.Start();
            }
            catch { Stop(); throw; } // e.g. a port in use: release the other one too
            BaseUrl = $"http://127.0.0.1:{httpPort}/";
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext ctx;
                    try { ctx = _http.GetContext(); } catch { return; } // stopped
                    ThreadPool.QueueUserWorkItem(_ => Handle(ctx));
                }
            }) { IsBackground = true, Name = "stub-http" }.Start();
        }

        public void Stop()
        {
            try { _http?.Stop(); _http?.Close(); } catch { }
            _http = null;
            _stream.Stop();
        }

        public void Dispose() => Stop();

        public void SetLive(string roomUrlKey, bool live)
        {
            lock (_lock) GoLive(RoomByKey(roomUrlKey), live);
        }

        /// <summary>Number of stream connections subscribed to the room's current broadcast_key.</summary>
        public int Subscribers(string roomUrlKey)
        {
            string key;
            lock (_lock) key = RoomByKey(roomUrlKey).BroadcastKey;
            return _stream.SubscriberCount(key);
        }

        /// <summary>Stops the comment stream, closing its connections, until StartStream (the site's server going down).</summary>
        public void StopStream() => _stream.Stop();
        public void StartStream() => _stream.Start(_stream.Port);

        /// <summary>A caster's comment goes out as type 2 (a comment the viewer reads as the caster's, chat.IsCaster).</summary>
        public void SendComment(string roomUrlKey, string userId, string name, string text, bool caster = false) =>
            Relay(roomUrlKey, Msg(userId, name, caster ? 2 : 1, ("cm", text)));

        public void SendGift(string roomUrlKey, string userId, string name, int giftId, int count)
        {
            if (!Gifts.Any(g => g.id == giftId)) throw new ArgumentException("unknown gift_id " + giftId);
            if (count < 1) throw new ArgumentException("count must be >= 1");
            Relay(roomUrlKey, Msg(userId, name, 5, ("g", giftId), ("n", count)));
        }

        // ---- state helpers (callers hold _lock where noted) ----

        Room RoomByKey(string key) =>
            _rooms.FirstOrDefault(r => r.room_url_key == key) ?? throw new ArgumentException("unknown room_url_key " + key);

        Room RoomById(string id) => _rooms.FirstOrDefault(r => r.room_id.ToString() == id);

        // Key "xxxxxxxx:yyyyyyyy": the viewer reads the part before ':' (or the first 8 chars when
        // offline) as a hex int, so the prefix is 8 hex digits below 0x80000000.
        string NewKey() => _rnd.Next(0x10000000, int.MaxValue).ToString("x8") + ":" + _rnd.Next().ToString("x8");

        static int Now() => (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        void GoLive(Room r, bool live) // under _lock
        {
            if (r.live == live) return;
            r.live = live;
            if (live) { r.LiveId = _nextLiveId++; r.StartedAt = Now(); r.BroadcastKey = NewKey(); }
            else { r.LiveId = 0; r.StartedAt = null; } // the old key stays (8 hex digits needed)
        }

        Dictionary<string, object> Msg(string userId, string name, int t, params (string k, object v)[] extra)
        {
            var m = new Dictionary<string, object> {
                ["u"] = userId, ["ac"] = name, ["t"] = t, ["av"] = 1 + (userId ?? "").Sum(ch => ch) % 100,
                ["created_at"] = Now(), ["at"] = 0,
            };
            foreach (var (k, v) in extra) m[k] = v;
            return m;
        }

        int[] FreeNums(string uid) => // under _lock
            _freeNums.TryGetValue(uid, out var n) ? n : _freeNums[uid] = Gifts.Select(g => g.freeNum).ToArray();

        // The viewer's toast once per live, BonusAfter seconds after its first polling there: past
        // DailyBonuses bonuses today the limit (until midnight), with a full stock 満タン, else the
        // bonus, which adds BonusFree (up to FreeMax) to each visible free gift.
        string Toast(string uid, Room r) // under _lock
        {
            var key = uid + ":" + r.LiveId;
            if (!_stays.TryGetValue(key, out var since)) _stays[key] = since = Now();
            if (Now() - since < BonusAfter || !_toasted.Add(key)) return null;
            var day = uid + ":" + DateTime.Today.ToString("yyyyMMdd");
            _bonuses.TryGetValue(day, out var count);
            if (count >= DailyBonuses) return "無料ギフトの獲得は0:00まで制限されています";
            var free = FreeNums(uid);
            var visible = Enumerable.Range(0, Gifts.Length).Where(i => Gifts[i].free && !Gifts[i].hidden).ToArray();
            if (visible.All(i => free[i] >= FreeMax)) return "無料ギフトが満タンになりました";
            _bonuses[day] = count + 1;
            foreach (var i in visible) free[i] = Math.Min(FreeMax, free[i] + BonusFree);
            return "番組視聴ボーナス！無料ギフトを獲得しました";
        }

        int Relay(string roomUrlKey, Dictionary<string, object> msg)
        {
            string key;
            lock (_lock)
            {
                var r = RoomByKey(roomUrlKey);
                if (!r.live) throw new InvalidOperationException(roomUrlKey + " is not live");
                key = r.BroadcastKey;
            }
            return _stream.Publish(key, _json.Serialize(msg)); // serializer escapes newlines, so one line
        }

        // ---- HTTP ----

        void Handle(HttpListenerContext ctx)
        {
            var req = ctx.Request;
            int status = 200;
            try
            {
                var raw = req.RawUrl;
                int qi = raw.IndexOf('?');
                var path = qi < 0 ? raw : raw.Substring(0, qi);
                var q = HttpUtility.ParseQueryString(qi < 0 ? "" : raw.Substring(qi + 1), Encoding.UTF8);
                if (req.HttpMethod == "POST" && req.HasEntityBody)
                    using (var sr = new StreamReader(req.InputStream, Encoding.UTF8))
                        q.Add(HttpUtility.ParseQueryString(sr.ReadToEnd(), Encoding.UTF8));
                status = Route(ctx, path, q);
            }
            catch (Exception e)
            {
                status = 500;
                try { Json(ctx, 500, Err(e.Message)); } catch { }
            }
            finally
            {
                try { ctx.Response.Close(); } catch { }
                Log?.WriteLine($"{req.HttpMethod} {req.RawUrl} -> {status}");
            }
        }

        int Route(HttpListenerContext ctx, string path, NameValueCollection q)
        {
            bool post = ctx.Request.HttpMethod == "POST";
            var m = Regex.Match(path, @"^/image/(\d+)\.png$");
            // This stub draws each image itself, as a 64×64 square coloured from the id, unlike
            // the site, which serves real room and gift pictures.
            if (m.Success) return Send(ctx, 200, "image/png", Image(int.Parse(m.Groups[1].Value)));
            if (path == "/media/sample.ts")
                return Send(ctx, 200, "video/mp2t", File.ReadAllBytes(Path.Combine(_dir, "sample.ts")));
            if (path == "/api/csrf_token") return Json(ctx, 200, new { csrf_token = CsrfToken });
            if ((path == "/api/room/follow" || path == "/api/live/post_live_comment" || path == "/api/live/gifting_free") && !post)
                return Json(ctx, 405, Err("POST only"));

            lock (_lock)
            {
                switch (path)
                {
                    case "/api/room/status":
                    {
                        var r = _rooms.FirstOrDefault(x => x.room_url_key == q["room_url_key"]);
                        return r == null ? Json(ctx, 404, Err("room not found")) : Json(ctx, 200, Status(r));
                    }
                    case "/api/live/gift_list":
                        return RoomById(q["room_id"]) == null ? Json(ctx, 404, Err("room not found")) : Json(ctx, 200, GiftList());
                    case "/api/live/current_user":
                        return RoomById(q["room_id"]) == null ? Json(ctx, 404, Err("room not found")) : Json(ctx, 200, CurrentUser(ctx));
                    case "/api/room/next_live":
                    {
                        var r = RoomById(q["room_id"]);
                        if (r == null) return Json(ctx, 404, Err("room not found"));
                        return Json(ctx, 200, new { epoch = r.next_live_epoch, text = r.next_live_text ?? "未定" });
                    }
                    case "/api/follow/rooms": return Json(ctx, 200, FollowRooms(q["page"]));
                    case "/api/live/polling":
                    {
                        var r = RoomById(q["room_id"]);
                        if (r == null) return Json(ctx, 404, Err("room not found"));
                        var c = ctx.Request.Cookies["sr_id"];
                        var body = new Dictionary<string, object> { ["renew_room_data"] = 0, ["is_login"] = c != null && c.Value != "", ["online_user_num"] = r.view_num };
                        var toast = r.live && c != null && c.Value != "" ? Toast(c.Value, r) : null;
                        if (toast != null) body["toast"] = new { fontsize = 0, duration = 5, image = "", message = toast };
                        return Json(ctx, 200, body);
                    }
                    case "/api/live/onlives": return Json(ctx, 200, Onlives());
                    case "/api/live/streaming_url":
                    {
                        var r = RoomById(q["room_id"]);
                        if (r == null) return Json(ctx, 404, Err("room not found"));
                        if (!r.live) return Json(ctx, 200, new Dictionary<string, object>());
                        // Every live room in this stub gives the same local sample.ts, unlike the
                        // site, where each live has its own stream URL.
                        return Json(ctx, 200, new { streaming_url_list = new[] { new {
                            is_default = true, url = BaseUrl + "media/sample.ts", type = "hls", id = 1, label = "original", quality = 1000 } } });
                    }
                    case "/api/room/follow":
                    {
                        if (q["csrf_token"] != CsrfToken) return Json(ctx, 403, Err("csrf mismatch"));
                        var r = RoomById(q["room_id"]);
                        if (r == null) return Json(ctx, 400, Err("room not found"));
                        if (q["flag"] == "1") _followed.Add(r.room_id);
                        else if (q["flag"] == "0") _followed.Remove(r.room_id);
                        else return Json(ctx, 400, Err("flag must be 1 or 0"));
                        return Json(ctx, 200, new { ok = 1 });
                    }
                    case "/api/live/gifting_free": // the viewer's free gifts: lowers its stock and relays the gift to the room
                    {
                        if (q["csrf_token"] != CsrfToken) return Json(ctx, 403, Err("csrf mismatch"));
                        var r = _rooms.FirstOrDefault(x => x.live && x.LiveId.ToString() == q["live_id"]);
                        if (r == null) return Json(ctx, 400, Err("live not found or ended"));
                        var i = Array.FindIndex(Gifts, g => g.free && g.id.ToString() == q["gift_id"]);
                        var (uid, name) = Viewer(ctx);
                        if (i < 0 || !int.TryParse(q["num"], out var num) || num < 1) return Json(ctx, 400, Err("bad gift_id or num"));
                        if (FreeNums(uid)[i] < num) return Json(ctx, 400, Err("not enough free gifts"));
                        SendGift(r.room_url_key, uid, name, Gifts[i].id, num);
                        return Json(ctx, 200, new { ok = true, gift_id = Gifts[i].id, num, remaining_num = FreeNums(uid)[i] -= num,
                            add_point = Gifts[i].point * num, notify_level_up = false, ua = 0 });
                    }
                    case "/stub/live":
                    {
                        var r = _rooms.FirstOrDefault(x => x.room_url_key == q["room_url_key"]);
                        if (r == null) return Json(ctx, 404, Err("room not found"));
                        GoLive(r, q["live"] == "1" || q["live"] == "true");
                        return Json(ctx, 200, Status(r));
                    }
                }
            }
            if (path == "/api/live/post_live_comment")
            {
                if (q["csrf_token"] != CsrfToken) return Json(ctx, 403, Err("csrf mismatch"));
                string roomKey;
                lock (_lock) roomKey = _rooms.FirstOrDefault(x => x.live && x.LiveId.ToString() == q["live_id"])?.room_url_key;
                if (roomKey == null) return Json(ctx, 400, Err("live not found or ended"));
                if (string.IsNullOrEmpty(q["comment"])) return Json(ctx, 400, Err("empty comment"));
                var (uid, name) = Viewer(ctx);
                try { SendComment(roomKey, uid, name, q["comment"]); }
                catch (InvalidOperationException e) { return Json(ctx, 400, Err(e.Message)); } // ended meanwhile
                return Json(ctx, 200, new { ok = 1 });
            }
            if (path == "/stub/comment" || path == "/stub/gift")
            {
                try
                {
                    var uid = q["user_id"] ?? DefaultUserId;
                    var name = q["name"] ?? DefaultUserName;
                    if (path == "/stub/comment") SendComment(q["room_url_key"], uid, name, q["text"] ?? "", q["caster"] == "1");
                    else SendGift(q["room_url_key"], uid, name, int.Parse(q["gift_id"] ?? "1001"), int.Parse(q["num"] ?? "1"));
                    return Json(ctx, 200, new { ok = 1, subscribers = Subscribers(q["room_url_key"]) });
                }
                catch (Exception e) when (e is ArgumentException || e is InvalidOperationException || e is FormatException)
                {
                    return Json(ctx, 400, Err(e.Message));
                }
            }
            return Json(ctx, 404, Err("no such endpoint " + path));
        }

        static object Err(string msg) => new { error = msg };

        (string uid, string name) Viewer(HttpListenerContext ctx)
        {
            var c = ctx.Request.Cookies["sr_id"];
            return c == null || c.Value == "" ? (DefaultUserId, DefaultUserName) : (c.Value, "user" + c.Value);
        }

        string ImageUrl(Room r) => BaseUrl + "image/" + r.room_id + ".png";

        Dictionary<string, object> Status(Room r) => new Dictionary<string, object>
        {
            ["did_send_live_bad_report"] = false, ["is_enquete"] = false, ["room_url_key"] = r.room_url_key,
            ["is_owner"] = false, ["can_comment"] = r.live, ["started_at"] = r.StartedAt, ["is_live"] = r.live,
            ["share"] = new { twitter = new { text = r.room_name, url = BaseUrl + r.room_url_key } },
            ["live_id"] = r.LiveId, ["room_name"] = r.room_name, ["background_image_url"] = ImageUrl(r),
            ["broadcast_key"] = r.BroadcastKey, ["is_official"] = false, ["video_type"] = 0,
            ["broadcast_port"] = _stream.Port, ["image_s"] = ImageUrl(r), ["live_type"] = 0,
            ["broadcast_host"] = "127.0.0.1", ["live_user_key"] = "", ["genre_id"] = r.genre_id,
            ["is_fav"] = _followed.Contains(r.room_id), ["youtube_id"] = "", ["live_status"] = r.live ? 2 : 1,
            ["room_id"] = r.room_id, ["nsta_owner"] = false,
        };

        object GiftList() => new
        {
            enquete = new object[0],
            gift_groups = new[] { new { is_default = true, name = "通常", gift_list = Gifts.Select((g, i) => new {
                icon = 0, is_hidden = g.hidden, order_no = i + 1, gift_type = g.free ? 1 : 2,
                image = BaseUrl + "image/" + g.id + ".png", gift_id = g.id, image2 = "", free = g.free,
                point = g.point, is_delete_from_stage = true, gift_name = g.name, scale = 100, label = 0, dialog_id = 0,
            }).ToArray() } },
        };

        object CurrentUser(HttpListenerContext ctx)
        {
            var (uid, name) = Viewer(ctx);
            int.TryParse(uid, out var id);
            return new
            {
                live_rank = 0, avatar_id = 1, gift_use_flg1 = false, next_level_point = 10, locale = "ja",
                gift_list = new { enquete = new object[0], normal = Gifts.Select((g, i) => new { g, n = FreeNums(uid)[i] }).Where(x => x.g.free).Select(x => new { gift_id = x.g.id, free_num = x.n }).ToArray() },
                next_fan_level = 1, is_confirm_gifting_use_gold = false, add_free_gift = 0, badge_type = 0, gold = 0,
                is_login = true, badge = 0, fan_level = 0, twitter_auth = false, is_tutorial = false, name,
                own_room_url_key = (string)null, avatar_url = BaseUrl + "image/0.png", current_level_point = 0,
                account_id = name, image = BaseUrl + "image/0.png", contribution_point = 0, user_id = id,
            };
        }

        object FollowRooms(string pageArg)
        {
            var list = _rooms.Where(r => _followed.Contains(r.room_id)).ToList();
            int last = Math.Max(1, (list.Count + FollowPageSize - 1) / FollowPageSize);
            if (!int.TryParse(pageArg, out var page) || page < 1) page = 1;
            return new Dictionary<string, object>
            {
                ["next_page"] = page < last ? page + 1 : (int?)null,
                ["previous_page"] = page > 1 ? Math.Min(page - 1, last) : (int?)null,
                ["total_entries"] = list.Count, ["last_page"] = last, ["first_page"] = 1, ["current_page"] = page,
                ["rooms"] = list.Skip((page - 1) * FollowPageSize).Take(FollowPageSize).Select(r => new Dictionary<string, object>
                {
                    ["is_official"] = 0, ["image_l"] = ImageUrl(r), ["room_description"] = r.telop ?? "",
                    ["room_url_key"] = r.room_url_key, ["next_live"] = r.next_live_text ?? "未定", ["image_m"] = ImageUrl(r),
                    ["has_next_live"] = r.next_live_epoch != null, ["is_online"] = r.live ? 1 : 0,
                    ["room_id"] = r.room_id.ToString(), ["room_name"] = r.room_name, ["open_fan_club"] = 0,
                }).ToArray(),
            };
        }

        object Onlives() => new
        {
            corner_image_path = BaseUrl + "image/0.png",
            onlives = _rooms.Where(r => r.live).GroupBy(r => r.genre_id).Select(g => new
            {
                genre_id = g.Key, genre_name = g.First().genre_name, has_upcoming = false,
                lives = g.Select(r => new Dictionary<string, object>
                {
                    ["room_url_key"] = r.room_url_key, ["official_lv"] = 0, ["telop"] = r.telop ?? "",
                    ["follower_num"] = _followed.Contains(r.room_id) ? 1 : 0, ["started_at"] = r.StartedAt ?? 0,
                    ["live_id"] = r.LiveId, ["image_square"] = ImageUrl(r), ["is_follow"] = _followed.Contains(r.room_id),
                    ["live_type"] = 0, ["image"] = ImageUrl(r), ["view_num"] = r.view_num, ["genre_id"] = r.genre_id,
                    ["main_name"] = r.room_name, ["premium_room_type"] = 0, ["cell_type"] = 100,
                    ["bcsvr_key"] = r.BroadcastKey, ["room_id"] = r.room_id,
                }).ToArray(),
            }).ToArray(),
        };

        byte[] Image(int id)
        {
            lock (_images)
            {
                if (_images.TryGetValue(id, out var png)) return png;
                using (var bmp = new Bitmap(64, 64))
                using (var g = Graphics.FromImage(bmp))
                using (var ms = new MemoryStream())
                {
                    g.Clear(Color.FromArgb(255, 60 + id * 37 % 180, 60 + id * 71 % 180, 60 + id * 113 % 180));
                    try
                    {
                        using (var f = new Font(FontFamily.GenericSansSerif, 8f))
                            g.DrawString(id.ToString(), f, Brushes.White, 2, 24);
                    }
                    catch { } // no usable font: plain square
                    bmp.Save(ms, ImageFormat.Png);
                    return _images[id] = ms.ToArray();
                }
            }
        }

        int Json(HttpListenerContext ctx, int status, object body) =>
            Send(ctx, status, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(_json.Serialize(body)));

        static int Send(HttpListenerContext ctx, int status, string type, byte[] body)
        {
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = body.Length;
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            return status;
        }
    }
}
