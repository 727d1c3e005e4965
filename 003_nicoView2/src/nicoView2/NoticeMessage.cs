/*
 * Holds one notice comment entry: a name, a command and the message text, each tagged with
 * category and description metadata for property editing, plus an on/off flag.
 */
using System;
using System.ComponentModel;
using GartaRex;

namespace nicoView2
{
	[Serializable]
	public class NoticeMessage
	{
		[Category("告知メッセージ"),
		PropertyDisplayName("名前"),
		Description("運営コメントに表示させたい名前を入力")]
		public string name{ get; set; }

		[Category("告知メッセージ"),
		PropertyDisplayName("コマンド"),
		Description("運営コメントのコマンドを入力します")]
		public string command{ get; set; }

		[Category("告知メッセージ"),
		PropertyDisplayName("メッセージ"),
		Description("運営コメントに表示させたい文章を入力します")]
		public string message{ get; set; }

		/// <summary>
		/// Carries no category or description attributes, unlike the three text properties.
		/// </summary>
		public bool enable{ get; set; }

        public NoticeMessage(string Name, string Command, string Message, bool enable)
		{
			name = Name;
			command = Command;
			message = Message;
			this.enable = enable;
		}
	}
}
