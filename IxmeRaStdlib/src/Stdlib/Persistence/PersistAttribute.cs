using System;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib.Persistence
{
    /// <summary>
    /// Attribute mark class as persistable
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public class PersistAttribute : EnableTypeLookupAttribute
    {
        // ReSharper disable once InconsistentNaming
        public int Version { get; set; }

        // Force the serializer to create a proxy object of this type to store the base object
        public Type ProxyAs { get; set; }

        // Indicate that this type cannot be stored normally - we will always use a proxy object
        public bool AlwaysProxy { get; set; }

        /// <summary>
        /// Resolves a persisted type name through the type lookup registry.
        /// </summary>
        public static Type LookupType(string name)
        {
            return TypeLookup.Find(name);
        }
    }

    /// <summary>
    /// Attribute to explicitly store class as a value
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = true)]
    public class PersistAsValueAttribute : PersistAttribute
    {
        // "Store this member as the value. The member is converted to a string."
        public readonly string Member;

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
