/*
 * Attribute, allowed only on properties, that stores a display name for
 * PropertyDisplayPropertyDescriptor to return.
 */
using System;

namespace GartaRex
{
    [AttributeUsage (AttributeTargets.Property)]
    public class PropertyDisplayNameAttribute:Attribute
    {

        string displayName;

        public PropertyDisplayNameAttribute (string name)
        {
            displayName = name;
        }

        public string PropertyDisplayName {
            get { return displayName; }
        }
    }
}
