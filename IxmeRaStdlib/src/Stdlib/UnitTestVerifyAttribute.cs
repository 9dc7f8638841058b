/*
 * Repeatable attribute for any target. It holds either free-form parameters or context names that
 * Matches compares with a caller's contexts.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace IxmeRa.Stdlib
{
	[AttributeUsage( AttributeTargets.All, AllowMultiple=true)]
	public class UnitTestVerifyAttribute : Attribute
	{
		public object[] p;
		public string[] contexts;
		public UnitTestVerifyAttribute(params object[] _p)
		{
			p = _p;
		}
		/// <summary>
		/// The first string is stored as a context as well, so this form always has at least one.
		/// </summary>
		public UnitTestVerifyAttribute(string str, params string[] _contexts)
		{
			var l = new List<string> { str};
			l.AddRange( _contexts);
			this.contexts = l.ToArray();
		}
		/// <summary>
		/// True when either side is null or empty, otherwise when any given context equals any
		/// stored one ignoring case; e.g. stored "Fast" matches "fast". The object[] constructor
		/// leaves contexts null, so those attributes always match.
		/// </summary>
		public bool Matches( string[] context )
		{
			if (context == null || this.contexts == null || this.contexts.Length == 0)
				return true;
			// case insensitivity
			foreach (var x in context)
			{
				foreach (var ju in contexts )
				{
					if (String.Compare(x, ju, true) == 0)
						return true;
				}
			}
			return false;
		}
	}

}
