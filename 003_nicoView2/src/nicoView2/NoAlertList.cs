/*
 * Holds the room_id lists for rooms that get no alerts and for oshi rooms, plus the window size
 * and position, read back from noalert.xml with XmlSerializer. Add and remove operations build new
 * arrays rather than editing in place.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GartaRex;

namespace nicoView2 {

    /// <summary>
    /// フォロー管理の記録 (ApplicationDataFolder\noalert.xml, XmlSerializer): 通知しない部屋、
    /// 自動星投げ(推し)の部屋の room_id とウインドウの位置・大きさ
    /// </summary>
    public class NoAlertList {
        public Size formsize = new Size(700, 350);
        public Point formpos = new Point(100, 100);
        public string[] noalertList = new string[0];
        public string[] oshiList = new string[0];

        /// <summary>
        /// Any exception, such as a missing file or malformed XML, yields a default instance
        /// instead of an error.
        /// </summary>
        public static NoAlertList Load(string folder) {
            try {
                using (var fs = File.OpenRead(Path.Combine(folder, "noalert.xml"))) {
                    return (NoAlertList)new XmlSerializer(typeof(NoAlertList)).Deserialize(fs);
                }
            }
            catch {
                return new NoAlertList();
            }
        }

        public bool search(followInfo f) {
            return noalertList.Contains(f.room_id);
        }

        public bool oshisearch(followInfo f) {
            return oshiList.Contains(f.room_id);
        }

        public void Add(followInfo f) {
            // Union drops duplicates, so adding "b" to ["a","b"] leaves ["a","b"] unchanged.
            noalertList = noalertList.Union(new[] { f.room_id }).ToArray();
        }

        public void Remove(followInfo f) {
            // Filters out every entry equal to the room_id, not just the first.
            noalertList = noalertList.Where(s => s != f.room_id).ToArray();
        }

        public void oshiAdd(followInfo f) {
            oshiList = oshiList.Union(new[] { f.room_id }).ToArray();
        }

        public void oshiRemove(followInfo f) {
            oshiList = oshiList.Where(s => s != f.room_id).ToArray();
        }
    }
}
