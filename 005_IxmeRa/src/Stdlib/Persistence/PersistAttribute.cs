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
}
