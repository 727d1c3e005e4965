// ReSharper disable InconsistentNaming

namespace nicoView2.data
{
    /// <summary>
    /// Holds an id, an untyped attribute and two strings; ToString yields Value1 then the Id in
    /// parentheses, e.g. "abc(12)".
    /// </summary>
    public class ManagingData
    {
        public ManagingData() { }

        public string Id;

        public object Attribute1;

        public string Value1;

        public string Value2;

        public override string ToString()
        {
            return Value1 + "(" + Id + ")";
        }
    }
}
