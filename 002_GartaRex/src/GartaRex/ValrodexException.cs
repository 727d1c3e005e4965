/*
 * An Exception subtype with no members of its own; its three constructors hand message and inner
 * exception straight to the base class.
 */
using System;

namespace GartaRex
{
	/// <summary>
	/// ValrodexException の概要の説明です。
	/// </summary>
	public class ValrodexException:Exception
	{
		public ValrodexException() : base() { }
		public ValrodexException(string msg) : base(msg) { }
		public ValrodexException(string msg, Exception inex) : base(msg,inex) { }
	}
}
