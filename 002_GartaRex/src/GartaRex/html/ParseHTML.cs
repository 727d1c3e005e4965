using System;

namespace GartaRex.html
{
	public class ParseHTML: Parse
	{
		/// <summary>
		/// The attributes are cloned into a new list, so a later ParseTag, which clears the shared
		/// list, leaves the returned copy unchanged.
		/// </summary>
		public AttributeList GetTag() 
		{ // Returns a copy of the current Tag and Attributes
			AttributeList tag = new AttributeList();
			tag.Name = m_tag;
			foreach (Attribute attr in this.List) 
			{
				tag.Add((Attribute)attr.Clone());
			}
			return tag;
		}

		public string BuildTag() 
		{
			string tagText = "<";
	  
			tagText += m_tag;

			// The loop ends at the first index whose indexer result is null.
			for (int i = 0;this[i] != null;i++) 
			{
				tagText += " ";
				// A valueless attribute is written as its name alone, wrapped in its delimiter if
				// one was recorded.
				if (this[i].Value == null) 
				{
					if (this[i].Delim != Char.MinValue) 
					{
						tagText += this[i].Delim;
					}
					tagText += this[i].Name;
					if (this[i].Delim != Char.MinValue) 
					{
						tagText += this[i].Delim;
					}
				} 
				else 
				{
					tagText += this[i].Name;
					if (this[i].Value != null) 
					{
						tagText += "=";
						if (this[i].Delim != Char.MinValue) 
						{
							tagText += this[i].Delim;
						}
						tagText += this[i].Value;
						if (this[i].Delim != Char.MinValue) 
						{
							tagText += this[i].Delim;
						}
					}
				}
			}
			tagText += ">";
			return tagText;
		}

		protected void ParseTag()
		{
			m_tag = "";
			Clear();
			// For a comment, characters up to "-->" are copied except '\r', then "--" is appended
			// and the three closing characters are skipped. For example, "<!-- a -->" leaves m_tag
			// as "!-- a --" with no attributes.
			if ((GetCurrentChar() == '!') && (GetCurrentChar(1) == '-') && (GetCurrentChar(2) == '-')) 
			{
				while (!Eof()) 
				{
					if ((GetCurrentChar() == '-') && (GetCurrentChar(1) == '-') && (GetCurrentChar(2) == '>'))
						break;

					if( GetCurrentChar() != '\r' ) m_tag += GetCurrentChar().ToString();// メモタグの改行をなくす
					Advance();
				}
				m_tag += "--";
				Advance();
				Advance();
				Advance();
				ParseDelim = Char.MinValue;
				return;
			}
			// The tag name runs to the first whitespace or '>', so a closing tag keeps its '/', as
			// in "/div".
			while (!Eof()) 
			{
				if (IsWhiteSpace(GetCurrentChar()) || (GetCurrentChar() == '>')) 
				{
					break;
				}
				m_tag += GetCurrentChar().ToString();
				Advance();
			}
			EatWhiteSpace();
			while(GetCurrentChar() != '>')
			{
					ParseName = "";
					ParseValue = "";
					ParseDelim = Char.MinValue;
					ParseAttributeName();
					if (GetCurrentChar() == '>') 
					{
						AddAttribute();
						break;
					}
					ParseAttributeValue();
					AddAttribute();
			}
      
			// This consumes the closing '>' so the next Parse call starts after the tag.
			Advance();
		}

		/// <summary>
		/// Returns Char.MinValue after reading a tag into m_tag and the list. Returns '&lt;' when
		/// the next character cannot start a tag; by then that '&lt;' is consumed. Otherwise it
		/// returns the current character and advances. For example, "a&lt;3" gives 'a', then '&lt;'
		/// with the position at '3'.
		/// </summary>
		public char Parse()
		{
        
			if (GetCurrentChar() == '<') 
			{
				Advance();
				char c = Char.ToUpper(GetCurrentChar());
				if ((c >= 'A' && c <= 'Z') || c == '!' || c == '/') 
				{
					ParseTag();
					return Char.MinValue;
				} 
				else 
				{
					return '<';
				}
			} 
			else 
			{
				return AdvanceCurrentChar();
			}
		}
	}
}
