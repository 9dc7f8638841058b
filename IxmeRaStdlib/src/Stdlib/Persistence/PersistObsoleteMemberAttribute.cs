/*
 * Declares, on a class, a member that was dropped from it: its stored name, the type to restore
 * its value as, and the version below which stored data may still hold it.
 */
using System;

namespace IxmeRa.Stdlib.Persistence
{
    /// <summary>
    /// Used to restore obsolete members
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class PersistObsoleteMemberAttribute : Attribute
    {
        public readonly int Version;
        public readonly string Name;
        public readonly Type Type;

        public PersistObsoleteMemberAttribute(string name, Type type, int version)
        {
            Name = name;
            Version = version;
            Type = type;
        }
    }
}
