/*
 * Keeps a list of accounts with their tokens, name, scope, colour and cookie-source details,
 * stored as JSON at the path given to the constructor, which loads it at once. LoadSetting reads
 * the file through DataContractJsonSerializer and falls back to an empty list when the file is
 * missing or cannot be parsed. SaveSetting writes the whole list back over the file. Accounts are
 * looked up by user id (GetAccount, which falls back to default_user) or by the text from
 * GetDisplayString, so GetAccountSelected matches only strings built by that same method.
 * SelectAccount pops up a menu and passes the clicked account to a callback. Callers change the
 * public accountList directly and must call SaveSetting to keep their changes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Drawing;
using System.Windows.Forms;

#region accountManage
namespace GartaRex
{
    public class AccountManage:IDisposable
    {
        /// <summary>
        /// ユーザ情報
        /// </summary>
        [DataContract]
        public class AccountList
        {
            /// <summary>
            /// ユーザ情報リスト
            /// </summary>
            [DataMember]
            public List<AccountList_user> users { get; set; }
            /// <summary>
            /// デフォルトアカウント
            /// </summary>
            [DataMember]
            public string default_user { get; set; }
            /// <summary>
            /// Leaves users null, so LoadSetting sets a new list right after it builds a fresh
            /// AccountList.
            /// </summary>
            public AccountList()
            {
            }
        }
        /// <summary>
        /// ユーザ情報
        /// </summary>
        [DataContract]
        public class AccountList_user
        {
            #region members
            /// <summary>
            /// ユーザid
            /// </summary>
            [DataMember]
            public string userid { get; set; }
            /// <summary>
            /// 接続更新する為のワンタイムパスワード
            /// </summary>
            [DataMember]
            public string refresh_token { get; set; }
            /// <summary>
            /// アクセスＴ
            /// </summary>
            [DataMember]
            public string access_token { get; set; }
            /// <summary>
            /// 現在のユーザ名
            /// </summary>
            [DataMember]
            public string name { get; set; }
            /// <summary>
            /// 各種権限
            /// </summary>
            [DataMember]
            public string scope { get; set; }

            /// <summary>
            /// JSONに保存しない。クッキー情報をActionを使って所得するようにした
            /// </summary>
            [IgnoreDataMember]
            public CookieContainer session { get; set; }


            [DataMember]
            public string backcolor { get; set; }

            /// <summary>
            /// cookie情報
            /// </summary>
            [DataMember]
            public CookieSourceInfo cookieSourceInfo { get; set; }
            #endregion
            public AccountList_user()
            {
            }
        }

        [DataContract]
        public class CookieSourceInfo
        {
            public CookieSourceInfo() { }
            /// <summary>
            /// Copies each of the seven arguments one to one into the property of the same name.
            /// </summary>
            public CookieSourceInfo(string browserName, string profileName, string profileId, string cookiePath, string engineId, bool isCustomized, string nyannyann)
            {
                this.browserName = browserName; this.profileName = profileName; this.profileId = profileId; this.cookiePath = cookiePath; this.engineId = engineId; this.isCustomized = isCustomized; this.nyannyann = nyannyann;
            }

            [DataMember]
            public string browserName { get; set; }

            /// <summary>
            /// プロファイルの表示名
            /// </summary>
            [DataMember]
            public string profileName { get; set; }

            /// <summary>
            /// プロファイルのフォルダ名
            /// </summary>
            [DataMember]
            public string profileId { get; set; }

            /// <summary>
            /// cookieファイルのフルパス
            /// </summary>
            [DataMember]
            public string cookiePath { get; set; }

            [DataMember]
            public string engineId { get; set; }

           /// <summary>
           /// Read only by GetDisplayString, which then also needs cookiePath to be non-null.
           /// </summary>
           [DataMember]
            public bool isCustomized { get; set; } 

            /// <summary>
            ///  意味なし
            /// </summary>
            [DataMember]
            public string nyannyann { get; set; }
        }


        /// <summary>
        /// ユーザーリスト
        /// </summary>
        public AccountList accountList;

        /// <summary>
        /// Set once by the constructor and used by both LoadSetting and SaveSetting, so loading and
        /// saving always use the same file.
        /// </summary>
        string settingpath = "";

      

        public AccountManage(string fname)
        {
            settingpath = fname;
            // Loading here means the lookups can be used as soon as the object exists, with no
            // separate initialisation call.
            LoadSetting();
        }
        /// <summary>
        /// アカウントの選択メニューを表示
        /// </summary>
        public void SelectAccount(Form form,string liveid, Action<string,AccountList_user> action)
        {
            AccountList_user selected = null;
            // Relies on users being non-null, which LoadSetting's fallback branches guarantee.
            if (accountList.users.Count == 0)
            {
                MessageBox.Show(form, "アカウントが１つも設定されていません。[接続]-[ログイン]で最低１つ設定してください", "エラー");
                return ;
            }
            // The first entry is only a prompt: it has no Click handler, so clicking it calls
            // nothing.
            var menu = new ContextMenu();
            menu.MenuItems.Add(new MenuItem($"アカウントを選んでください"));

            foreach (var user in accountList.users)
            {
                var item = new MenuItem(String.Format("{0}({1})", user.name, user.userid));
                #region List
                // The Tag holds the account object itself, so the handler gets it back directly
                // instead of looking it up by index or text.
                item.Tag = user;
                // Every handler captures the same liveid and action, so whichever entry is
                // clicked, the callback gets the caller's liveid along with that entry's account.
                item.Click += (sender, e) =>
                {
                    var clicked = (MenuItem)sender;
                    selected = (AccountList_user)clicked.Tag;
                    action.Invoke(liveid, selected);
                    return;    //ここでshow入れるとバグる
                };
                menu.MenuItems.Add(item);
                #endregion
            }
            // The menu opens at the form's top-left corner. SelectAccount returns nothing about
            // the choice; the chosen account reaches the caller only through action.
            menu.Show(form, new Point());
        }

        /// <summary>
        /// 指定した指定したIDのユーザ情報を返す
        /// </summary>
        public AccountList_user GetAccount(string userid = "")
        {
            // A null or empty userid means the default user. A whitespace-only id such as "  " is
            // kept as id and then returns null below.
            string id = string.IsNullOrEmpty(userid) ? accountList.default_user : userid;
            if (string.IsNullOrWhiteSpace(id)) return null;
            foreach (var user in accountList.users)
            {
                // Exact, case-sensitive comparison; if two accounts share an id, the first in the
                // list wins.
                if (user.userid == id)
                {
                    return user;
                }
            }
            return null;
        }

        public string GetDisplayString(AccountList_user user)
        {
            // For example, name "taro", browser "Chrome" and profile "Default" give
            // "taro-Chrome(Default)". Customized sources show the hash code of cookiePath in place
            // of the profile name. A user without a cookie source (as ログイン adds them) gives
            // "taro-()".
            return $"{user.name}" +
            $"-{user.cookieSourceInfo?.browserName}" +
            $"({(user.cookieSourceInfo?.isCustomized == true ? user.cookieSourceInfo.cookiePath.GetHashCode().ToString() : user.cookieSourceInfo?.profileName)})";
        }
        /// <summary>
        /// Returns an empty string instead of null when no account matches, so callers can show the
        /// result directly.
        /// </summary>
        public string GetAccountString(string userid = "")
        {
            AccountList_user user = GetAccount(userid);
            return user == null ? "" : GetDisplayString(user);
        }

        public AccountList_user GetAccountSelected(string selectstring)
        {
            foreach (var user in accountList.users)
            {
                // Rebuilds each account's display string on every call, so a saved string matches
                // only while that account's name and cookie fields are unchanged; if two accounts
                // produce the same text, the first one is returned.
                if (GetDisplayString(user) == selectstring) return user;
            }
            return null;
        }

        #region json
        public void LoadSetting()
        {
            // A missing file only starts an empty list in memory; no file is written until
            // SaveSetting is called.
            if (!File.Exists(settingpath))
            {
                accountList=new AccountList();
                accountList.users = new List<AccountList_user>();
                return;
            }
            string jsonText;
            using (var sr = new StreamReader(settingpath))
            {
                jsonText = sr.ReadToEnd();
                sr.Close();
            }
            DataContractJsonSerializer deserializer = new DataContractJsonSerializer(typeof(AccountList));
            // Any parse failure throws away the whole list in favour of an empty one; the
            // unreadable file stays on disk until SaveSetting overwrites it.
            try {
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(jsonText), false))
                {
                    accountList = deserializer.ReadObject(ms) as AccountList;
                }
            }
           catch {
                accountList = new AccountList();
                accountList.users = new List<AccountList_user>();
            }
        }
        public void SaveSetting()
        {
            using (MemoryStream ms = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(AccountList));
                // Serialising into memory first means the settings file is opened and truncated
                // only after serialisation has succeeded.
                serializer.WriteObject(ms, accountList);
                // Passing false overwrites rather than appends. Encoding.UTF8 writes a byte-order
                // mark, which the StreamReader in LoadSetting detects when it reads the file back.
                using (StreamWriter writer = new StreamWriter(settingpath, false, Encoding.UTF8))
                {
                    var bytes = ms.ToArray();
                    writer.WriteLine(Encoding.UTF8.GetString(bytes, 0, bytes.Length));
                }
            }
        }
        #endregion

        /// <summary>
        /// エスケープ
        /// </summary>
        private string StripQuotes(string s)
        {
            // Removes one pair of surrounding quotes, for example "\"abc\"" becomes "abc"; a
            // string with a quote at only one end is returned unchanged.
            if (s.EndsWith("\"") && s.StartsWith("\""))
            {
                return s.Substring(1, s.Length - 2);
            }
            return s;
        }

        /// <summary>
        /// Empty because the class holds only in-memory data and nothing needs releasing.
        /// </summary>
        void IDisposable.Dispose()
        {
        }
    }
}
#endregion
