namespace nicoView2
{
    /// <summary>
    /// 外部ツールの一覧(設定と一緒に保存)
    /// </summary>
    public class Ext_tools
    {
        public ext_tool_item[] items { get; set; } = new ext_tool_item[0];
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
            return no + ":" + title;
        }
    }
}
