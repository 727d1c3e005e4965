/*
 * Describes one plugin: name, group, class name and exclude flag, plus a read-only title and DLL
 * file name fixed at construction and combined into one display label.
 */
using System;

namespace nicoView2
{
    [Serializable]
    public class PluginSelector
    {
        public bool exclude { get; set; }
        public string group { get; set; }
        public string classname { get; set; }
        public string pluginname { get; set; }
        private string _title;
        private string _dll;
        public string title
        {
            get{ return _title; }
        }
        public string dll
        {
            get{ return _dll; }
        }
        

        public PluginSelector(string name, string title, string dll, bool Exclude, string Group,string classname){
            pluginname = name;
            _title = title;
            // Drops any directory part, so "plugins/a.dll" is stored as "a.dll".
            _dll = System.IO.Path.GetFileName(dll);
            exclude = Exclude;
            group = Group;
            this.classname = classname;
        }

        //プラグインマネージャで表示する項目
		public string DisplayMember
		{
			// Only a null title falls back to the DLL file name; an empty title is still returned
			// as is.
			get {
				if(_title == null){ return _dll; }
				return _title;
			} 
		}
    }
}
