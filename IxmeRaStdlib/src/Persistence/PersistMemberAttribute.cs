/*
 * Marks a field or property for persistence under a given name. It also carries a version,
 * priority, flags, an optional default value and an optional condition that decides per object
 * whether the member is persisted.
 */
using System;
using System.ComponentModel;
using IxmeRa.Stdlib;

namespace Persistence
{
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property, AllowMultiple = false)]
	public class PersistMemberAttribute : Attribute
	{
		public PersistMemberAttribute( string strName )
		{
			Name = strName;
		}
		public static readonly PersistMemberAttribute Default = new PersistMemberAttribute("");
		public string Name;
		public int Version { get; set; }
		public PersistPriority Priority { get; set; }
		public PersistFlags Flags { get; set; }
		public string ProxyReference;
		/// <summary>
		/// Each flag property tests one bit of Flags, so several flags can be set at once.
		/// </summary>
		public bool IsForwardReference { get { return (Flags & PersistFlags.ForwardReference) != 0; } }
		public bool TrackButDontPersist { get { return (Flags & PersistFlags.TrackButDontPersist) != 0; } }

		public object DefaultValue { get; set; }
		public string AppliesWhen;

		/// <summary>
		/// A null or empty AppliesWhen means the member applies to every object. Otherwise the text
		/// is parsed by a ValueExpression built over o, and the result is cast to bool, so a
		/// non-bool value throws InvalidCastException.
		/// </summary>
		public bool Applies(object o)
		{
			if (string.IsNullOrEmpty(this.AppliesWhen))
				return true;
			ValueExpression def = new ValueExpression(o);
			var vv = def.Parse(AppliesWhen, true);
			var v = vv.Value;
			return (bool)v;
		}
		public string KeepAsContextValue { get; set; }
		public string Context { get; set; }
	}
}
