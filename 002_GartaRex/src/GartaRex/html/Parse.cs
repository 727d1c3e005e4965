/*
 * Parses tag attributes from a string. Parse walks Source with an index and reads one name and its
 * optional value into ParseName, ParseValue and ParseDelim. AddAttribute then stores them in the
 * inherited AttributeList as an Attribute. Nothing here clears those three fields, so callers
 * reset them before each attribute, or the next name is appended to the last one. GetCurrentChar
 * returns NUL past the end, so reading beyond Source does not throw.
 */
using System;
using System.Collections.Generic;

namespace GartaRex.html
{
    /// <summary>タグの属性1つ(名前・値・区切り文字)</summary>
    public class Attribute : ICloneable
    {
        public string Name;
        public string Value;
        public char Delim;

        public Attribute(string name, string value, char delim)
        {
            Name = name;
            Value = value;
            Delim = delim;
        }

        public object Clone()
        {
            return new Attribute(Name, Value, Delim);
        }
    }

    /// <summary>タグ名と属性の一覧</summary>
    public class AttributeList
    {
        protected string m_tag = "";
        private List<Attribute> m_list = new List<Attribute>();

        public string Name { get { return m_tag; } set { m_tag = value; } }
        public List<Attribute> List { get { return m_list; } }

        public void Add(Attribute a) { m_list.Add(a); }
        public void Clear() { m_list.Clear(); }

        /// <summary>範囲外はnull</summary>
        public Attribute this[int index]
        {
            // Only indices at or past Count map to null.
            get { return index < m_list.Count ? m_list[index] : null; }
        }
    }

    /// <summary>文字列を先頭から読み進めるHTMLパーサーの基底</summary>
    public class Parse : AttributeList
    {
        private string m_source = "";
        private int m_idx;
        protected string ParseName;
        protected string ParseValue;
        protected char ParseDelim;

        /// <summary>
        /// Setting Source turns null into "" and rewinds the index to the start.
        /// </summary>
        public string Source { get { return m_source; } set { m_source = value ?? ""; m_idx = 0; } }

        public static bool IsWhiteSpace(char ch)
        {
            // Only tab, LF, CR and space count, so the NUL returned at the end is not whitespace.
            return "\t\n\r ".IndexOf(ch) != -1;
        }

        public void EatWhiteSpace()
        {
            while (!Eof() && IsWhiteSpace(GetCurrentChar())) Advance();
        }

        public bool Eof()
        {
            return m_idx >= m_source.Length;
        }

        /// <summary>末尾ではNUL</summary>
        public char GetCurrentChar(int peek = 0)
        {
            return m_idx + peek < m_source.Length ? m_source[m_idx + peek] : (char)0;
        }

        public char AdvanceCurrentChar()
        {
            char c = GetCurrentChar();
            Advance();
            return c;
        }

        public void Advance()
        {
            m_idx++;
        }

        public void ParseAttributeName()
        {
            EatWhiteSpace();
            while (!Eof())
            {
                char c = GetCurrentChar();
                if (IsWhiteSpace(c) || c == '=' || c == '>') break;
                // ParseName starts as null, and a null string concatenated with a char gives just
                // that char.
                ParseName += c;
                Advance();
            }
            EatWhiteSpace();
        }

        public void ParseAttributeValue()
        {
            // Nothing is read when ParseDelim is already nonzero or no '=' follows, so an
            // attribute with no value keeps ParseValue as it was.
            if (ParseDelim != 0 || GetCurrentChar() != '=') return;
            Advance();
            EatWhiteSpace();
            if (GetCurrentChar() == '\'' || GetCurrentChar() == '\"')
            {
                ParseDelim = AdvanceCurrentChar();
                while (!Eof() && GetCurrentChar() != ParseDelim) ParseValue += AdvanceCurrentChar();
                // Steps past the closing quote; for example, ` = "a b">` gives ParseValue "a b"
                // and ParseDelim '"', and stops on '>'.
                Advance();
            }
            else
            {
                while (!Eof() && !IsWhiteSpace(GetCurrentChar()) && GetCurrentChar() != '>') ParseValue += AdvanceCurrentChar();
            }
            EatWhiteSpace();
        }

        public void AddAttribute()
        {
            Add(new Attribute(ParseName, ParseValue, ParseDelim));
        }
    }
}
