using System;
using System.ComponentModel;

namespace bravaFen
{
    /// <summary>
    /// PropertyDisplayNameAttribute の表示名をプロパティ名として返し、他はもとの記述子に任せる
    /// </summary>
    public class PropertyDisplayPropertyDescriptor : PropertyDescriptor
    {
        private PropertyDescriptor oneProperty;

        public PropertyDisplayPropertyDescriptor(PropertyDescriptor desc) : base(desc)
        {
            oneProperty = desc;
        }

        public override string DisplayName
        {
            get
            {
                PropertyDisplayNameAttribute attrib = (PropertyDisplayNameAttribute)oneProperty.Attributes[typeof(PropertyDisplayNameAttribute)];
                return attrib != null ? attrib.PropertyDisplayName : oneProperty.DisplayName;
            }
        }

        public override Type ComponentType { get { return oneProperty.ComponentType; } }
        public override bool IsReadOnly { get { return oneProperty.IsReadOnly; } }
        public override Type PropertyType { get { return oneProperty.PropertyType; } }
        public override bool CanResetValue(object component) { return oneProperty.CanResetValue(component); }
        public override object GetValue(object component) { return oneProperty.GetValue(component); }
        public override void ResetValue(object component) { oneProperty.ResetValue(component); }
        public override void SetValue(object component, object value) { oneProperty.SetValue(component, value); }
        public override bool ShouldSerializeValue(object component) { return oneProperty.ShouldSerializeValue(component); }
    }
}
