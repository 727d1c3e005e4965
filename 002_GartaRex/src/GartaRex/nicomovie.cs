/*
 * Declares data contracts for a user's mylist groups. It also holds a static nicomovie helper
 * whose mylist methods return a fixed null or false, plus cutImage, which slices a vertical icon
 * strip into 18 by 18 tiles for an ImageList.
 */
using System.Drawing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;

namespace GartaRex
{
    /// <summary>
    /// DataMember without a Name serializes each property under its own name, so the JSON keys are
    /// mylistgroup and status.
    /// </summary>
    [DataContract]
    public class Mylist
    {
        [DataMember ()]
        public MylistGroup[] mylistgroup {
            get;
            set;
        }

        [DataMember ()]
        public string status {
            get;
            set;
        }
    }

    [DataContract]
    public class MylistGroup
    {
        [DataMember ()]
        public string id {
            get;
            set;
        }

        [DataMember ()]
        public string user_id {
            get;
            set;
        }

        [DataMember ()]
        public string name {
            get;
            set;
        }

        [DataMember ()]
        public string description {
            get;
            set;
        }

        /// <summary>
        /// The @ only lets the keyword be used as an identifier; the member name, and so the
        /// serialized key, is public.
        /// </summary>
        [DataMember ()]
        public string @public {
            get;
            set;
        }

        [DataMember ()]
        public string default_sort {
            get;
            set;
        }

        /// <summary>
        /// The timestamps are plain int values, so the JSON must hold numbers here, not strings.
        /// </summary>
        [DataMember ()]
        public int create_time {
            get;
            set;
        }

        [DataMember ()]
        public int update_time {
            get;
            set;
        }

        [DataMember ()]
        public string sort_order {
            get;
            set;
        }

        [DataMember ()]
        public string icon_id {
            get;
            set;
        }

        public MylistGroup ()
        {
        }

        public MylistGroup (string id, string name)
        {
            this.id = id;
            this.name = name;
        }
    }

    public static class nicomovie
    {
        public static Mylist getMyListGroup ()
        {
            return null;
        }

        public static object getMyList (string groupid, string token)
        {
            return null;
        }

        public static bool moveMyList (string groupid_from, string groupid_to, string[] id, string token)
        {
            return false;
        }

        public static bool addMyListItems (string groupid, string id, string token)
        {
            return false;
        }

        public static bool UpdateMyList (MylistGroup item, string operation, string token)
        {
            return false;
        }

        /// <summary>
        /// 高さが激しく可変だが、18幅を想定して18ピクセルずつ切り出し。
        /// </summary>
        public static void cutImage (ImageList imageList, string namebase, Image img)
        {
            // Tiles start every 23 pixels, so each takes the top 18 rows of a 23-row band and the
            // 5 rows between are skipped; only the leftmost 18 columns are used. Example: a strip
            // 50 pixels high gives tiles at 0, 23 and 46, keyed namebase0, namebase1 and
            // namebase2.
            int startY = 0;
            int tileNo = 0;
            // A null image adds nothing to the list.
            if (img != null) {
                while (startY < img.Height) {
                    Bitmap tile = new Bitmap (18, 18);
                    using (Graphics g = Graphics.FromImage(tile)) {
                        Rectangle srcRect = new Rectangle (0, startY, 18, 18);
                        Rectangle destRect = new Rectangle (0, 0, 18, 18);
                        g.DrawImage (img, destRect, srcRect, GraphicsUnit.Pixel);
                    }
                    // Each new Bitmap is added to the ImageList under namebase followed by the
                    // tile number.
                    imageList.Images.Add (namebase + tileNo.ToString (), tile);
                    startY += 23;
                    tileNo++;
                }
            }
        }
    }
}
