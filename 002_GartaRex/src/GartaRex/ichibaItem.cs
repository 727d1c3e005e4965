/*
 * Pairs a Code with a Title, and supplies an equality comparer that treats two items as the same
 * when their Code strings match, so sets and dictionaries built with IchibaComparer keep one item
 * per Code.
 */
using System;
using System.Collections.Generic;

namespace GartaRex {
    public class ichibaItem
    {
        public string Code;
        public string Title;
        public ichibaItem(string code, string title)
        {
            this.Code = code;
            this.Title = title;
        }
    }

    public class IchibaComparer : EqualityComparer<ichibaItem>
    {
        public override bool Equals(ichibaItem x, ichibaItem y)
        {
            if (Object.Equals(x, y)) return true;
            if (x == null || y == null) return false;
            return x.Code == y.Code;
        }

        public override int GetHashCode(ichibaItem obj)
        {
            // Hashes only Code, matching Equals, so items that compare equal always share a
            // bucket.
            return obj.Code.GetHashCode();
        }
    }
}
