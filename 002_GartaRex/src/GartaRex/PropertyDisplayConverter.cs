/*
 * A TypeConverter whose property list is the instance's own properties, each wrapped in a
 * PropertyDisplayPropertyDescriptor, and which reports that it supplies properties.
 */
using System;
using System.ComponentModel;

namespace GartaRex
{
    /// <summary>
    /// アノテーションで指定された表示名をプロパティに使う
    /// </summary>
    public class PropertyDisplayConverter : TypeConverter
    {

        public PropertyDisplayConverter ()
        {
        }

        public override PropertyDescriptorCollection GetProperties (ITypeDescriptorContext context, object instance, Attribute[] filters)
        {

            PropertyDescriptorCollection properties = new PropertyDescriptorCollection (null);
            // Passing true makes TypeDescriptor ignore any custom type descriptor on the instance
            // and read its plain properties.
            PropertyDescriptorCollection original = TypeDescriptor.GetProperties (instance, filters, true);

            foreach (PropertyDescriptor property in original) {

                properties.Add (new PropertyDisplayPropertyDescriptor (property));
            }

            return properties;
        }

        public override bool GetPropertiesSupported (ITypeDescriptorContext context)
        {
            return true;
        }
    }
}
