/*
 * Keeps the user's followed rooms and a per-genre list of live rooms taken from the live feed, so
 * each poll can tell a new broadcast from one already seen. Refresh reloads followerlist, and
 * getFollowList and getAlertList both call it before building their results from it. getAlertList
 * reads the onlives feed, files rooms in categoryInfo entries found by genre id, stamps every room
 * it sees with the poll time, and then drops rooms that did not get that stamp. Equality on
 * genre_id is what lets a probe with an empty name find an existing genre.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Web;
using System.Threading.Tasks;
using GartaRex;

namespace nicoView2.cls
{
    public class AlertManager
    {
        /// <summary>
        /// Null until the first fetch finishes, and again after a fetch that returns null; both
        /// readers below check for null.
        /// </summary>
        public GartaRex.followInfo[] followerlist = null;
        /// <summary>
        /// Genre cache kept across polls; each entry's roomlist holds the rooms seen live in the
        /// latest poll, which is how newitem is decided.
        /// </summary>
        public List<categoryInfo> rooms = new List<categoryInfo>();
        public AlertManager()
        {
            // Starts the fetch without waiting, so followerlist can still be null right after
            // construction.
            Refresh();
        }
        /// <summary>
        /// Replaces followerlist; the genre cache stays, so a room already seen is not new again.
        /// Returns false when the fetch yields null, and followerlist is then null.
        /// </summary>
        public async Task<bool> Refresh()
        {
            followerlist = await GartaRex.Utility.getFollowroomsAsync(GartaRex.Utility.pubcookieContainer);
            if (followerlist == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// When onlive is true, returns copies of the followed rooms found live, each marked
        /// newitem. A room the fetch did not flag islive is checked with its own status request,
        /// and live_status 2 counts as live; the flag is written on the followerlist entry, which
        /// the next Refresh replaces.
        /// </summary>
        public async Task<followInfo[]> getFollowList(bool onlive)
        {
            await Refresh();
            List<followInfo> _liveRooms = new List<followInfo>();
            if (followerlist != null)
            {
                foreach (var _f in followerlist)
                {
                    if (!_f.islive)
                    {
                        var status = await GartaRex.Utility.getRoomStatusAsync(_f.room_url, GartaRex.Utility.pubcookieContainer);
                        if (status != null && status.live_status == 2)
                        {
                            _f.islive = true;
                        }
                    }
                    if (onlive && _f.islive)
                    {
                        // A new object, so the caller can change newitem or other fields without
                        // touching followerlist.
                        _liveRooms.Add(new followInfo()
                        {
                            room_id = _f.room_id,
                            room_url = _f.room_url,
                            room_image = _f.room_image,
                            room_info = _f.room_info,
                            room_memo = _f.room_memo,
                            follow = _f.follow,
                            alert = _f.alert,
                            islive = _f.islive,
                            nextlive = _f.nextlive,
                            started_at = _f.started_at,
                            visited = _f.visited,
                            view_num = _f.view_num,
                            newitem = true
                        });
                        GartaRex.Utility.printDebug("配信中 {0} {1}", _f.room_url, _f.room_info);
                    }
                }
                GartaRex.Utility.printDebug("配信中 {0}中 {1}件", followerlist.Count(), _liveRooms.Count());
            }
            return _liveRooms.ToArray();

        }
        /// <summary>
        /// Polls the onlives feed, files each room under its genre in rooms, and returns the live
        /// rooms. When fav is true it returns only followed rooms. Any exception ends the scan and
        /// returns what was gathered so far. It waits for the followed rooms, so call it off the UI
        /// thread.
        /// </summary>
        public followInfo[] getAlertList(bool fav)
        {
            // One timestamp for the whole poll: the pruning loop keeps rooms stamped with it and
            // removes any room with another lastcheck.
            var _now = DateTime.Now;
            // The follow flags of new rooms below are taken from this fresh list.
            Refresh().Wait();
            List<followInfo> _rooms = new List<followInfo>();
            try
            {
                // Adds the current Unix time as a query value, so each request URL differs from
                // the last.
                var onlivesJson = GartaRex.Utility.GetResponseText2(string.Format(GartaRex.Const.showroomliveUrl + "api/live/onlives?_={0}", GartaRex.Utility.DateTimeToUnixTime(DateTime.Now)));
                var jsonSerializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(typeof(GartaRex.AlertOnlives));
                GartaRex.AlertOnlives json_alertonlives;
                using (var ms = new System.IO.MemoryStream(Encoding.UTF8.GetBytes(onlivesJson), false))
                {
                    json_alertonlives = jsonSerializer.ReadObject(ms) as GartaRex.AlertOnlives;
                }
                foreach (var _o in json_alertonlives.onlives)
                {
                    categoryInfo category = null;
                    // Entries with genre_id 0 are skipped, so their rooms are neither returned nor
                    // filed.
                    if (_o.genre_id != 0)
                    {
                        // Probe with an empty name: Equals compares genre_id only, so it finds the
                        // entry stored with its real name.
                        var k = rooms.IndexOf(new categoryInfo(_o.genre_id.ToString(), ""));
                        if (k > -1)
                        {
                            category = rooms[k];
                        }
                        else
                        {
                            category = new categoryInfo(_o.genre_id.ToString(), _o.genre_name);
                            rooms.Add(category);
                        }
                        foreach (var _l in _o.lives)
                        {

                            // Only cells with cell_type 100 or above pass this test.
                            if (_l.cell_type != 0 && _l.cell_type != 7 && _l.cell_type >= 100)
                            {
                                // Looks the room up through followInfo's equality, using a probe
                                // that holds only the room id.
                                var i = category.roomlist.IndexOf(new followInfo(_l.room_id.ToString()));
                                followInfo _info;
                                if (i > -1)
                                {
                                    //反映しない
                                    _info = category.roomlist[i];
                                    // Keeps the stored entry, including the follow flag from when
                                    // it was first seen; only the stamp and newitem change.
                                    _info.lastcheck = _now;
                                    _info.newitem = false;
                                    if (!fav || _info.follow)
                                    {
                                        _rooms.Add(_info);
                                    }
                                }
                                else
                                {
                                    _info = new followInfo();
                                    _info.room_id = _l.room_id.ToString();
                                    _info.room_image = _l.image;
                                    _info.room_url = _l.room_url_key;
                                    _info.room_info = _l.main_name;
                                    // follow is true when this room id appears in the followed
                                    // list (none when its fetch failed).
                                    var follows = followerlist;
                                    _info.follow = follows != null && follows.Any(o => o.room_id == _info.room_id);
                                    _info.islive = true;
                                    _info.started_at = _l.started_at;
                                    _info.view_num = _l.view_num;
                                    _info.newitem = true;
                                    _info.room_memo = _l.telop;
                                    _info.lastcheck = _now;
                                    if (!fav || _info.follow)
                                    {
                                        _rooms.Add(_info);
                                    }
                                    // Filed whether or not fav filtered it from the result, so it
                                    // is not new on the next poll.
                                    category.roomlist.Add(_info);

                                }

                            }
                        }
                    }
                }
                // Iterates over a copy because Remove changes roomlist. Genres with no live room
                // in this poll are pruned too, so a room that ends there is new when it comes back.
                foreach (var category in rooms)
                {
                    foreach (var _item in category.roomlist.ToArray())
                    {
                        if (_item.lastcheck != _now)
                        {
                            category.roomlist.Remove(_item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Pruning is inside the try, so a failed fetch or parse leaves every roomlist as
                // it was.
                GartaRex.Utility.printDebug(ex.Message);
            }
            return _rooms.ToArray();
        }
    }
    /// <summary>
    /// Genre bucket for getAlertList; two instances are equal when genre_id matches, whatever their
    /// names or rooms.
    /// </summary>
    public class categoryInfo
    {
        public string genre_name { get; set; }
        public string genre_id { get; set; }
        public List<followInfo> roomlist = null;
        public override int GetHashCode()
        {
            return this.genre_id.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            categoryInfo _obj = (categoryInfo)obj;
            return this.genre_id.Equals(_obj.genre_id);
        }
        public categoryInfo()
        {
            reset();
        }
        public categoryInfo(string id, string name)
        {
            reset();
            this.genre_name = name;
            this.genre_id = id;
        }
        /// <summary>
        /// Empty strings give GetHashCode and Equals a non-null genre_id to call into, and roomlist
        /// gets a fresh list.
        /// </summary>
        public void reset()
        {
            genre_name = "";
            genre_id = "";
            roomlist = new List<followInfo>();
        }
    }
}
