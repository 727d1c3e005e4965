/*
 * Keeps application settings as public fields and persists them by reflection. Save writes one XML
 * element per public field that is not null, either as a string-array element with item children
 * or as the TypeDescriptor invariant string of the value. Load starts from a fresh instance, so
 * the field initialisers act as defaults, and then overwrites only the fields whose element names
 * match. As a result, fields added later simply keep their initialiser when an older file lacks
 * them, and unknown elements are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using GartaRex;

namespace nicoView2
{
    /// <summary>
    /// アプリケーションの設定。公開フィールドがそのまま設定ファイルの要素になる
    /// </summary>
    public class AppSetting
    {
        /// <summary>
        /// Private and static, so GetFields in Save never writes it; it only seeds the plugin and
        /// skin defaults.
        /// </summary>
        static readonly string ExeDir = Path.GetDirectoryName(typeof(AppSetting).Assembly.Location);

        /// <summary>設定ファイルのフォルダー(NGテーブルなど)</summary>
        public string ConfigPath { get { return Program.ConfigPath; } }

        public int afterCollectAction;
        public int suspendmode;
        public bool liteMode;
        public bool color_NoUsechatColor;
        public int autocolor_HueInc_const = 120;
        public int autocolor_HueInc_r = 50;
        public int autocolor_Chroma_const = 50;
        public int autocolor_Chroma_r = 18;
        public int autocolor_Brightness_const = 82;
        public int autocolor_Brightness_r = 25;
        public bool autocolor_newlistener;
        public bool Color_NameColor;
        public bool Color_NameColor_only;
        public Color color_chatrev;
        public Color color_chatrevChar;
        public Color color_unei;
        public Color color_uneiChar;
        public Color color_master;
        public Color color_masterChar;
        public Color color_system;
        public Color color_systemChar;
        public Color color_NG;
        public Color color_grid;
        public Color color_normal;
        public Color mypostColor;
        public Color color_NameColor_user;
        public Color color_NameColor_master;
        public Font Color_NameColor_user_font;
        public Font Color_NameColor_master_font;
        public Color color_forigner;
        public Color color_chat_b;
        public Color color_chat_f;
        public Color color_AlternationRow;
        public bool useAlternationRowColor;
        public Font info_font;
        public bool style_list;
        public string style_back;
        public bool NotUseWallImage;
        public string wallImage;
        public CustImageLayout wallImageImageLayout;
        public float wallImageluminance = 0.1f;
        public bool wallBackColorFromImage;
        public Color wallBackColor;
        public bool color_chat_Nouse;
        public bool useUsrTexColor;
        public bool savefont;
        public DataGridViewCellBorderStyle cvCellBorderStyle = DataGridViewCellBorderStyle.Single;
        public bool newStyle;
        public string assistName;
        public bool useEndTimeListener;
        public ProgressPosition progressPosition;
        public bool nicolive_play;
        public bool noUseHistry;
        public bool MultiConnectNotUse;
        public bool DuplicateActive;
        public bool NotUseQuickStartup;
        public bool ssblock;
        public bool dblclickEdit;
        public bool BroadCasterMode;
        public bool userManage_NoPreLoad;
        public bool listenCastCheck;
        public string listenCastCheckDisp;
        public bool showLastupdate;
        public string addName184;
        public bool fitMaximumHeight;
        public int wrapLineCount = 3;
        public int wrapLineSpace;
        public bool AddMode;
        public string chat_first;
        public bool dispUserid;
        public bool NoDisplayNumComment;
        public bool dispProfileName;
        public bool chat_dispunei;
        public string dispBSPComment;
        public bool LineFeedNG;
        public bool CommentUseToolTip;
        public int limitCommentSec;
        public int limitCommentCount = 2;
        public int limitCommentTime;
        public bool limitCommentTimeNotify;
        public int localeDisp;
        public int limitCommentLen = 60;
        public bool use_roomalert;
        public bool use_roomalert_followonly;
        public int use_roomalert_time = 15;
        public bool ra_popup;
        public bool ra_alarm;
        public string ra_alarm_sound;
        public int ra_alarm_volume;
        public int ra_connect_action;
        public bool ra_endafterclose;
        public bool autoGift;
        public int auto_giftsendtime = 1500;
        public bool auto_giftsendmin;
        public int auto_counttime = 1500;
        public bool auto_countcommentenable;
        public string auto_countcomment;
        public bool NotifyRcvGift;
        public string NotifyRcvGiftText;
        /// <summary>
        /// These defaults are computed when the instance is constructed; a saved path replaces them
        /// on Load.
        /// </summary>
        public string DataPath = Path.Combine(Program.ConfigPath, "data");
        public string PluginPath = Path.Combine(ExeDir, "plugins");
        public string AppDataPath = Path.Combine(Program.ConfigPath, "appdata");
        public string IconCachePath = Path.Combine(Program.ConfigPath, "icon");
        public string skinPath = Path.Combine(ExeDir, "skin");
        public bool useCustomPath;
        /// <summary>
        /// The arrays start empty rather than null, so Save writes an empty element for them and
        /// readers can iterate without null checks.
        /// </summary>
        public string[] chat_NoDispunei = new string[0];
        public string[] chat_premium = new string[0];
        public bool openBrowser_default = true;
        public string openBrowser_default_user;
        public string openBrowser_default_user_para;
        public BrowserSelect openBrowser_waku;
        public BrowserSelect openBrowser_comupage;
        public BrowserSelect openBrowser_userpage;
        public BrowserSelect openBrowser_chatLink;
        public bool useCloudbackup;
        public bool autoStart;
        public bool miniBackup;
        public bool autoshutdown;
        public bool autoClose;
        public bool allBackup;
        public bool Backup1;
        public bool Backup2;
        public bool Backup3;
        public bool Backup4;
        public bool Backup5;
        public bool withoutConf;
        public bool withoutDb;
        public bool withoutPlugin;
        public string style_fore;
        public bool useNG = true;
        public int reConnectDelay = 1000;
        public bool NoLogSave;
        public bool NoUserInfoSave;
        public NgAction ngAction = NgAction.DispNG;
        public bool ngNotify;
        public string ngNotifyTemplate;
        public int forceNG;
        public bool forceNGNotify;
        public string forceNGTemplate;
        public int limitValrodexNG;
        public int limitUneiNG;
        /// <summary>設定画面で変えたメニューのショートカット("メニュー/項目=Keys")</summary>
        public string[] shortcutKeys = new string[0];

        public DataGridViewCellBorderStyle getDataGridViewCellBorderStyle(string name)
        {
            // Enum.Parse matches member names case-sensitively: "Single" gives
            // DataGridViewCellBorderStyle.Single, and an unknown name throws ArgumentException.
            return (DataGridViewCellBorderStyle)Enum.Parse(typeof(DataGridViewCellBorderStyle), name);
        }

        /// <summary>ファイルがなければ既定値</summary>
        public static AppSetting Load(string fname)
        {
            var setting = new AppSetting();
            // A missing file yields the field initialisers alone, with nothing read.
            if (!File.Exists(fname)) return setting;
            foreach (var e in XElement.Load(fname).Elements())
            {
                // GetField finds only public fields, so an element naming a removed field or a
                // private member returns null and is skipped.
                var f = typeof(AppSetting).GetField(e.Name.LocalName);
                if (f == null) continue;
                // Arrays are read from the child elements' text. Every other type goes through its
                // TypeDescriptor converter: an int "3" becomes 3, and an enum is parsed by member
                // name. A value that cannot be converted throws and stops the whole load.
                f.SetValue(setting, f.FieldType == typeof(string[])
                    ? e.Elements().Select(x => x.Value).ToArray()
                    : TypeDescriptor.GetConverter(f.FieldType).ConvertFromInvariantString(e.Value));
            }
            return setting;
        }

        public void Save(string fname)
        {
            var root = new XElement("AppSetting");
            // GetFields() without flags returns public fields only, which matches the lookup in
            // Load.
            foreach (var f in typeof(AppSetting).GetFields())
            {
                var v = f.GetValue(this);
                // Null fields are not written, so on the next Load they keep their initialiser
                // instead of staying null.
                if (v == null) continue;
                // A string array becomes one item child per entry, and every other value becomes a
                // single element holding its invariant string, which Load reverses.
                root.Add(v is string[] a
                    ? new XElement(f.Name, a.Select(s => new XElement("item", s)))
                    : new XElement(f.Name, TypeDescriptor.GetConverter(f.FieldType).ConvertToInvariantString(v)));
            }
            // Overwrites any existing file with the full current set of fields.
            root.Save(fname);
        }
    }
}
