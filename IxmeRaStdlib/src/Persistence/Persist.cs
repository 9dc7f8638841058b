using System;
using IxmeRa.Stdlib;

namespace Persistence
{
	/// <summary>
	/// Supports persistence by a class clarifying for the deserializer the names of properties
	/// - renaming properties preserves the old value deserialization
	/// - also nest serialization (ie serilize members of member)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
	public class PersistAttribute : EnableTypeLookupAttribute
	{
		public int Version { get; set; }
		/// <summary>
		/// Static, so persisted type names can be resolved without an attribute instance. What an
		/// unknown name gives is up to TypeLookup.Find.
		/// </summary>
		public static Type LookupType(string name)
		{
			return TypeLookup.Find(name);
		}
		/// <summary>
		/// if this is set then the persistence system will always proxy the deserialized value
		/// this is needed for classes that must reference there instance (e.g. event handler sinks)
		/// </summary>
		public Type ProxyAs { get; set; }
		public bool AlwaysProxy { get; set; }		// ie even if we don't proxy because no clashes, treat is as if we had a ProxyAs attribute with our class
	}
	/// <summary>
	/// Alternate save/load - persists as the value of the member given and calls the parameterless constructor
	/// of the object type
	/// similar to how a value type object can be persisted as its string output
	/// this is useful for value type objects which have dependency members, e.g. a Rectangle object which contains
	/// a base rectangle value and therefore becomes trivial to deserialize.
	/// 
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false, Inherited = true)]
	public class PersistAsValueAttribute : PersistAttribute
	{
		/// <summary>
		/// As a PersistAttribute subclass this also carries Version, ProxyAs and AlwaysProxy, and a
		/// search for PersistAttribute also returns it.
		/// </summary>
		public readonly string Member;
		/// <summary>
		/// marks this item to be saved as its value - persisted returned value is member.Member
		/// </summary>
		/// <param name="member">must be a settable property</param>
		public PersistAsValueAttribute(string member)
		{
			Member = member;
		}
	}
	/// <summary>
	/// persisted member is obsolete, and cannot be loaded if version >= VersionObsoleteAfter
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true )]
	public class PersistObsoleteAttribute : Attribute
	{
		readonly int versionObsoleteAfter = -1;
		public PersistObsoleteAttribute( int v )
		{
			this.versionObsoleteAfter = v;
		}
		/// <summary>
		/// -1 means never obsolete and maps to int.MaxValue, so callers can compare with a plain
		/// &gt;= and no special case. Passing -1 to the constructor gives the same result.
		/// </summary>
		public int VersionObsoleteFrom { get { return versionObsoleteAfter == -1 ? int.MaxValue : versionObsoleteAfter; } }
	}

}
