/*
 * Holds one chat comment and builds it from each source the program handles: received message
 * event args, positional text fields, comment log values, Chat_Comment and CommentLog_Comment
 * objects, SQLite rows and another chat. Most values are fixed by a constructor and exposed
 * read-only; a few setters plus setNo, setMessage and setUserId adjust them later. When cast is
 * set it supplies lid. CompareTo orders chats by comment number, falling back to date when both
 * numbers are zero.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Threading;
using System.Data.SQLite;
using System.Dynamic;
using valrodexPlugin2;

namespace GartaRex
{
	/// <summary>
	/// chat の概要の説明です。
	/// </summary>
	public class chat:IChat,IChatExt,IComparable
	{
		bool _Anonymity;
		DateTime _Date;
		string _Mail;
		string _Message;
		string _Name;
		int _No;
		int _Premium;
		int _Thread;
		string _UserId;
		int _Vpos;
		string _locale;
		string _NickName;
		string _ProfName;
		int _ForeColor;
		int _BackColor;
		string _IconPath;
		bool _yourpost;
		int _date_usec;
		
		
		//プロパティ
		public bool Anonymity
		{
			get
			{
				return _Anonymity;
			}
		}

		public DateTime Date
		{
			get
			{
				return _Date;
			}
		}

		public string Mail
		{
			get
			{
				return _Mail;
			}
		}

		public string Message
		{
			get
			{
				return _Message;
			}
		}

		public string Name
		{
			get
			{
				return _Name;
			}
		}

		public int No
		{
			get
			{
				return _No;
			}
		}

		public int Premium
		{
			get
			{
				return _Premium;
			}
		}

		public int Thread
		{
			get
			{
				return _Thread;
			}
		}

		public string UserId
		{
			get
			{
				return _UserId;
			}
		}

		public int Vpos
		{
			get
			{
				return _Vpos;
			}
		}

		public string locale
		{
			get
			{
				return _locale;
			}
		}

		public string NickName
		{
			get
			{
				return _NickName;
			}
			set
			{
				_NickName = value;
			}
		}

		public string ProfName
		{
			get
			{
				return _ProfName;
			}
			set
			{
				_ProfName = value;
			}
		}

		public int ForeColor
		{
			get
			{
				return _ForeColor;
			}
			set
			{
				_ForeColor = value;
			}
		}

		public int BackColor
		{
			get
			{
				return _BackColor;
			}
			set
			{
				_BackColor = value;
			}
		}

		public string IconPath
		{
			get
			{
				return _IconPath;
			}
		}

		public string standing
		{
			get;
			set;
		}

		public int TextHeight
		{
			get;
			set;
		}

		/// <summary>
		/// プロパティ版 Casterフラグ
		/// </summary>
		public bool IsCaster
		{
			// Premium 2 or 3; the Chat_Comment constructor stores type t as premium, so a t of 2
			// also reads as caster here.
			get
			{
				if (_Premium == 3)
					return true;
				else if (_Premium == 2)
					return true;

				return false;
			}
		}

		/// <summary>
		/// Broadcaster's select panelフラグ
		/// </summary>
		public bool IsBSP
		{
			// Premium 6 or 7; a Chat_Comment with t 6 therefore reads as true.
			get
			{
				if (_Premium == 6)
					return true;
				else if (_Premium == 7)
					return true;
				return false;
			}
		}

		/// <summary>
		/// 自分の書き込みならtrue
		/// </summary>
		public bool yourpost
		{
			get
			{
				return _yourpost;
			}
		}

		/// <summary>
		/// ミリ秒単位の時間，現実装では暫定的な物として固定値が入る
		/// </summary>
		public int date_usec
		{
			get
			{
				return _date_usec;
			}
		}

		/// <summary>
		/// 特殊商材
		/// </summary>
		public long score
		{
			get
			{
				return _score;
			}
		}
		long _score;

		/// <summary>
		/// 荒らし/重複判定
		/// </summary>
		public Filteringtype FilteredReason;

		/// <summary>
		/// 何故こっちに判定処理がないのか。
		/// </summary>
		public string FilterSource;

		/// <summary>
		/// so コメントでのコメント数
		/// </summary>
		public int commentCount
		{
			get;
			set;
		}

		public int giftcount
		{
			get;
			set;
		}
		public int giftid
		{
			get;
			set;
		}

		/// <summary>
		/// 配信者情報
		/// </summary>
		public broadcast cast
		{
			get;
			set;
		}

		/// <summary>
		/// ユーザー情報
		/// </summary>
		public UserInfo userinfo
		{
			get;
			set;
		}

		public string cid;

		/// <summary>
		/// While cast is non-null the getter returns cast.liveid and ignores _lid, so a value set
		/// here shows only when cast is null.
		/// </summary>
		public string lid
		{
			get
			{
				if (cast == null)
					return _lid;

				return cast.liveid;
			}
			set
			{
				_lid = value;
			}
		}
		private string _lid = "";

		private string removeFormatChars(string str)
		{
			return str.Replace("\u206C", "").Replace("\u206D", "").Replace("\u206E", "").Replace("\u206F", "");
		}
		internal chat()
		{
		}

		/// <summary>
		/// Builds a message dated now with the Chat_premium.valrodex_messagae premium; thread and
		/// locale come from cast only when it is non-null.
		/// </summary>
		public chat(int no, string msg, broadcast cast)
		{
			_Anonymity = false;
			_Date = DateTime.Now;
			_Mail = "";
			_Message = msg;
			_No = no;
			_Premium = (int)Chat_premium.valrodex_messagae;
			if (cast != null)
				_Thread = cast.ms_thread;


			_UserId = "";
			_Vpos = 0;
			if (cast != null)
				_locale = cast.userLanguage;
			this.cast = cast;
		}

		/// <summary>
		/// 生放送用
		/// </summary>
		/// <param name="c"></param>
		/// <param name="vpos">配信開始時のサーバー時間 = start_time</param>
		public chat(ReceivedMessageEventArgs c, int vpos)
		{
			_Anonymity = c.Anonymity;
			_Date = c.Date;
			_Mail = c.Mail;
			_Name = c.Name;
			_Message = c.Message;
			_No = c.No;
			_Premium = c.Premium;
			_Thread = c.Thread;
			_UserId = c.UserId;
			_IconPath = c.IconPath;
			_yourpost = c.yourpost;
			// A zero Vpos from the event falls back to the vpos argument, e.g. c.Vpos 0 with vpos
			// 1200 gives 1200.
			if (c.Vpos == 0)
				_Vpos = vpos;
			else
				_Vpos = c.Vpos;

			// cast is still null here, so lid reads back this value.
			lid = c.liveid;
			_locale = c.locale;
			_date_usec = c.date_usec;
			_score = c.score;
			giftid = c.giftid;
			giftcount = c.giftcount;
		}

		public chat(ReceivedMessageEventArgs c, int vpos, List<giftinfo> giftlist)
		{
			_Anonymity = c.Anonymity;
			_Date = c.Date;
			_Mail = c.Mail;
			_Name = c.Name;
			_Message = c.Message;
			_No = c.No;
			_Premium = c.Premium;
			_Thread = c.Thread;
			_UserId = c.UserId;
			_IconPath = c.IconPath;
			_yourpost = c.yourpost;
			if (c.Vpos == 0)
				_Vpos = vpos;
			else
				_Vpos = c.Vpos;

			lid = c.liveid;
			_locale = c.locale;
			_date_usec = c.date_usec;
			_score = c.score;
			giftid = c.giftid;
			giftcount = c.giftcount;
			// A premium 2 row (5: a SHOWROOM gift) with an empty body is a gift; it becomes "name count", for example
			// gift 1001 with count 5 and no match in the list gives "1001 5". The "nottalk" mail
			// marks it as not a spoken comment.
			if ((Premium == 2 || Premium == 5) && string.IsNullOrEmpty(_Message))
			{
				// The first list entry with the same id wins; a null list keeps the numeric id as
				// the name.
				string giftname = giftid.ToString();
				if (giftlist != null)
				{
					foreach (var gift in giftlist)
					{
						if (gift.gift_id == giftid)
						{
							giftname = gift.gift_name;
							break;
						}
					}
				}
				_Message = giftname + " " + giftcount.ToString();
				_Mail = "nottalk";
			}
		}

		public void setUserId(string userid)
		{
			_UserId = userid;
		}

		/// <summary>
		/// Fields are positional: [1] thread, [2] user id, [3] nickname, [4] number, [5] message,
		/// [6] mail, [7] premium, [8] vpos, so the array needs at least nine entries.
		/// </summary>
		public chat(string[] c,bool dmy)
		{
			double numericUserId;
			// A user id that parses as a number marks the comment non-anonymous, e.g. "12345";
			// "a1b2" is anonymous.
			if (double.TryParse(c[2], System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out numericUserId))
			{
				_Anonymity = false;
			}
			else
			{
				_Anonymity = true;
			}
			_Mail = c[6];
			_Message = c[5];
			// Takes the first run of digits, e.g. "#123" gives 123; no digits gives 0, and a run
			// beyond int range makes int.Parse throw OverflowException.
			var numberMatch = System.Text.RegularExpressions.Regex.Match(c[4], @"\d+", System.Text.RegularExpressions.RegexOptions.Singleline);
			if (numberMatch.Success)
			{
				_No = int.Parse(numberMatch.Value);
			}
			else
			{
				_No = 0;
			}
			// These int.Parse calls throw FormatException on non-numeric text.
			_Premium = int.Parse(c[7]);
			_Thread = int.Parse(c[1]);
			_UserId = c[2];
			_Vpos = int.Parse(c[8]);
			// Locale is fixed and Date stays at its default.
			_locale = "ja-jp";
			_NickName = c[3];
		}

		/// <summary>
		/// コメントログ用
		/// </summary>
		public chat(bool anonymity, int isPremium, DateTime date, string command, string comment, int commentNo, int thread, string userId, int vpos, string name = "")
		{
			_Anonymity = anonymity;
			_Mail = command;
			_Message = comment;
			_No = commentNo;
			_Premium = isPremium;
			_Thread = thread;
			_UserId = userId;
			_Vpos = vpos;
			_locale = "ja-jp";
			_Date = date;
			_Name = name;
		}

		public chat(Chat_Comment comment,string[] fields,DateTime? dateTime = null)
		{
			// The thread is the hex part of fields[1] before the first colon, so "1a2b:xyz" gives
			// thread 6699, and the whole fields[1] becomes lid.
			_UserId = "sr" + comment.u;
			_Thread = Convert.ToInt32(fields[1].Split(':')[0], 16);
			this.lid = fields[1];
			// t, when present, becomes the premium value that IsCaster and IsBSP read.
			if (comment.t != null)
				_Premium = (int)comment.t;
			if (comment.created_at != null)
				_Date = Utility.convLocalTime(Utility.UnixTimeToDateTime((int)comment.created_at));

			// Types 1, 2, 5 and 6 fill name, message, icon, gift and score; 8 takes its date from
			// dateTime; 18 sets color and message. Any other type keeps only user id, thread, lid,
			// premium and date.
			switch (comment.t)
			{
				case 1://Comment
				case 2://CommentWithCommand
				case 5://Gift
				case 6://ProfileGift
					_Anonymity = false;
					_Mail = "";
					_Name = comment.ac;
					_Message = comment.cm;
					if (comment.av != null)
						_IconPath = comment.av.ToString();

					if (comment.n != null)
						giftcount = (int)comment.n;
					if (comment.g != null)
						giftid = (int)comment.g;
					if (comment.p != null)
						_score = (long)comment.p;

					_No = 0;
					_yourpost = false;
					_locale = "";
					_date_usec = 0;
					break;
				case 8://Telop
					// dateTime must be non-null for type 8, or the cast throws
					// InvalidOperationException.
					_Date = (DateTime)dateTime;
					_Anonymity = false;
					_Mail = "";
					_Message = comment.telop;
					_yourpost = false;
					_locale = "";
					_date_usec = 0;
					break;
				case 18://名前変更
					if (!String.IsNullOrEmpty(comment.c))
						ForeColor = Convert.ToInt32(comment.c,16);
					_Message = comment.m;
					break;
				default:
					break;
			}
		}

		public chat(CommentLog_Comment log,broadcast cast)
		{
			this._Anonymity = false;
			this._Date = Utility.convLocalTime(Utility.UnixTimeToDateTime(log.created_at));
			// Vpos takes the same raw created_at value as Date; cast must be non-null because its
			// thread and live id are read.
			this._Vpos = log.created_at;
			this._Mail = "";
			this._UserId = "sr" + log.user_id;
			this._Name = log.name;
			this._Message = log.comment;
			this._IconPath = log.avatar_id.ToString();
			this._Premium = 1;
			this._No = 0;
			this._Thread = cast.ms_thread;
			this.lid = cast.liveid;
			this._yourpost = false;
			this._locale = "";
			this._date_usec = 0;
			this.cast = cast;
		}

		public chat(SQLiteDataReader record)
		{
			// Integer columns are read as Int64 and narrowed; date holds DateTime ticks and
			// anonymity is true only for 1.
			_No = (int)(Int64)record["no"];
			_UserId = record["uid"].ToString();
			_Message = record["message"].ToString();
			_Mail = record["mail"].ToString();
			_Vpos = (int)(Int64)record["vpos"];
			_Date = new DateTime((Int64)record["date"]);
			_Premium = (int)(Int64)record["premium"];
			_Anonymity = (Int64)record["anonymity"] == 1;
			_Thread = (int)(Int64)record["thread"];
			cid = record["cid"].ToString();
			lid = record["lid"].ToString();
			_locale = record["locale"].ToString();
		}


		public chat(chat msg) : this(msg, null)
		{
		}
		public chat(chat msg, System.Collections.Specialized.NameValueCollection constMessages)
		{
			// Substring(15) skips the 14-character prefix and one separator, so a message of
			// exactly "/press show_tw" throws and is caught as a parse failure.
			if (msg.Message.Trim().StartsWith(@"/press show_tw"))
			{
				XmlDocument xmlDoc = new XmlDocument();
				try
				{
					string tweetXml = msg.Message.Trim().Substring(15);
					xmlDoc.LoadXml(tweetXml);

					XmlNode tw = xmlDoc.FirstChild;
					copyField(msg);

					// Appends to the copied mail, e.g. "184" becomes "184 twit".
					_Mail += " twit";
					_Message = Utility.SelectString(tw, @"text");
					_NickName = Utility.SelectString(tw, @"screen_name");
					_IconPath = Utility.SelectString(tw, @"profile_image_url");
				}
				catch
				{
					// If LoadXml or Substring failed, copyField never ran, so the result carries
					// only this error message with default fields.
					setError(msg.Message);
				}
			}
			else
			{
				copyField(msg);
			}
		}

		private void setError(string msg)
		{
			_Message = "「"+msg+"」の分析に失敗しました";
		}

		/// <summary>
		/// Name, ProfName, ForeColor, yourpost, date_usec, cid and the filter fields are not copied
		/// and keep their defaults. lid copies the source's effective lid, which is cast.liveid
		/// when the source has a cast.
		/// </summary>
		private void copyField(chat src)
		{
			_Anonymity = src.Anonymity;
			_Date = src.Date;
			_Mail = src.Mail;
			_Message = src.Message;
			_No = src.No;
			_Premium = src.Premium;
			_Thread = src.Thread;
			_lid = src.lid;
			_UserId = src.UserId;
			_IconPath = src.IconPath;
			_Vpos = src.Vpos;
			_NickName = src.NickName;
			_BackColor = src.BackColor;
			_locale = src.locale;
			_score = src.score;
			giftcount = src.giftcount;
			giftid = src.giftid;
			userinfo = src.userinfo;
			cast = src.cast;
			commentCount = src.commentCount;
			TextHeight = src.TextHeight;
			standing = src.standing;
		}

		/// <summary>
		/// The one name sets both NickName and ProfName.
		/// </summary>
		public void setMessage(string msg,string name)
		{
			_Message = msg;
			_NickName = name;
			_ProfName = name;
		}

		public void setNo(int no)
		{
			_No = no;
		}


		/// <summary>
		/// 主にコメントソート用です。
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public int CompareTo(object obj)
		{
			// Null sorts first. When both numbers are zero, dates decide; otherwise numbers do, so
			// No 0 against No 5 compares 0 with 5 and the unnumbered chat comes first.
			if (obj==null)
				return 1;
			
			if (GetType()!=obj.GetType())
				throw new ArgumentException("別の型とは比較できません。", "obj");

			if (_No == 0 && ((chat)obj)._No == 0)
			{
				return _Date.CompareTo(((chat)obj)._Date);
			}
			else
			{
				return _No.CompareTo(((chat)obj)._No);
			}
		}
	}
}
