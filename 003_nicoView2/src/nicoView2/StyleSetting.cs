/*
 * Holds one color per window area (form, tool menu, status strip, menu, info panel, chat window,
 * messages, links, broadcast info) as a color-name string. The constructor gives each of them a
 * default except Color_Border. A default is either a literal name such as "black" or "red", or the
 * Name of a SystemColors entry, so the stored value is a name like "Control" rather than a Color.
 * The class is marked Serializable, and its DisplayName attributes supply the labels that an
 * attribute-aware property editor shows instead of the member names.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using GartaRex;

namespace nicoView2 {
    /// <summary>
    /// style使用のために利用するクラス
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(PropertyDisplayConverter))]
    public class StyleSetting {
        /// <summary>
        /// NonSerialized drops this field only from formatter-based serialization; XmlSerializer
        /// does not honor that attribute.
        /// </summary>
        [NonSerialized]
        public bool enable;

        /// <summary>
        /// Every color is kept as a name, not a System.Drawing.Color, so turning it into a Color
        /// takes a lookup such as Color.FromName, which returns a Color with zero ARGB for an
        /// unknown name instead of throwing.
        /// </summary>
        [DisplayName("フォーム文字")]
        public String Color_form_fore { get; set; }
        [DisplayName("フォーム背景")]
        public String Color_form_back { get; set; }
        [DisplayName("toolメニューコンテナ背景top")]
        public String Color_toolmenuContTop_back { get; set; }
        [DisplayName("toolメニューコンテナ背景bottom")]
        public String Color_toolmenuContBot_back { get; set; }
        [DisplayName("toolメニューパネル")]
        public String Color_toolmenuContPanel_back { get; set; }
        [DisplayName("toolメニュー背景")]
        public String Color_toolmenu_back { get; set; }
        [DisplayName("toolメニュー文字")]
        public String Color_toolmenu_fore { get; set; }
        [DisplayName("statusStrip背景")]
        public String Color_statusStrip_back { get; set; }
        [DisplayName("statusStrip文字")]
        public String Color_statusStrip_fore { get; set; }
        [DisplayName("メニュー背景")]
        public String Color_menu_back { get; set; }
        [DisplayName("メニュー文字")]
        public String Color_menu_fore { get; set; }
        [DisplayName("情報パネル背景")]
        public String Color_info_back { get; set; }
        [DisplayName("情報パネルラベル")]
        public String Color_infolabel_fore { get; set; }
        [DisplayName("情報パネル文字")]
        public String Color_info_fore { get; set; }
        [DisplayName("チャットウインドウ背景")]
        public String Color_chat_back { get; set; }
        [DisplayName("チャットウインドウ文字")]
        public String Color_chat_fore { get; set; }
        [DisplayName("チャットウインドウテキストエリア")]
        public String Color_chattext_back { get; set; }
        [DisplayName("FaitalMessage")]
        public String Color_Faital { get; set; }
        [DisplayName("StatusMessage")]
        public String Color_Status { get; set; }
        [DisplayName("Linked")]
        public String Color_Linked { get; set; }
        [DisplayName("ActiveLink")]
        public String Color_ActiveLink { get; set; }
        [DisplayName("放送情報")]
        public String Color_CastInfo { get; set; }
        /// <summary>
        /// DefaultValue only marks "Transparent" as the default for designers and serializers and
        /// assigns nothing; the constructor skips this property, so a new instance holds null here.
        /// </summary>
        [DisplayName("ボーダー")]
        [DefaultValue("Transparent")]
        public string Color_Border { get; set; }

        /// <summary>
        /// Default scheme: backgrounds take the system Control color and text is black. The chat
        /// text area uses the system Window color, fatal messages and the active link are red, and
        /// broadcast info is light green.
        /// </summary>
        public StyleSetting() {
            Color_form_fore = "black";
            // form
            Color_form_back = SystemColors.Control.Name;
            // toolMenuPanel
            Color_toolmenuContTop_back = SystemColors.Control.Name;
            Color_toolmenuContBot_back = SystemColors.Control.Name;
            Color_toolmenuContPanel_back = SystemColors.Control.Name;
            Color_toolmenu_back = SystemColors.Control.Name;
            Color_toolmenu_fore = "black";
            Color_statusStrip_back = SystemColors.Control.Name;
            Color_statusStrip_fore = "black";
            Color_menu_back = SystemColors.Control.Name;
            Color_menu_fore = "black";
            // 情報パネル
            Color_info_back = SystemColors.Control.Name;
            Color_infolabel_fore = "black";
            Color_info_fore = "black";
            // チャットウインドウ
            Color_chat_back = SystemColors.Control.Name;
            Color_chat_fore = "black";
            Color_chattext_back = SystemColors.Window.Name;

            Color_Faital = "red";
            Color_Status = "black";
            Color_Linked = "black";
            Color_ActiveLink = "red";
            // 放送情報
            Color_CastInfo = "lightgreen";
        }
    }
}
