/*
 * Nested data types for the SettingColor form: a sample chat line that carries its message kind,
 * colours and an optional font together with flags saying which of them to apply, the set of
 * message kinds, and a list entry pairing a name with display text and a visibility flag.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace nicoView2
{
	public partial class SettingColor : Form
	{
		public class _chattest
		{
			///<summary>
			///表示メッセージ本文
			///</summary>
			public string Message { get; set; }
			/// <summary>
			///メッセージ種別
			///</summary>
			public msgtype Messagetype { get; set; }
			/// <summary>
			/// 文字色を反映するか
			/// </summary>
			public bool fore_Enable { get; set; }
			/// <summary>
			/// 背景色を反映するか
			/// </summary>
			public bool back_Enable { get; set; }
			/// <summary>
			///文字色
			/// </summary>
			public System.Drawing.Color forecolor { get; set; }
			/// <summary>
			///背景色
			/// </summary>
			public System.Drawing.Color backcolor { get; set; }
			/// <summary>
			/// 文字スタイルを反映するか
			/// </summary>
			public bool style_Enable { get; set; }
			/// <summary>
			/// 文字スタイル
			/// </summary>
			public System.Drawing.Font font { get; set; }
			
			/// <summary>
			/// The last two parameters are optional; a call that passes only colours gets
			/// style_Enable false and a null font.
			/// </summary>
			public _chattest(string msg,msgtype ty,bool f,bool b,System.Drawing.Color fc, System.Drawing.Color bc,bool styleEnable=false ,System.Drawing.Font font = null)
			{
				Message = msg;
				Messagetype = ty;
				fore_Enable = f;
				back_Enable = b;
				forecolor = fc;
				backcolor = bc;
				style_Enable = styleEnable;
				this.font = font;
			}
		}

		public enum msgtype { normal,unei, nushi,NG,system };
	
		class CastInfoListItem {
			public string text;
			public string name;
			public bool visible;

			/// <summary>
			/// Visible items show their text unchanged; hidden ones get the marker appended, so
			/// text "A" becomes "A(非表示)".
			/// </summary>
			public override string ToString() {
				return text + (visible ? "" : "(非表示)");
			}

			/// <summary>
			/// The name comes before the text here, so keep that order when adding calls.
			/// </summary>
			public CastInfoListItem(string name, string text,bool visible) {
				this.text = text;
				this.name = name;
				this.visible = visible;
			}
		}

	}
}
