/*
 * Attaches a string to an enum member and reads it back: GetLabel finds the member's field by name
 * through reflection and returns the stored label.
 */
using System;

namespace GartaRex
{
	/// <summary>
	/// 列挙型に文字列を拡張属性として追加します。
	/// </summary>
	[AttributeUsage(System.AttributeTargets.Field,AllowMultiple=false,Inherited=false)]
	public class EnumStringAttribute : System.Attribute
	{
		private string label;

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="enumString"></param>
		public EnumStringAttribute(string enumString)
		{
			label = enumString;
		}

		public static string GetLabel(Enum value)
		{
			Type type = value.GetType();
			string name = Enum.GetName(type, value);
			if(name == null)
			{
				return null;
			}

			System.Reflection.FieldInfo fieldInfo = type.GetField(name);
			// Null comes back for a value with no named member; a member without this attribute
			// makes the [0] index throw IndexOutOfRangeException.
			EnumStringAttribute attr =(EnumStringAttribute) fieldInfo.GetCustomAttributes(typeof(EnumStringAttribute), false)[0];
			return attr.label;
		}
	}
}
