/*
 * Moves settings between the _setting object and this dialog's controls. load_setting fills the
 * controls and save_setting writes them back. load_castinfo and save_castinfo carry the cast info
 * list to and from XML. Chat colour samples live in _chats under fixed labels, and getChat maps a
 * grid row to its entry for the grid's value and formatting handlers and the colour menu.
 * save_setting reads the _chats entries that load_setting adds, so load_setting has to run first.
 * The auto-colour numbers are also copied into static Utility fields, and ShowNextColor draws a
 * strip of recent sample colours from them.
 */
#pragma warning disable CS0649

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GartaRex;

namespace nicoView2
{
	public partial class SettingColor : Form
	{
		/// <summary>
		/// Fills every control from _setting, builds the chat colour samples, sizes the sample grid
		/// and finally refreshes the auto-colour text boxes.
		/// </summary>
		public void load_setting()
		{
			//壁紙の配置
			wallImageImageLayout.Items.Clear();
			// The layout combo holds the enum member names, so the selection step further down and
			// String2Layout in save_setting can match by name text.
			wallImageImageLayout.Items.AddRange(Enum.GetNames(typeof(CustImageLayout)));
			//進行方向
			progressPosition.Items.Clear();
			progressPosition.Items.AddRange(Enum.GetNames(typeof(ProgressPosition)));
			//従来の表示色
			groupBox5.Enabled = false;

			liteMode.Checked = _setting.liteMode;
			color_NoUsechatColor.Checked = _setting.color_NoUsechatColor;
			//自動色
			autocolor_HueInc_const.Value = _setting.autocolor_HueInc_const;
			autocolor_HueInc_r.Value = _setting.autocolor_HueInc_r;
			autocolor_Chroma_const.Value = _setting.autocolor_Chroma_const;
			autocolor_Chroma_r.Value = _setting.autocolor_Chroma_r;
			autocolor_Brightness_const.Value = _setting.autocolor_Brightness_const;
			autocolor_Brightness_r.Value = _setting.autocolor_Brightness_r;
			autocolor_newlistener.Checked = _setting.autocolor_newlistener;

			Color_NameColor.Checked = _setting.Color_NameColor;
			Color_NameColor_only.Checked = _setting.Color_NameColor_only;

			//チャットの色
			_chats.Add("反転時", new _chattest("反転時", msgtype.normal, true, true, Color.Aqua, Color.FromName("paleturquoise"), false, null));
			_chats.Add("ギフト", new _chattest("ギフト", msgtype.unei, true, true, Color.Empty, Color.FromName("plum"), false, null));
			_chats.Add("主", new _chattest("主", msgtype.nushi, true, true, Color.Empty, Color.FromName("slateblue"), false, null));
			_chats.Add("システム", new _chattest("システム", msgtype.system, true, true, Color.Empty, Color.FromName("lavender"), false, null));
			_chats.Add("NG", new _chattest("NG", msgtype.normal, true, false, Color.Empty, Color.DeepPink, false, null));
			_chats.Add("グリッド", new _chattest("グリッド", msgtype.normal, false, true, Color.Empty, Color.Black, false, null));
			_chats.Add("通常コメ", new _chattest("通常コメ", msgtype.normal, true, false, Color.Empty, Color.AntiqueWhite, false, null));
			_chats.Add("自コメ", new _chattest("自コメ", msgtype.normal, true, false, Color.Empty, Color.AntiqueWhite, false, null));
			_chats.Add("ユーザ変更", new _chattest("ユーザが変更したコテハンコメ", msgtype.normal, true, false, Color.Empty, Color.AntiqueWhite, true, null));
			_chats.Add("主変更", new _chattest("主が変更したコテハンコメ", msgtype.normal, true, false, Color.Empty, Color.AntiqueWhite, true, null));
			_chats.Add("海外", new _chattest("海外ユーザコメ", msgtype.normal, true, false, Color.Empty, Color.AntiqueWhite, false, null));
			_chats.Add("入力エラー", new _chattest("入力エラー", msgtype.normal, true, true, Color.Empty, Color.AntiqueWhite, false, null));
			_chats.Add("通常コメ(奇数行)", new _chattest("通常コメ(奇数行)", msgtype.normal, true, false, Color.Empty, Color.AntiqueWhite, false, null));

			// Color.Empty in a stored colour means "not set", so the built-in value stays. For
			// example, if color_NG is Empty, the NG sample keeps DeepPink. The two font settings
			// use null the same way.
			if (_setting.color_chatrev != Color.Empty) _chats["反転時"].backcolor = _setting.color_chatrev;
			if (_setting.color_chatrevChar != Color.Empty) _chats["反転時"].forecolor = _setting.color_chatrevChar;
			if (_setting.color_unei != Color.Empty) _chats["ギフト"].backcolor = _setting.color_unei;
			if (_setting.color_uneiChar != Color.Empty) _chats["ギフト"].forecolor = _setting.color_uneiChar;
			if (_setting.color_master != Color.Empty) _chats["主"].backcolor = _setting.color_master;
			if (_setting.color_masterChar != Color.Empty) _chats["主"].forecolor = _setting.color_masterChar;
			if (_setting.color_system != Color.Empty) _chats["システム"].backcolor = _setting.color_system;
			if (_setting.color_systemChar != Color.Empty) _chats["システム"].forecolor = _setting.color_systemChar;
			if (_setting.color_NG != Color.Empty) _chats["NG"].forecolor = _setting.color_NG;
			if (_setting.color_grid != Color.Empty) _chats["グリッド"].backcolor = _setting.color_grid;
			if (_setting.color_normal != Color.Empty) _chats["通常コメ"].forecolor = _setting.color_normal;
			if (_setting.mypostColor != Color.Empty) _chats["自コメ"].forecolor = _setting.mypostColor;
			if (_setting.color_NameColor_user != Color.Empty) _chats["ユーザ変更"].forecolor = _setting.color_NameColor_user;
			if (_setting.color_NameColor_master != Color.Empty) _chats["主変更"].forecolor = _setting.color_NameColor_master;
			if (_setting.Color_NameColor_user_font != null) _chats["ユーザ変更"].font = _setting.Color_NameColor_user_font;
			if (_setting.Color_NameColor_master_font != null) _chats["主変更"].font = _setting.Color_NameColor_master_font;
			if (_setting.color_forigner != Color.Empty) _chats["海外"].forecolor = _setting.color_forigner;
			if (_setting.color_chat_b != Color.Empty) _chats["入力エラー"].backcolor = _setting.color_chat_b;
			if (_setting.color_chat_f != Color.Empty) _chats["入力エラー"].forecolor = _setting.color_chat_f;
			if (_setting.color_AlternationRow != Color.Empty) _chats["通常コメ(奇数行)"].forecolor = _setting.color_AlternationRow;

			useAlternationRowColor.Checked = _setting.useAlternationRowColor;

			// One grid row per sample. Row text and colours come from the CellValueNeeded and
			// CellFormatting handlers through getChat, which covers rows 0 to 12 for the 13
			// entries added above.
			bufferedDataGridView1.RowCount = _chats.Count;

			//フォント
			if (_setting.info_font != null)
			{
				// A stored font is applied to the button and its name shown; without one the
				// button shows the name of the font it already has.
				fontset.Font = _setting.info_font;
				fontset.Text = _setting.info_font.Name;
			}
			else
			{
				fontset.Text = fontset.Font.Name;
			}

			//スタイル
			if (_setting.style_list) optList.Checked = true;
			else optFile.Checked = true;

			//色の選択
			for (int i = 0; i < selcolor.Items.Count; i++)
			{
				// Each selcolor item is a "back/fore" pair, and only the part before the slash is
				// compared with the stored back colour. If nothing matches, the current selection
				// is left alone.
				if (selcolor.Items[i].ToString().Split('/')[0] == _setting.style_back)
				{
					selcolor.SelectedIndex = i;
					break;
				}
			}
			// The stored flag is negative while the checkbox is positive, so it is inverted here
			// and inverted again in save_setting. color_chat_Nouse and noUseHistry get the same
			// treatment.
			UseWallImage.Checked = !_setting.NotUseWallImage;
			wallImage.Text = _setting.wallImage;
			for (int i = 0; i < wallImageImageLayout.Items.Count; i++)
			{
				// The enum value is compared by its name with the names loaded into the combo at
				// the start.
				if (wallImageImageLayout.Items[i].ToString() == _setting.wallImageImageLayout.ToString())
				{
					wallImageImageLayout.SelectedIndex = i;
					break;
				}
			}
			// A stored luminance outside 0 to 1 is shown as 1, and anything in range is converted
			// to decimal for the up-down control.
			if (_setting.wallImageluminance > 1 || _setting.wallImageluminance < 0)
				wallImageluminance.Value = 1;
			else
				wallImageluminance.Value = (decimal)_setting.wallImageluminance;

			wallBackColorFromImage.Checked = _setting.wallBackColorFromImage;
			wallBackColor.BackColor = _setting.wallBackColor;
			color_chat_Nouse.Checked = !_setting.color_chat_Nouse;
			useUsrTexColor.Checked = _setting.useUsrTexColor;
			savefont.Checked = _setting.savefont;
			//枠
			for (int i = 0; i < cvCellBorderStyle.Items.Count; i++)
			{
				// The items are cast straight to string, so this combo must hold plain strings.
				if ((string)cvCellBorderStyle.Items[i] == _setting.cvCellBorderStyle.ToString())
				{
					cvCellBorderStyle.SelectedIndex = i;
					break;
				}
			}
			newStyle.Checked = _setting.newStyle;
			assistName.Text = _setting.assistName;
			useEndTimeListener.Checked = _setting.useEndTimeListener;
			//進行方向
			for (int i = 0; i < progressPosition.Items.Count; i++)
			{
				if (progressPosition.Items[i].ToString() == _setting.progressPosition.ToString())
				{
					progressPosition.SelectedIndex = i;
					break;
				}
			}
			nicolive_play.Checked = _setting.nicolive_play;

			//操作履歴
			noUseHistry.Checked = !_setting.noUseHistry;
			//多重起動
			MultiConnectNotUse.Checked = _setting.MultiConnectNotUse;
			DuplicateActive.Checked = _setting.DuplicateActive;
			NotUseQuickStartup.Checked = _setting.NotUseQuickStartup;
			ssblock.Checked = _setting.ssblock;

			dblclickEdit.Checked = _setting.dblclickEdit;
			BroadCasterMode.Checked = _setting.BroadCasterMode;
			userManage_NoPreLoad.Checked = _setting.userManage_NoPreLoad;
			listenCastCheck.Checked = _setting.listenCastCheck;
			listenCastCheckDisp.Text = _setting.listenCastCheckDisp;
			showLastupdate.Checked = _setting.showLastupdate;

			addName184.Text = _setting.addName184;

			fitMaximumHeight.Checked = _setting.fitMaximumHeight;
			wrapLineCount.Value = _setting.wrapLineCount;
			wrapLineSpace.Value = _setting.wrapLineSpace;

			AddMode.Checked = _setting.AddMode;
			chat_first.Text = _setting.chat_first;

			//表示設定
			dispUserid.Checked = _setting.dispUserid;
			NoDisplayNumComment.Checked = _setting.NoDisplayNumComment;
			dispProfileName.Checked = _setting.dispProfileName;
			chat_dispunei.Checked = _setting.chat_dispunei;
			dispBSPComment.Text = _setting.dispBSPComment;
			LineFeedNG.Checked = _setting.LineFeedNG;
			CommentUseToolTip.Checked = _setting.CommentUseToolTip;
			limitCommentSec.Value = _setting.limitCommentSec;
			limitCommentCount.Value = _setting.limitCommentCount;
			limitCommentTime.Value = _setting.limitCommentTime;
			limitCommentTimeNotify.Checked = _setting.limitCommentTimeNotify;
			// A stored index is assigned directly, so it has to be -1 or a valid position in the
			// combo. The same holds for ra_connect_action and the browser combos below.
			localeDisp.SelectedIndex = _setting.localeDisp;
			limitCommentLen.Value = _setting.limitCommentLen;

			//ルーム通知
			use_roomalert.Checked = _setting.use_roomalert;
			use_roomalert_followonly.Checked = _setting.use_roomalert_followonly;
			// Clamps the stored alert time to 10..180 before it reaches the control: 5 shows as
			// 10, 200 as 180, and 60 stays 60.
			if (_setting.use_roomalert_time < 10) use_roomalert_time.Value = 10;
			else if (_setting.use_roomalert_time > 180) use_roomalert_time.Value = 180;
			else use_roomalert_time.Value = _setting.use_roomalert_time;
			ra_popup.Checked = _setting.ra_popup;
			ra_alarm.Checked = _setting.ra_alarm;
			ra_alarm_sound.Text = _setting.ra_alarm_sound;
			ra_alarm_volume.Value = _setting.ra_alarm_volume;
			ra_connect_action.SelectedIndex = _setting.ra_connect_action;
			ra_endafterclose.Checked = _setting.ra_endafterclose;

			//放送主
			//自動連続贈呈
			autoGift.Checked = _setting.autoGift;
			auto_giftsendtime.Value = _setting.auto_giftsendtime;
			auto_giftsendmin.Checked = _setting.auto_giftsendmin;
			auto_counttime.Value = _setting.auto_counttime;
			auto_countcommentenable.Checked = _setting.auto_countcommentenable;
			auto_countcomment.Text = _setting.auto_countcomment;

			NotifyRcvGift.Checked = _setting.NotifyRcvGift;
			NotifyRcvGiftText.Text = _setting.NotifyRcvGiftText;

			//外部ツール
			ext_no.Items.Clear();
			// The external tool items are shown as they are, and the first is selected when there
			// is at least one.
			ext_no.Items.AddRange(_ext_tool.items);
			if (ext_no.Items.Count > 0) ext_no.SelectedIndex = 0;

			//データパス関連
			DataPath.Text = _setting.DataPath;
			PluginPath.Text = _setting.PluginPath;
			AppDataPath.Text = _setting.AppDataPath;
			IconCachePath.Text = _setting.IconCachePath;
			skinPath.Text = _setting.skinPath;
			useCustomPath.Checked = _setting.useCustomPath;

			chat_NoDispunei.Lines = _setting.chat_NoDispunei;

			//プレミアム
			chat_premium_gv.Rows.Clear();
			// Rows are numbered 0, 1, 2… in array order; save_setting rebuilds the array from this
			// number column.
			int index = 0;
			foreach (string s in _setting.chat_premium)
			{
				chat_premium_gv.Rows.Add(index, s);
				index++;
			}


			//ブラウザ指定
			openBrowser_default.Checked = this._setting.openBrowser_default;
			openBrowser_default_user.Text = this._setting.openBrowser_default_user;
			openBrowser_default_user_para.Text = this._setting.openBrowser_default_user_para;
			// The enum value is used as the combo position, so the combo items must follow the
			// enum's numeric order; save_setting casts the position back the same way.
			openBrowser_waku.SelectedIndex = (int)this._setting.openBrowser_waku;
			openBrowser_comupage.SelectedIndex = (int)this._setting.openBrowser_comupage;
			openBrowser_userpage.SelectedIndex = (int)this._setting.openBrowser_userpage;
			openBrowser_chatLink.SelectedIndex = (int)this._setting.openBrowser_chatLink;

			//ginfo2表示
			chat_dispunei.Checked = _setting.chat_dispunei;

			//バックアップ
			useCloudbackup.Checked = _setting.useCloudbackup;
			autoStart.Checked = _setting.autoStart;
			miniBackup.Checked = _setting.miniBackup;
			autoshutdown.Checked = _setting.autoshutdown;
			autoClose.Checked = _setting.autoClose;
			allBackup.Checked=_setting.allBackup;
			Backup1.Checked=_setting.Backup1;
			Backup2.Checked=_setting.Backup2;
			Backup3.Checked=_setting.Backup3;
			Backup4.Checked=_setting.Backup4;
			Backup5.Checked=_setting.Backup5;
			withoutConf.Checked=_setting.withoutConf;
			withoutDb.Checked=_setting.withoutDb;
			withoutPlugin.Checked=_setting.withoutPlugin;
			switchBroadCaster();




			// Runs last because it reads the auto-colour controls set near the top of this method.
			AutoColor_Setting();
		}

		/// <summary>
		/// Mirrors load_setting. Where a combo has no selection, the stored value is kept, except
		/// the cell border, which falls back to Single.
		/// </summary>
		public void save_setting()
		{
			//表示色
			_setting.liteMode = liteMode.Checked;
			_setting.color_NoUsechatColor = color_NoUsechatColor.Checked;
			//自動色
			_setting.autocolor_HueInc_const = autocolor_HueInc_const.Value;
			_setting.autocolor_HueInc_r = autocolor_HueInc_r.Value;
			_setting.autocolor_Chroma_const = autocolor_Chroma_const.Value;
			_setting.autocolor_Chroma_r = autocolor_Chroma_r.Value;
			_setting.autocolor_Brightness_const = autocolor_Brightness_const.Value;
			_setting.autocolor_Brightness_r = autocolor_Brightness_r.Value;
			_setting.autocolor_newlistener = autocolor_newlistener.Checked;
			_setting.Color_NameColor = Color_NameColor.Checked;
			_setting.Color_NameColor_only = Color_NameColor_only.Checked;
			//チャットの色
			_setting.color_chatrev = _chats["反転時"].backcolor;
			_setting.color_chatrevChar = _chats["反転時"].forecolor;
			_setting.color_unei = _chats["ギフト"].backcolor;
			_setting.color_uneiChar = _chats["ギフト"].forecolor;
			_setting.color_master = _chats["主"].backcolor;
			_setting.color_masterChar = _chats["主"].forecolor;
			_setting.color_system = _chats["システム"].backcolor;
			_setting.color_systemChar = _chats["システム"].forecolor;
			_setting.color_NG = _chats["NG"].forecolor;
			_setting.color_grid = _chats["グリッド"].backcolor;
			_setting.color_normal = _chats["通常コメ"].forecolor;
			_setting.mypostColor = _chats["自コメ"].forecolor;
			_setting.color_NameColor_user = _chats["ユーザ変更"].forecolor;
			_setting.color_NameColor_master = _chats["主変更"].forecolor;
			_setting.Color_NameColor_user_font = _chats["ユーザ変更"].font;
			_setting.Color_NameColor_master_font = _chats["主変更"].font;
			_setting.color_forigner = _chats["海外"].forecolor;
			_setting.color_chat_b = _chats["入力エラー"].backcolor;
			_setting.color_chat_f = _chats["入力エラー"].forecolor;
			_setting.color_AlternationRow = _chats["通常コメ(奇数行)"].forecolor;
			_setting.useAlternationRowColor = useAlternationRowColor.Checked;
			//設定ダイアログ→コメントビュー用
			_setting.info_font = fontset.Font;
			_setting.style_list = optList.Checked;
			if (selcolor.SelectedIndex != -1)
			{
				// Splits the selected "back/fore" item, so every selcolor item needs a slash or
				// cols[1] fails.
				string[] cols = selcolor.Items[selcolor.SelectedIndex].ToString().Split('/');
				_setting.style_back = cols[0];
				_setting.style_fore = cols[1];
			}
			_setting.fitMaximumHeight = fitMaximumHeight.Checked;
			_setting.NotUseWallImage = !UseWallImage.Checked;
			_setting.wallImage = wallImage.Text;
			if (wallImageImageLayout.SelectedIndex >= 0)
				_setting.wallImageImageLayout = String2Layout(wallImageImageLayout.SelectedItem.ToString());
			// The up-down decimal is narrowed to float for storage.
			_setting.wallImageluminance = (float)wallImageluminance.Value;
			_setting.wallBackColorFromImage = wallBackColorFromImage.Checked;
			_setting.wallBackColor = wallBackColor.BackColor;
			_setting.color_chat_Nouse = !color_chat_Nouse.Checked;
			_setting.useUsrTexColor = useUsrTexColor.Checked;
			_setting.savefont = savefont.Checked;
			if (cvCellBorderStyle.SelectedIndex == -1)
				_setting.cvCellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Single;
			else
				_setting.cvCellBorderStyle = _setting.getDataGridViewCellBorderStyle(cvCellBorderStyle.SelectedItem.ToString());
			_setting.newStyle = newStyle.Checked;
			_setting.assistName = assistName.Text;
			_setting.useEndTimeListener = useEndTimeListener.Checked;
			if (progressPosition.SelectedIndex >= 0)
				_setting.progressPosition = String2progressPosition(progressPosition.SelectedItem.ToString());
			_setting.nicolive_play = nicolive_play.Checked;
			_setting.noUseHistry = !noUseHistry.Checked;
			_setting.MultiConnectNotUse = MultiConnectNotUse.Checked;
			_setting.MultiConnectNotUse = MultiConnectNotUse.Checked;
			_setting.DuplicateActive = DuplicateActive.Checked;
			_setting.NotUseQuickStartup = NotUseQuickStartup.Checked;
			_setting.ssblock = ssblock.Checked;
			_setting.dblclickEdit = dblclickEdit.Checked;
			_setting.BroadCasterMode = BroadCasterMode.Checked;
			_setting.userManage_NoPreLoad = userManage_NoPreLoad.Checked;
			_setting.listenCastCheck = listenCastCheck.Checked;
			_setting.listenCastCheckDisp = listenCastCheckDisp.Text;
			_setting.showLastupdate = showLastupdate.Checked;
			_setting.addName184 = addName184.Text;
			_setting.fitMaximumHeight = fitMaximumHeight.Checked;
			_setting.wrapLineCount = (int)wrapLineCount.Value;
			_setting.wrapLineSpace = (int)wrapLineSpace.Value;

			_setting.AddMode = AddMode.Checked;
			_setting.chat_first = chat_first.Text;

			//表示設定
			_setting.dispUserid = dispUserid.Checked;
			_setting.NoDisplayNumComment = NoDisplayNumComment.Checked;
			_setting.dispProfileName = dispProfileName.Checked;
			_setting.dispBSPComment = dispBSPComment.Text;
			_setting.LineFeedNG = LineFeedNG.Checked;
			_setting.CommentUseToolTip = CommentUseToolTip.Checked;
			_setting.limitCommentSec = (int)limitCommentSec.Value;
			_setting.limitCommentCount = (int)limitCommentCount.Value;
			_setting.limitCommentTime = (int)limitCommentTime.Value;
			_setting.limitCommentTimeNotify = limitCommentTimeNotify.Checked;
			_setting.localeDisp = localeDisp.SelectedIndex;
			_setting.limitCommentLen = (int)limitCommentLen.Value;

			//ルーム通知
			_setting.use_roomalert = use_roomalert.Checked;
			_setting.use_roomalert_followonly = use_roomalert_followonly.Checked;
			_setting.use_roomalert_time = (int)use_roomalert_time.Value;
			_setting.ra_popup = ra_popup.Checked;
			_setting.ra_alarm = ra_alarm.Checked;
			_setting.ra_alarm_sound = ra_alarm_sound.Text;
			_setting.ra_alarm_volume = ra_alarm_volume.Value;
			_setting.ra_connect_action = ra_connect_action.SelectedIndex;
			_setting.ra_endafterclose = ra_endafterclose.Checked;

			//放送主
			//自動連続贈呈
			_setting.autoGift = autoGift.Checked;
			_setting.auto_giftsendtime = (int)auto_giftsendtime.Value;
			_setting.auto_giftsendmin = auto_giftsendmin.Checked;
			_setting.auto_counttime = (int)auto_counttime.Value;
			_setting.auto_countcommentenable = auto_countcommentenable.Checked;
			_setting.auto_countcomment = auto_countcomment.Text;

			_setting.NotifyRcvGift = NotifyRcvGift.Checked; 
			_setting.NotifyRcvGiftText = NotifyRcvGiftText.Text;

			// Only items that are ext_tool_item are kept; anything else in the combo is dropped.
			_ext_tool.items = ext_no.Items.OfType<ext_tool_item>().ToArray();

			//データパス
			_setting.DataPath = DataPath.Text;
			_setting.PluginPath = PluginPath.Text;
			_setting.AppDataPath = AppDataPath.Text;
			_setting.IconCachePath = IconCachePath.Text;
			_setting.skinPath = skinPath.Text;
			_setting.useCustomPath = useCustomPath.Checked;

			_setting.chat_NoDispunei = chat_NoDispunei.Lines;

			//プレミアム
			if (chat_premium_gv.Rows.Count > 0)
			{
				// Sorting by the number column puts the highest number in the last row, which sets
				// the array length.
				chat_premium_gv.Sort(chat_premium_gv.Columns[0], ListSortDirection.Ascending);
				// The number cells are unboxed straight to int, so they must hold int values.
				int maxIndex = (int)chat_premium_gv.Rows[chat_premium_gv.Rows.Count - 1].Cells[0].Value;
				int currentdataindex = 0;
				// Rebuilds the array by walking slots 0 to maxIndex while a cursor moves through
				// the sorted rows. For rows (0,"a") and (2,"c"): maxIndex is 2; slot 0 takes "a";
				// slot 1 gets "1"; slot 2 takes "c"; the result is ["a","1","c"]. With duplicate
				// numbers, only the first row reaches its slot. With no rows at all, the stored
				// array is left unchanged.
				_setting.chat_premium = new string[maxIndex + 1];
				for (int i = 0; i <= maxIndex; i++)
				{
					string s;
					if (currentdataindex < chat_premium_gv.Rows.Count)
					{
						int index = (int)chat_premium_gv.Rows[currentdataindex].Cells[0].Value;
						s = (string)chat_premium_gv.Rows[currentdataindex].Cells[1].Value;
						if (index == i)
						{
							currentdataindex++;
						}
						else
						{
							// A gap in the indices: this slot takes its own number, the row waits for its index.
							s = i.ToString();
						}
					}
					else
					{
						s = i.ToString();
					}
					_setting.chat_premium[i] = s;
				}
			}


			//ブラウザ指定
			this._setting.openBrowser_default = this.openBrowser_default.Checked;
			this._setting.openBrowser_default_user = this.openBrowser_default_user.Text;
			this._setting.openBrowser_default_user_para = this.openBrowser_default_user_para.Text;
			this._setting.openBrowser_waku = (BrowserSelect)this.openBrowser_waku.SelectedIndex;
			this._setting.openBrowser_comupage = (BrowserSelect)this.openBrowser_comupage.SelectedIndex;
			this._setting.openBrowser_userpage = (BrowserSelect)this.openBrowser_userpage.SelectedIndex;
			this._setting.openBrowser_chatLink = (BrowserSelect)this.openBrowser_chatLink.SelectedIndex;

			//ギフト2
			_setting.chat_dispunei = chat_dispunei.Checked;

			//バックアップ
			_setting.useCloudbackup=useCloudbackup.Checked;
			_setting.autoStart=autoStart.Checked;
			_setting.miniBackup=miniBackup.Checked;
			_setting.autoshutdown=autoshutdown.Checked;
			_setting.autoClose=autoClose.Checked;
			_setting.allBackup=allBackup.Checked;
			_setting.Backup1=Backup1.Checked;
			_setting.Backup2=Backup2.Checked;
			_setting.Backup3=Backup3.Checked;
			_setting.Backup4=Backup4.Checked;
			_setting.Backup5=Backup5.Checked;
			_setting.withoutConf=withoutConf.Checked;
			_setting.withoutDb=withoutDb.Checked;
			_setting.withoutPlugin=withoutPlugin.Checked;

		}

		//CastInfoAreaのロード
		public void load_castinfo(XElement xmldoc)
		{
			// The list is rebuilt inside a delegate handed to Utility.DoInvoke with this form.
			// Each panel element must carry name and visible attributes, and only the exact text
			// "true" counts as visible.
			Utility.DoInvoke(new MethodInvoker(() =>
			{
				castInfoList.Items.Clear();
				foreach (var x in xmldoc.Elements("panel"))
				{
					CastInfoListItem item = new CastInfoListItem(x.Attribute("name").Value, x.Value, x.Attribute("visible").Value == "true");
					castInfoList.Items.Add(item);
				}

			}), this);
		}

		//CastInfoAreaのセーブ 書き込み
		public XElement save_castinfo()
		{
			// Writes one panel element per list item, in list order, with seq counting from 1;
			// three items get seq 1, 2 and 3. The bool attribute is written as "true" or "false",
			// which load_castinfo reads back.
			XElement xmldoc = new XElement("castinfoLabel");
			int seq = 0;
			foreach (CastInfoListItem x in castInfoList.Items)
			{
				seq++;
				xmldoc.Add(new XElement("panel",
					new XAttribute("name", x.name),
					new XAttribute("visible", x.visible),
					new XAttribute("seq", seq),
					x.text));
			}
			return xmldoc;
		}



		/// <summary>
		/// Row order here must match the keys added in load_setting. Indexes outside 0 to 12 give
		/// null, which the grid handlers treat as "nothing to show".
		/// </summary>
		_chattest getChat(int index)
		{
			switch (index)
			{
				case 0:
					return _chats["反転時"];
				case 1:
					return _chats["ギフト"];
				case 2:
					return _chats["主"];
				case 3:
					return _chats["システム"];
				case 4:
					return _chats["NG"];
				case 5:
					return _chats["グリッド"];
				case 6:
					return _chats["通常コメ"];
				case 7:
					return _chats["自コメ"];
				case 8:
					return _chats["ユーザ変更"];
				case 9:
					return _chats["主変更"];
				case 10:
					return _chats["海外"];
				case 11:
					return _chats["入力エラー"];
				case 12:
					return _chats["通常コメ(奇数行)"];
				default:
					return null;
			}
		}

		/// <summary>
		/// Only the first column gets a value: the sample's message text.
		/// </summary>
		void bufferedDataGridView1_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			var chat = getChat(e.RowIndex);
			if (chat == null) return;
			if (e.ColumnIndex == 0)
			{
				e.Value = chat.Message;
			}
		}

		/// <summary>
		/// Colours the first column from the sample entry, and sets the font only when the entry
		/// has one, so others keep the grid's default.
		/// </summary>
		void bufferedDataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			var chat = getChat(e.RowIndex);
			if (chat == null) return;

			if (e.ColumnIndex == 0)
			{
				if (chat.font != null) e.CellStyle.Font = chat.font;
				e.CellStyle.ForeColor = chat.forecolor;
				e.CellStyle.BackColor = chat.backcolor;
			}
		}

		private void Button47_Click(object sender, EventArgs e)
		{
			Init_color();
		}

		/// <summary>
		/// Resets the six auto-colour controls to built-in defaults. This method does not refresh
		/// the text boxes or Utility fields; AutoColor_Setting does that.
		/// </summary>
		void Init_color()
		{
			autocolor_HueInc_const.Value = 120;
			autocolor_HueInc_r.Value = 50;
			autocolor_Chroma_const.Value = 50;
			autocolor_Chroma_r.Value = 18;
			autocolor_Brightness_const.Value = 82;
			autocolor_Brightness_r.Value = 25;
		}

		private void AutoColor_Setting()
		{
			// Hue values are shown as they are. The other four are divided by 100 and shown with
			// two decimals, so 50 becomes "0.50" and 82 becomes "0.82".
			TextBox1.Text = autocolor_HueInc_const.Value.ToString();
			TextBox2.Text = autocolor_HueInc_r.Value.ToString();
			TextBox3.Text = (autocolor_Chroma_const.Value / 100.0).ToString("0.00");
			TextBox4.Text = (autocolor_Chroma_r.Value / 100.0).ToString("0.00");
			TextBox5.Text = (autocolor_Brightness_const.Value / 100.0).ToString("0.00");
			TextBox6.Text = (autocolor_Brightness_r.Value / 100.0).ToString("0.00");

			// Copied into static Utility fields, so the values apply outside this form too.
			Utility.autocolor_HueInc_const = autocolor_HueInc_const.Value;
			Utility.autocolor_HueInc_r = autocolor_HueInc_r.Value;
			Utility.autocolor_Chroma_const = autocolor_Chroma_const.Value;
			Utility.autocolor_Chroma_r = autocolor_Chroma_r.Value;
			Utility.autocolor_Brightness_const = autocolor_Brightness_const.Value;
			Utility.autocolor_Brightness_r = autocolor_Brightness_r.Value;
		}

		private void Button46_Click(object sender, EventArgs e)
		{
			ShowNextColor();
		}

		void ShowNextColor()
		{
			// Keeps at most six sample brushes. With six queued, the oldest is removed and
			// disposed before the new one is added, so the count stays at six.
			var sb = new SolidBrush(Utility.GetNextColor());
			if (5 < _sampleBrushes.Count)
			{
				_sampleBrushes.Dequeue().Dispose();
			}
			_sampleBrushes.Enqueue(sb);

			Graphics graphics = PictureBox5.CreateGraphics();
			int index = 0;
			// Each brush gets one sixth of the picture box width, oldest on the left; a
			// 300-pixel-wide box gives 50-pixel slots.
			int width = PictureBox5.Width / 6;
			int height = PictureBox5.Height;
			foreach (var item in _sampleBrushes)
			{
				Rectangle rect = new Rectangle(width * index, 0, width, height);
				graphics.FillRectangle(item, rect);
				index++;
			}
			graphics.Dispose();
		}

		/// <summary>
		/// Changes only the background colour of the first selected sample. Cancelling the dialog
		/// leaves it as it was, and save_setting later reads the new colour from _chats.
		/// </summary>
		private void 色変更ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (bufferedDataGridView1.SelectedRows.Count == 0) return;
			var chat = getChat(bufferedDataGridView1.SelectedRows[0].Index);
			ColorDialog cd = new ColorDialog();
			cd.Color = chat.backcolor;
			cd.FullOpen = true;
			if (cd.ShowDialog(this) == DialogResult.Cancel) return;
			chat.backcolor = cd.Color;
		}

	}
}
