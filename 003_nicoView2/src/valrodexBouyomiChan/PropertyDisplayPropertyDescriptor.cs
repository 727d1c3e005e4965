using System;
using System.ComponentModel;

namespace valrodexBouyomiChan
{
    /// <summary>
    /// PropertyDisplayNameAttribute の表示名をプロパティ名として返し、他はもとの記述子に任せる
    /// </summary>
    public class PropertyDisplayPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor original;

        /// <summary>
        /// base(desc) copies the name and attributes, but values still have to go through the
        /// wrapped descriptor, so it is kept in original.
        /// </summary>
        public PropertyDisplayPropertyDescriptor(PropertyDescriptor desc) : base(desc)
        {
            original = desc;
        }

        public override string DisplayName
        {
            get
            {
                // A property without PropertyDisplayNameAttribute keeps the wrapped descriptor's
                // DisplayName, for example one set by DisplayNameAttribute.
                PropertyDisplayNameAttribute attrib = (PropertyDisplayNameAttribute)original.Attributes[typeof(PropertyDisplayNameAttribute)];
                return attrib != null ? attrib.PropertyDisplayName : original.DisplayName;
            }
        }

        public override Type ComponentType { get { return original.ComponentType; } }
        public override bool IsReadOnly { get { return original.IsReadOnly; } }
        public override Type PropertyType { get { return original.PropertyType; } }
        public override bool CanResetValue(object component) { return original.CanResetValue(component); }
        public override object GetValue(object component) { return original.GetValue(component); }
        public override void ResetValue(object component) { original.ResetValue(component); }
        public override void SetValue(object component, object value) { original.SetValue(component, value); }
        public override bool ShouldSerializeValue(object component) { return original.ShouldSerializeValue(component); }
    }
}
