/*
 * Converts between the two .NET XML models: GetXElement replays an XmlNode into a fresh XDocument
 * and returns its root, and GetXmlNode loads an XElement's reader into a new XmlDocument and
 * returns its first child.
 */
using System.Xml;
using System.Xml.Linq;

namespace GartaRex
{
    public static class MyExtensions
    {
        public static XElement GetXElement (this XmlNode node)
        {
            var xDoc = new XDocument ();
            using (var xmlWriter = xDoc.CreateWriter()) {
                node.WriteTo (xmlWriter);
            }
            return xDoc.Root;
        }

        public static XmlNode GetXmlNode (this XElement element)
        {
            using (var xmlReader = element.CreateReader()) {
                var xmlDoc = new XmlDocument ();
                xmlDoc.Load (xmlReader);
                return xmlDoc.FirstChild;
            }
        }
    }
}
