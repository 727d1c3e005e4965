/*
 * Holds user-editable message templates as string properties, each tagged with a Description label
 * and a DefaultValue. Every load, list and save goes through reflection over the public instance
 * properties declared on MessageSetting, so adding an attributed string property is enough to
 * include it everywhere. The constructor resets all properties to their defaults. LoadRows fills a
 * grid with label/value rows and tags each row with its property name, and SaveRows turns those
 * rows back into XML, applies them here and writes the file. SaveRows therefore expects rows that
 * LoadRows produced.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Xml.Linq;
using System.ComponentModel;

namespace nicoView2
{
    #region settingMessage
    public class MessageSetting
    {
        [Description("ギフト"), DefaultValue("×{0}がプレゼントされました")]
        public string message_gift
        {
            get { return _message_gift; }
            set { _message_gift = value; }
        }
        /// <summary>
        /// The null initial value never survives construction, because the constructor writes the
        /// DefaultValue into the property.
        /// </summary>
        string _message_gift = null;

        [Description("起動メッセージ"), DefaultValue("しょころ（仮）を起動しました")]
        public string message_start
        {
            get { return _message_start; }
            set { _message_start = value; }
        }
        string _message_start = null;

        #region messages
        public MessageSetting def
        {
            // Returns a new instance on every read, so callers get the default templates without
            // changing this one; the property has no attributes, so the reflection loops skip it.
            get { return new MessageSetting(); }
        }

        [Browsable(false)]
        public MessageSetting()
        {
            // Passing null makes LoadXElement assign each attributed property its DefaultValue
            // string.
            LoadXElement(null);
        }
        #endregion

        /// <summary>
        /// リフレクションをしようしてname＝Description　value=プロパティ値を格納したnamevalueCollectionを取得する
        /// </summary>
        public NameValueCollection getNameValues()
        {
            var items = new NameValueCollection();
            var type = typeof(MessageSetting);
            // DeclaredOnly keeps inherited public members such as those of object out of the scan.
            var members = type.GetMembers(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
            foreach (var m in members)
            {
                // Comparing the MemberType name keeps only properties, dropping methods,
                // constructors and fields.
                if (m.MemberType.ToString() == "Property")
                {

                    //プロパティ情報を取得
                    var info = type.GetProperty(m.Name);
                    //プロパティに付けられたDescriptionAttributeの情報を取得
                    var attribute
                      = Attribute.GetCustomAttribute(info,typeof(DescriptionAttribute));
                    if (attribute != null)
                    {
                        var key = (attribute as DescriptionAttribute).Description;
                        var value = info.GetValue(this, null);
                        // The entry is keyed by the property name and holds the value's string
                        // form.
                        items.Add(m.Name, value.ToString());
                    }
                }
            }
            return items;
        }
        /// <summary>
        /// リフレクションをしようしてloadする
        /// </summary>
        public void LoadXElement(XElement xml)
        {
            var items = new NameValueCollection();
            var type = typeof(MessageSetting);
            var members = type.GetMembers(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
            foreach (var m in members)
            {
                if (m.MemberType.ToString() == "Property")
                {
                    var defaultValue = "";
                    var value = "";
                    //プロパティ情報を取得
                    var info = type.GetProperty(m.Name);
                    //プロパティに付けられたDefaultValueAttributeの情報を取得
                    var attribute
                      = Attribute.GetCustomAttribute(info, typeof(DefaultValueAttribute));
                    if (attribute != null)
                    {
                        // The default is taken as a string, since every attributed property here
                        // is a string; it is then used as the fallback.
                        defaultValue = (attribute as DefaultValueAttribute).Value.ToString();
                        if (xml != null)
                        {
                            // xml.Element returns null when the element is absent, and defaultValue goes
                            // along with it as the fallback.
                            value = GartaRex.Utility.getLinqStr(xml.Element(m.Name), defaultValue);
                        }
                        else
                        {
                            value = defaultValue;
                        }
                           
                        // Writes through the property setter, so every attributed property is
                        // overwritten on each call, with either the XML value or its default.
                        info.SetValue(this,value, null);
                    }
                }
            }
            return;
        }

        public void SaveRows(DataGridViewRowCollection rows, string fname)
        {
            var xml = new XElement("message");
            for (var i=0;i< rows.Count;i++)
            {
                // Tag holds the property name set by LoadRows and becomes the element name, and
                // column 1 holds the edited text.
                xml.Add(new XElement(rows[i].Tag.ToString(), rows[i].Cells[1].Value));
            }
            // Applies the edited values to this object before writing the file; a property with no
            // matching row falls back to its default.
            LoadXElement(xml);
            xml.Save(fname);
        }

        public void LoadRows(DataGridViewRowCollection rows)
        {
            var type = typeof(MessageSetting);
            var members = type.GetMembers(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.DeclaredOnly);
            // Clears the grid first, so calling this again rebuilds the rows instead of appending
            // duplicates.
            rows.Clear();
            foreach (var m in members)
            {
                if (m.MemberType.ToString() == "Property")
                {
                    var key = "";
                    //プロパティ情報を取得
                    var info = type.GetProperty(m.Name);
                    //プロパティに付けられたDescriptionAttributeの情報を取得
                    var attribute
                      = Attribute.GetCustomAttribute(info, typeof(DescriptionAttribute));
                    if (attribute != null)
                    {
                        key = (attribute as DescriptionAttribute).Description;
                        var value = info.GetValue(this, null);
                        // Column 0 holds the Description label and column 1 the value, which is
                        // the column SaveRows reads back.
                        int index=rows.Add(new object[] {key,value});
                        rows[index].Tag=m.Name;
                    }
                }
            }
        }

    }
    #endregion
}
