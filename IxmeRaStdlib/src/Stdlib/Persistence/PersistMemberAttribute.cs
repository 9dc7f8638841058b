using System;

namespace IxmeRa.Stdlib.Persistence
{
    /// <summary>
    /// Attribute to explicitly mark member as persistable
    /// </summary>
    /// <remarks>
    /// Applied as an attribute description for a member to be serialized.
    /// </remarks>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class PersistMemberAttribute : Attribute
    {
        public string Name;
        public object DefaultValue { get; set; }

        // Version to start saving this member
        public int Version { get; set; }

        // What kind of member is this?
        public PersistFlags Flags { get; set; }
        public bool IsForwardReference
        {
            get { return (Flags & PersistFlags.ForwardReference) != 0; }
        }
        public bool TrackButDontPersist
        {
            get { return (Flags & PersistFlags.TrackButDontPersist) != 0; }
        }
        public bool IsReplaced
        {
            get { return (Flags & PersistFlags.Replace) != 0; }
        }
        public bool IsLocated
        {
            get { return (Flags & PersistFlags.Locate) != 0; }
        }

        public string ProxyReference;

        public string KeepAsContextValue { get; set; }

        public string Context { get; set; }
        public string AppliesWhen;

        /// <summary>
        /// The default priority is None.
        /// </summary>
        private PersistPriority _priority = PersistPriority.None;
        public PersistPriority Priority
        {
            get { return _priority; }
            set { _priority = value; }
        }

        public bool Applies(object o)
        {
            // An empty condition always applies. Otherwise the expression is evaluated against the
            // owning object.
            return string.IsNullOrEmpty(AppliesWhen) || new ValueExpression(o, null).Parse(AppliesWhen, true).ValueIsTrue();
        }

        /// <summary>
        /// A shared fallback with no name, used where a member has no attribute.
        /// </summary>
        public static readonly PersistMemberAttribute Default
            = new PersistMemberAttribute("");

        public PersistMemberAttribute(string strName)
        {
            Name = strName;
        }

        /// <summary>
        /// Without a name the member is stored under its own name.
        /// </summary>
        public PersistMemberAttribute()
        {
        }
    }
}
