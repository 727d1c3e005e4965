/*
 * Represents one filter rule that rejects a chat by exact user id, by a space-separated command
 * token or by a substring of the message. A rule comes from the public constructors or from an
 * ngclient XML node through Parse. CreateNGClient turns a whole response_ngword document into an
 * array of rules. Either way setMatchMethod must run once the type is known to bind the private
 * matcher delegate, and BuildString writes the rule back in the element form that Parse reads.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.ComponentModel;
using System.Globalization;
using valrodexPlugin2;

namespace GartaRex
{
	[TypeConverter(typeof(PropertyDisplayConverter))]
	public class NGClient
	{
		/// <summary>
		/// NGClientを設定する
		/// </summary>
		public enum MODE
		{
			add, delete, get
		}

		/// <summary>
		/// オプションを指定できます。 使い方は FlagsAttribute をご確認ください。
		/// </summary>
		[Flags]
		public enum OPTION
		{
			/// <summary>
			/// Distinct bits, so options combine: Readonly | UseCaseUnify is 0x3.
			/// </summary>
			None = 0x0, Readonly = 0x1, IsRegex = 0x4, UseCaseUnify = 0x2
		}

		/// <summary>
		/// NGタイプ
		/// </summary>
		public enum TYPE
		{
			WORD, ID, COMMAND
		}

		/// <summary>
		/// 処理実体です。 チャットと照合し、NGならばtrue、表示OKならfalseを返します。
		/// </summary>
		/// <param name="chat">評価対象チャットのNGワード最終状態。</param>
		/// <returns>チャットがこのNGクライアントによって拒否されるか</returns>
		private delegate bool MatchFunction(chat chat);


		MatchFunction _matchfunction;
		bool _isServer;
		OPTION _option;
		DateTime _registerTime;
		string _source;
		TYPE _type;

		/// <summary>
		/// Set to ParseError just before Parse throws.
		/// </summary>
		ErrorType errorType;

		private string ErrorMsg = "";

		/// <summary>
		/// Parse runs inside the constructor, so a bad node makes construction throw.
		/// </summary>
		internal NGClient(XmlNode item, bool isServer = false)
		{
			_source = "";
			_isServer = isServer;
			Parse(item);
		}

		/// <summary>
		/// コンストラクタ。
		/// </summary>
		/// <param name="type">NGタイプ</param>
		/// <param name="option">オプション</param>
		/// <param name="source">対象NG文字列</param>
		public NGClient(TYPE type, OPTION option, string source)
		{
			_source = "";
			_type = type;
			_option = option;
			_source = source;
			setMatchMethod(type, option);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="type">NGタイプ</param>
		/// <param name="option">オプション</param>
		/// <param name="source">対象NG文字列</param>
		/// <param name="regTime">登録時刻</param>
		public NGClient(TYPE type, OPTION option, string source, DateTime regTime)
		{
			_source = "";
			_type = type;
			_option = option;
			_source = source;
			_registerTime = regTime;

			setMatchMethod(type, option);
		}

		/// <summary>
		/// Each option bit becomes an attribute only when set. Parse tests only whether the
		/// attribute exists, so a rule with IsRegex round-trips to is_regex="true" and back.
		/// </summary>
		internal void BuildString(StringBuilder sb)
		{
			sb.Append(@"<ngclient");
			if ((_option & OPTION.Readonly) != 0)
				sb.Append(@" readonly=""true""");
			if ((_option & OPTION.IsRegex) != 0)
				sb.Append(@" is_regex=""true""");
			if ((_option & OPTION.UseCaseUnify) != 0)
				sb.Append(@" use_case_unify=""true""");

			sb.Append(">");

			sb.Append(@"<type>");
			sb.Append(_type.ToString());
			sb.Append(@"</type>");

			sb.Append(@"<source>");
			// Escaped twice, since Parse reads the XML text and then unescapes it again.
			sb.Append(System.Security.SecurityElement.Escape(System.Web.HttpUtility.HtmlEncode(_source)));
			sb.Append(@"</source>");

			sb.Append(@"<register_time>");
			sb.Append(Utility.DateToServerDateString(_registerTime));
			sb.Append("</register_time>");

			sb.Append(@"</ngclient>");
		}

		/// <summary>
		/// A null string yields an empty array; anything else is parsed with every rule marked as a
		/// server rule.
		/// </summary>
		internal static NGClient[] CreateNGClient(string xml)
		{
			if (xml == null)
				return new NGClient[0];

			return CreateNGClient(xml, true);
		}

		/// <summary>
		/// Only XmlException is caught here, so malformed XML yields an empty array. A root other
		/// than response_ngword, or a status other than "ok", also yields an empty array.
		/// </summary>
		internal static NGClient[] CreateNGClient(string xml, bool isServer)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				List<NGClient> ngList = null;

				XmlNode ngNode = null;
				doc.LoadXml(xml);

				ngNode = doc["response_ngword"];

				if (ngNode != null && ngNode.Attributes["status"].Value == "ok")
				{
					// count sets only the initial capacity; the result holds one rule per ngclient
					// node that parses, e.g. count 3 with five valid nodes gives five rules.
					ngList = new List<NGClient>(int.Parse(ngNode["count"].InnerText));
					XmlNodeList ngNodes = ngNode.SelectNodes("ngclient");
					for (int i = 0; i < ngNodes.Count; ++i)
					{
						// A node that fails to parse is skipped without stopping the rest.
						try
						{
							NGClient client = new NGClient(ngNodes[i], false);
							ngList.Add(client);
							client.isServer = isServer;
						}
						catch
						{
						}
					}
				}
				if (ngList == null)
					return new NGClient[0];
				return ngList.ToArray();
			}
			catch (XmlException)
			{

			}

			return new NGClient[0];
		}

		/// <summary>
		/// XMLから複製
		/// </summary>
		internal void Parse(XmlNode item)
		{
			if (item == null)
			{
				errorType = ErrorType.ParseError;
				throw new ArgumentNullException("XmlNodeがNullです。");
			}

			if (!item.Name.Equals("ngclient") && !item.Name.Equals("#document"))
			{
				errorType = ErrorType.ParseError;
				throw new ValrodexException("解析に失敗しました。ngclient以外のXMLノードが選択されました。");
			}

			// A missing type, source or register_time child surfaces as NullReferenceException and
			// is rethrown as ValrodexException.
			try
			{

				// Only the presence of an attribute counts, so readonly="false" still sets
				// Readonly, and bits are OR-ed in, never cleared.
				if (item.Attributes["readonly"] != null)
					_option |= OPTION.Readonly;
				if (item.Attributes["is_regex"] != null)
					_option |= OPTION.IsRegex;
				if (item.Attributes["use_case_unify"] != null)
					_option |= OPTION.UseCaseUnify;

				// Case is ignored (BuildString writes "ID", SaveSetting "id"). An unknown type text
				// leaves _type at its previous value, WORD for a new instance.
				string type = item["type"].InnerText;
				if (type.Equals("word", StringComparison.OrdinalIgnoreCase))
					_type = TYPE.WORD;
				else if (type.Equals("id", StringComparison.OrdinalIgnoreCase))
					_type = TYPE.ID;
				else if (type.Equals("command", StringComparison.OrdinalIgnoreCase))
					_type = TYPE.COMMAND;

				_source = Utility.Unsanitizing(item["source"].InnerText);

				// An empty or unparsable time leaves _registerTime as it was, DateTime.MinValue
				// for a new instance.
				if (!string.IsNullOrEmpty(item["register_time"].InnerText))
				{
					try
					{
						_registerTime = Utility.ParseServerDate(item["register_time"].InnerText);
					}
					catch
					{
					}
				}

			}
			catch (NullReferenceException e)
			{
				errorType = ErrorType.ParseError;
				throw new ValrodexException(ErrorMsg, e);
			}

			setMatchMethod(_type, _option);
		}

		/// <summary>
		/// ID and COMMAND bind exact matchers; WORD binds MatchWord, which reads _option at each
		/// call.
		/// </summary>
		private void setMatchMethod(TYPE type, OPTION option)
		{
			if (type == TYPE.ID)
			{
				_matchfunction = MatchID;
				return;
			}
			if (type == TYPE.COMMAND)
			{
				_matchfunction = MatchCommand;
				return;
			}

			if (type == TYPE.WORD)
			{
				_matchfunction = MatchWord;
			}
		}


		// プロパティ群

		public bool isServer
		{
			get { return _isServer; }
			set { _isServer = value; }
		}

		public bool Readonly
		{
			get { return (_option & OPTION.Readonly) != 0; }
		}

		public bool IsRegex
		{
			get { return (_option & OPTION.IsRegex) != 0; }
		}

		public bool IsUseCaseUnify
		{
			get { return (_option & OPTION.UseCaseUnify) != 0; }
		}

		[Category(@"設定"), PropertyDisplayName("オプション"), Description("読み込み専用、正規表現、大文字小文字無視")]
		public OPTION Option { get { return _option; } }

		[Category(@"設定"), PropertyDisplayName("登録日時")]
		public DateTime RegisterTime { get { return _registerTime; } }

		[Category(@"設定"), PropertyDisplayName("対象文字"), Description("拒否する文字を指定")]
		public string Source
		{
			get { return _source; }
			// The matchers read _source on every call, so a new value takes effect without
			// rebinding.
			set { _source = value; }
		}

		[Category(@"設定"), PropertyDisplayName("NGタイプ"), Description("id,command,word")]
		public TYPE Type
		{
			get { return _type; }
		}

		// 以下実装メソッド

		internal bool MatchID(chat chat)
		{
			return MatchID(chat.UserId);
		}
		internal bool MatchID(string userid)
		{
			return userid == _source;
		}

		internal bool MatchCommand(chat chat)
		{
			return MatchCommand(chat.Mail);
		}
		internal bool MatchCommand(string command)
		{
			// Mail is split on single spaces and each token compared exactly, so mail "184 red
			// big" matches source "red" but not "re".
			string[] commands = command.Split(' ');
			foreach (string token in commands)
			{
				if (token.Equals(_source))
					return true;
			}
			return false;
		}

		internal bool MatchWord(chat chat)
		{
			return MatchWord(chat.Message);
		}
		internal bool MatchWord(string message)
		{
			// Spaces and ideographic spaces are removed from the message only. A culture-aware
			// search then ignores case, kana type and width, so source "abc" matches "Ａ Ｂ Ｃ".
			if ((_option & OPTION.UseCaseUnify) != 0)
			{
				CompareInfo cmp = CultureInfo.CurrentCulture.CompareInfo;
				CompareOptions opt = CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

				string compacted = IgnoreWhiteSpace(message);

				return !(cmp.IndexOf(compacted, _source, opt) == -1);
			}
			else
			{
				// Ordinal, case-sensitive substring test.
				return message.Contains(_source);
			}
		}

		/// <summary>
		/// Removes only U+0020 and U+3000; tabs and other whitespace stay.
		/// </summary>
		internal string IgnoreWhiteSpace(string src)
		{
			return src.Replace(" ", "").Replace("\u3000", "");
		}

	}
}
