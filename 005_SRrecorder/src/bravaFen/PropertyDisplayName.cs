/*
 * Declares an attribute that carries a display name for a property, and a TypeConverter that
 * reports an object's properties as PropertyDisplayPropertyDescriptor wrappers instead of the
 * plain descriptors.
 */
using System;
using System.ComponentModel;

namespace bravaFen
{
    [AttributeUsage(AttributeTargets.Property)]
    class PropertyDisplayNameAttribute : Attribute
    {
        string displayName;

        public PropertyDisplayNameAttribute(string name) : base()
        { displayName = name; }

        public string PropertyDisplayName
        { get { return displayName; } }
    }

    public class PropertyDisplayConverter : TypeConverter
    {
        public PropertyDisplayConverter() : base() { }


        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object instance, Attribute[] filters)
        {

            PropertyDescriptorCollection properties = new PropertyDescriptorCollection((PropertyDescriptor[])null);
            // Passing true skips the instance's own custom type descriptor. Every descriptor
            // returned is then wrapped, in the same order, with none dropped.
            PropertyDescriptorCollection original =
                TypeDescriptor.GetProperties(instance, filters, true);

            foreach (PropertyDescriptor property in original)
            { properties.Add(new PropertyDisplayPropertyDescriptor(property)); }

            return properties;
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            // Returning true tells callers such as a PropertyGrid that this converter supplies
            // sub-properties through GetProperties.
            return true;
        }

    }
}
