/*
 * Keeps the external-tool list as an array and reads and writes it whole with XmlSerializer, using
 * a file that may not exist yet.
 */
using System.IO;
using System.Xml.Serialization;

namespace nicoView2
{
    /// <summary>
    /// 外部ツールの一覧(設定と一緒に保存)
    /// </summary>
    public class Ext_tools
    {
        /// <summary>
        /// The list starts empty rather than null, for both a new instance and the missing-file
        /// case.
        /// </summary>
        public ext_tool_item[] items { get; set; } = new ext_tool_item[0];

        /// <summary>ファイルがなければ空の一覧</summary>
        public static Ext_tools Load(string fname)
        {
            // A missing file gives an empty list instead of an exception; an unreadable or
            // malformed file still throws.
            if (!File.Exists(fname)) return new Ext_tools();
            using (var s = File.OpenRead(fname))
                return (Ext_tools)new XmlSerializer(typeof(Ext_tools)).Deserialize(s);
        }

        public void Save(string fname)
        {
            // File.Create truncates any existing file, so each save replaces the whole list.
            using (var s = File.Create(fname))
                new XmlSerializer(typeof(Ext_tools)).Serialize(s, this);
        }
    }

    public class ext_tool_item
    {
        public int no;
        public string title, description, exePath, IconPath, ExeParameter;
        /// <summary>"GET"か"POST"</summary>
        public string webServiceMethod;
        public bool use_cmd, disp_icon, disp_menu, disp_chatmenu, OnStart, OnExtended, OnChange, OnComment, enabled,
            normCmd, uneiCmd, webServiceResponse;

        public override string ToString()
        {
            // Shows the number and the title, so number 3 titled "Editor" appears as "3:Editor".
            return no + ":" + title;
        }
    }
}
