using System;
using System.ComponentModel;

namespace bravaFen
{
    /// <summary>
    /// Marks a property with a display name; the attribute can only be placed on properties.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    class PropertyDisplayNameAttribute : Attribute
    {
        string myPropertyDisplayName;

        public PropertyDisplayNameAttribute(string name) : base()
        { myPropertyDisplayName = name; }

        public string PropertyDisplayName
        { get { return myPropertyDisplayName; } }
    }

    public class PropertyDisplayConverter : TypeConverter
    {
        public PropertyDisplayConverter() : base() { }


        /// <summary>
        /// Wraps every property of the instance in a PropertyDisplayPropertyDescriptor. Passing
        /// true skips the instance's custom type descriptor, so the plain property list is read.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object instance, Attribute[] filters)
        {

            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection((PropertyDescriptor[])null);
            PropertyDescriptorCollection oc =
                TypeDescriptor.GetProperties(instance, filters, true);

            foreach (PropertyDescriptor p in oc)
            { pdc.Add(new PropertyDisplayPropertyDescriptor(p)); }

            return pdc;
        }

        /// <summary>
        /// Returning true makes property grids call GetProperties for the object's sub-properties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

    }
}
