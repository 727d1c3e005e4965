/*
 * Holds one viewer's record: ids, display and character names, colors, dates, status and reading
 * flags, memos and counters, exposed through IUserInfo. It is built from a received chat, from an
 * XML user element, from a SQLite row, or from ids and names given directly, and each constructor
 * sets a different set of defaults. The parsing methods translate the stored formats. XML flags
 * that equal "1" are combined into enum bits. SQLite integers are unboxed from long, and dates are
 * restored with DateTime.FromBinary. Any failure while reading a SQLite row is rethrown as a
 * ValrodexException that keeps the original as its inner exception.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Globalization;
using System.Drawing;
using System.Xml.Linq;
using valrodexPlugin2;

namespace GartaRex
{
    public class UserInfo:IUserInfo
    {
        private string _userid;
        private string _Coid;
        private string _DisplayName;
        private string _CharaName;
        private Color _backColor;
        private Color _foreColor;
        private DateTime _RegDate;
        private DateTime _LastUpdate;
        private string _IconUrl;
        /// <summary>
        /// Read from XML, but reset to 0 whenever the object is loaded from a SQLite row.
        /// </summary>
        private int _handleChangeCount;
        private int _bouyomi;
        private string _memo1;
        private string _memo2;
        private string _memo3;

        private bool _premium;
        private bool _isMember;
        private bool _isBSP;
        private bool _islive_broadcast;

        private UserStatus _status;
        private UserForce _force;

        /// <summary>
        /// Filled from the Comu1GetCount element in XML and from the count1 column in SQLite.
        /// </summary>
        private int _count1Get;

        //拡張用
        public string domain;
        public Image icon;
        public string language;
        public long connectStart;
        public long rcvEnd;


        public string userid { get { return _userid; } }
        public string Coid { get { return _Coid; } set { _Coid = value; } }
        public string DisplayName { get { return _DisplayName; } set { _DisplayName = value; } }
        public string CharaName { get { return _CharaName; } set { _CharaName = value; } }
        /// <summary>
        /// Browsable(false) hides a property from property-browser controls, while it stays
        /// readable in code.
        /// </summary>
        [Browsable(false)]
        public Color backColor { get { return _backColor; } set { _backColor = value; } }
        [Browsable(false)]
        public Color foreColor { get { return _foreColor; } set { _foreColor = value; } }
        [Browsable(false)]
        public DateTime RegDate { get { return _RegDate; } set { _RegDate = value; } }
        [Browsable(false)]
        public DateTime LastUpdate { get { return _LastUpdate; } set { _LastUpdate = value; } }
        public string IconUrl { get { return _IconUrl; } set { _IconUrl = value; } }

        public int handleChangeCount { get { return _handleChangeCount; } set { _handleChangeCount = value; } }
        [Browsable(false)]
        public int bouyomi { get { return _bouyomi; } set { _bouyomi = value; } }
        public string memo1 { get { return _memo1; } set { _memo1 = value; } }
        public string memo2 { get { return _memo2; } set { _memo2 = value; } }
        public string memo3 { get { return _memo3; } set { _memo3 = value; } }

        [Browsable(false)]
        public bool premium { get { return _premium; } set { _premium = value; } }
        public bool isMember { get { return _isMember; } set { _isMember = value; } }
        public bool isBSP { get {return _isBSP; } set { _isBSP = value; } }
        public bool islive_broadcast {get {return _islive_broadcast; } set { _islive_broadcast = value; } }
       
        [Browsable(false)]
        public UserStatus status { get { return _status; } set { _status = value; } }
        [Browsable(false)]
        public UserForce force { get { return _force; } set { _force = value; } }

        public int count1Get { get { return _count1Get; } set { _count1Get = value; } }

        [Browsable(false)]
        public bool delete { get; set; }
        public string LastMessage { get; set; }
        public DateTime LastChatDatetime { get; set; }
        public DateTime LastLimitDatetime { get; set; }
        public int curCount { get; set; } //すでに放送に来ている
        public string CurLive { get; set; }
        [Browsable(false)]
        public string LastLive { get; set; }
        [Browsable(false)]
        public NicoVersion nicoVersion { get; set; }
        public string locale { get; set; }
        public int lastNgScore { get; set; }
        public int OutCount { get; set; }//交流放送の生存放送総数

#pragma warning disable CA1819 // プロパティは配列を返しません
        public string[] ListenCastHandle { get; set; }//交流放送に生存していたとき
#pragma warning restore CA1819 // プロパティは配列を返しません
        /// <summary>
        ///  交流放送の生存放送総数
        /// </summary>
        public int ListenCast
        {
            get
            {
                // A null handle array counts as zero casts, so callers never see a
                // NullReferenceException here.
                if (ListenCastHandle == null)
                    return 0;

                return ListenCastHandle.Length;
            }
        }

        /// <summary>
        /// Starts every name, icon and memo string as "" and both dates as now. The XElement
        /// constructor runs this first so any field the XML leaves out keeps these defaults.
        /// </summary>
        public UserInfo()
        {
            this._DisplayName = "";
            this._CharaName = "";
            this._RegDate = DateTime.Now;
            this._LastUpdate = DateTime.Now;
            this._IconUrl = ""; //初期は空にしておく
            this._memo1 = "";
            this._memo2 = "";
            this._memo3 = "";
        }

        /// <summary>
        /// The chat's Name goes into both DisplayName and CharaName, and curCount starts at 0
        /// rather than the 1 used by the id-based constructor.
        /// </summary>
        public UserInfo(chat chat)
        {
            _userid = chat.UserId;
            this._DisplayName = chat.Name;
            this._CharaName = chat.Name;
            this._RegDate = DateTime.Now;
            this._LastUpdate = DateTime.Now;
            this._IconUrl = chat.IconPath;
            this._memo1 = "";
            this._memo2 = "";
            this._memo3 = "";
            this.locale = chat.locale;
            this.curCount = 0;
        }

        /// <summary>
        /// The element is turned into text and reloaded as an XmlDocument so that the Utility
        /// helpers for XmlNode can read it. Every path starts with user/, which matches a root
        /// element named user.
        /// </summary>
        public UserInfo(XElement ele)
            : this()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(ele.ToString());
            Parse(doc);
        }

        /// <summary>
        /// Names, icon and memos stay null here, unlike in the parameterless constructor. The
        /// viewer counts as already present once (curCount 1) in the broadcast lid, which may be
        /// null.
        /// </summary>
        public UserInfo(string userid, string coid, string lid = null)
        {
            this._userid = userid;
            this._Coid = coid;
            this._backColor = Color.Transparent;
            this._RegDate = DateTime.Now;
            this._LastUpdate = DateTime.Now;
            curCount = 1;
            CurLive = lid;
            force = UserForce.force_bouyomi;
        }

        public UserInfo(string userid, string coid, string nickname, string memo)
        {
            this._userid = userid;
            this._Coid = coid;
            this._backColor = Color.Transparent;
            this._RegDate = DateTime.Now;
            this._LastUpdate = DateTime.Now;
            this.force = UserForce.force_bouyomi;

            this._CharaName = nickname;
            this._memo1 = memo;

            double number;
            // NumberStyles.Any with invariant rules decides the flag: "12345" parses, so the
            // status is None, while an id with letters such as "ab12" fails and gets flag_184.
            // Thousands separators and exponents are accepted, so "1e3" also counts as numeric.
            if (double.TryParse(this.userid, NumberStyles.Any, NumberFormatInfo.InvariantInfo, out number))
            {
                _status = UserStatus.None;
            }
            else
            {
                _status = UserStatus.flag_184;
            }
        }

        /// <summary>
        /// Only the id, a transparent background and the default reading mode are set, and every
        /// string stays null.
        /// </summary>
        public UserInfo(string userid)
        {
            this._userid = userid;
            this._backColor = Color.Transparent;
            this.force = UserForce.force_bouyomi;
        }

        /// <summary>
        /// Reads the row's own commentcount column, while the two-argument overload takes the count
        /// from its caller.
        /// </summary>
        public UserInfo(System.Data.SQLite.SQLiteDataReader record)
        {
            Parse(record);
        }

        public UserInfo(System.Data.SQLite.SQLiteDataReader record, int count)
        {
            Parse(record, count);
        }

        private void Parse(XmlNode node)
        {
            _userid = Utility.SelectString(node, "user/userid");
            this._Coid = Utility.SelectString(node, "user/Community");
            this._DisplayName = Utility.SelectString(node, "user/DisplayName");
            this._CharaName = Utility.SelectString(node, "user/CharaName");
            // Transparent's ARGB value is passed as the SelectInt fallback, and the stored int is
            // turned back into a Color with FromArgb.
            this._backColor = Color.FromArgb(Utility.SelectInt(node, "user/backcolor", Color.Transparent.ToArgb()));
            // DateTime.Parse throws when the selected text is not a readable date, so such an
            // element makes the XElement constructor throw.
            this._RegDate = DateTime.Parse(Utility.SelectString(node, "user/RegDate"));
            this._LastUpdate = DateTime.Parse(Utility.SelectString(node, "user/LastUpdate"));
            this._IconUrl = Utility.SelectString(node, "user/IconUrl");

            this._handleChangeCount = Utility.SelectInt(node, "user/handleChangeCount", 0);
            this._count1Get = Utility.SelectInt(node, "user/Comu1GetCount", 0);
            // Each flag counts only when its text is exactly "1". Example: is_184 = "1" and
            // changeByOwner = "1" give 1 | 4 = 5, while changeByUser missing adds 0.
            this._status = (UserStatus)((Utility.SelectString(node, "user/is_184") == "1" ? 1 : 0) |
                            (Utility.SelectString(node, "user/changeByUser") == "1" ? 2 : 0) |
                            (Utility.SelectString(node, "user/changeByOwner") == "1" ? 4 : 0));
            // BouyomiNotTalk works the other way: "1" gives bit 0 clear, and anything else sets 1.
            // Example: BouyomiNotTalk missing and uneiPermit "1" give 1 | 2 = 3.
            this._force = (UserForce)((Utility.SelectString(node, "user/BouyomiNotTalk") == "1" ? 0 : 1) |
                            (Utility.SelectString(node, "user/uneiPermit") == "1" ? 2 : 0));
            // -1 is the fallback passed for the voice number.
            this._bouyomi = Utility.SelectInt(node, "user/BouyomiVoice", -1);
            this._memo1 = Utility.SelectString(node, "user/memo1");
            this._memo2 = Utility.SelectString(node, "user/memo2");
            this._memo3 = Utility.SelectString(node, "user/memo3");
        }

        /// <summary>
        /// Same column mapping as the single-argument Parse except that the comment count comes
        /// from the argument.
        /// </summary>
        private void Parse(System.Data.SQLite.SQLiteDataReader record, int count)
        {
            // All three catch blocks wrap the exception the same way, so every failure here leaves
            // as a ValrodexException whose inner exception is the original.
            try
            {
                this._userid = record["id"].ToString();
                this._Coid = record["cid"].ToString();
                this._DisplayName = record["profilename"].ToString();
                this._CharaName = record["permhandlename"].ToString();
                // The column is unboxed as long before narrowing to int, so a value of any other
                // type, or DBNull, throws InvalidCastException, which the last catch wraps.
                this._backColor = Color.FromArgb((int)((long)record["color"]));
                // A NULL column turns into "" through DBNull.ToString, which maps to Color.Empty
                // instead of failing the long cast below.
                if (String.IsNullOrEmpty(record["fcolor"].ToString()))
                {
                    this._foreColor = Color.Empty;
                }
                else
                {
                    this._foreColor = Color.FromArgb((int)((long)record["fcolor"]));
                }
                // Both dates are stored as DateTime.ToBinary values and restored here. A stored 0
                // becomes DateTime.MinValue.
                this._RegDate = DateTime.FromBinary((long)record["regdate"]);
                this._LastUpdate = DateTime.FromBinary((long)record["Lastupdate"]);
                this._IconUrl = record["icon"].ToString();
                this._handleChangeCount = 0;
                // Enum.Parse accepts either member names or numeric text, and _status.GetType()
                // gives the UserStatus type because the field is an enum value.
                this._status = (UserStatus)Enum.Parse(_status.GetType(), record["status"].ToString()); //enum
                this._force = (UserForce)Enum.Parse(_force.GetType(), record["force"].ToString());
                // A row with regdate 0 and force 0 gets force_bouyomi as its reading mode.
                if ((long)record["regdate"] == 0 && (int)this._force == 0)
                {
                    this.force = UserForce.force_bouyomi;
                }
                this._bouyomi = (int)(long)record["bouyomi"];
                this._memo1 = record["memo1"].ToString();
                this._memo2 = record["memo2"].ToString();
                this._memo3 = record["memo3"].ToString();
                this._count1Get = (int)(long)record["count1"];
                this._isMember = ((long)record["isMember"] == 1);
                this.LastLive = record["lid"].ToString(); //放送を跨ぎ検出するときのキーに使う。
                // The count argument replaces the commentcount column that the single-argument
                // overload reads.
                this.Commentcount = count;

            }
            catch (FormatException ex)
            {
                throw new ValrodexException("ユーザテーブルの取得中にフォーマットエラーが発生しました。", ex);
            }
            catch (NullReferenceException ex)
            {
                throw new ValrodexException("ユーザテーブルの取得中にフォーマットエラーが発生しました。", ex);
            }
            catch (Exception ex)
            {
                throw new ValrodexException("ユーザテーブルの取得中にフォーマットエラーが発生しました。", ex);
            }
        }

        private void Parse(System.Data.SQLite.SQLiteDataReader record)
        {
            try
            {
                this._userid = record["id"].ToString();
                this._Coid = record["cid"].ToString();
                this._DisplayName = record["profilename"].ToString();
                this._CharaName = record["permhandlename"].ToString();
                this._backColor = Color.FromArgb((int)((long)record["color"]));
                if (String.IsNullOrEmpty(record["fcolor"].ToString()))
                {
                    this._foreColor = Color.Empty;
                }
                else
                {
                    this._foreColor = Color.FromArgb((int)((long)record["fcolor"]));
                }
                this._RegDate = DateTime.FromBinary((long)record["regdate"]);
                this._LastUpdate = DateTime.FromBinary((long)record["Lastupdate"]);
                this._IconUrl = record["icon"].ToString();
                this._handleChangeCount = 0;
                this._status = (UserStatus)Enum.Parse(_status.GetType(), record["status"].ToString()); //enum
                this._force = (UserForce)Enum.Parse(_force.GetType(), record["force"].ToString());
                // Same check as the two-argument overload, but here RegDate is also replaced with
                // the current time.
                if ((long)record["regdate"] == 0 && (int)this._force == 0)
                {
                    this.force = UserForce.force_bouyomi;
                    this.RegDate = DateTime.Now;
                }
                this._bouyomi = (int)(long)record["bouyomi"];
                this._memo1 = record["memo1"].ToString();
                this._memo2 = record["memo2"].ToString();
                this._memo3 = record["memo3"].ToString();
                this._count1Get = (int)(long)record["count1"];
                this._isMember = ((long)record["isMember"] == 1);
                this.LastLive = record["lid"].ToString(); //放送を跨ぎ検出するときのキーに使う。
                // Read from the row, unlike the overload that takes the count as an argument.
                this.Commentcount = (int)(long)record["commentcount"];
            }
            catch (FormatException ex)
            {
                throw new ValrodexException("ユーザテーブルの取得中にフォーマットエラーが発生しました。", ex);
            }
            catch (NullReferenceException ex)
            {
                throw new ValrodexException("ユーザテーブルの取得中にフォーマットエラーが発生しました。", ex);
            }
            catch (Exception ex)
            {
                throw new ValrodexException("ユーザテーブルの取得中にフォーマットエラーが発生しました。", ex);
            }
        }

        /// <summary>
        /// Only the SQLite parsing methods set this, and every other constructor leaves it at 0.
        /// </summary>
        public int Commentcount
        {
            get;
            set;
        }

        /// <summary>
        /// No constructor or parsing method in this class sets it, so it starts at 0.
        /// </summary>
        public int ngcount
        {
            get;
            set;
        }
    }
}
