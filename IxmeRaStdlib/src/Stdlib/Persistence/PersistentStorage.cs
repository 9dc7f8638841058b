/*
 * Converts an object graph to and from a list of ID-numbered entries. Saving starts at
 * SerializeRoot: FindElseAddObject gives each distinct object one entry, and each entry reads its
 * persistent members, turning arrays and lists into object arrays and nested objects into further
 * entries. Restoring builds entries by ID with FindElseCreateObject and gives their member slots
 * values through MemberValue.Value. StoreMemberValues then writes those values into the objects,
 * NotifyPostRestore calls the IPostRestore and then the IFinalRestore hooks, and
 * PostStoreMemberValues finishes obsolete members. Proxies stand in for objects held by an earlier
 * storage, or of types marked AlwaysProxy, and are resolved into the real object when bound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib.Persistence
{
    /// <summary>
    /// Supply implementation of either IRestoreObsoleteMember or IPostRestore
    /// to get notifed at the correct point in the restore life cycle.
    /// 
    ///   Obsolete members: Notification gives you a chance to migrate
    ///                     the properties.
    ///
    ///   Normal restore:   Notification allows you to "fix-up" the state
    ///                     of the object by using the proeprties which
    ///                     are now available.
    /// </summary>

    [IgnoreDump]
    public abstract class PersistentStorage
    {
        #region public

        // ReSharper disable once InconsistentNaming
        public string RootName;
        /// <summary>
        /// Fixed at construction. It decides whether entries read member values from objects
        /// (saving) or create objects and write values into them (restoring), and whether a new
        /// MemberValue counts as already having its value.
        /// </summary>
        public readonly bool IsRestoring;
        /// <summary>
        /// Storages built earlier. ShouldReference gives an object a proxy here when any of them
        /// maps it, unless it was reached there through a Replace member. The constructor adds at
        /// most one.
        /// </summary>
        public readonly List<PersistentStorage> PersistedObjects =
            new List<PersistentStorage>();

        /// <summary>
        /// For classes that list PersistObsoleteMemberAttribute entries. OnRestoreObsoleteMember
        /// receives each restored value during Store, and OnPostRestoreObsoleteMember receives the
        /// same value again during PostStore.
        /// </summary>
        public interface IRestoreObsoleteMember
        {
            void OnRestoreObsoleteMember(PersistentStorage persistentStorage,
                                         string member, object value);

            void OnPostRestoreObsoleteMember(PersistentStorage persistentStorage,
                                             string member, object value);
        }

        /// <summary>
        /// Called by NotifyPostRestore once StoreMemberValues has written member values, before any
        /// IFinalRestore call.
        /// </summary>
        public interface IPostRestore
        {
            void OnRestored(PersistentStorage persistentStorage);
        }

        /// <summary>
        /// Called only after every queued IPostRestore object has been notified.
        /// </summary>
        public interface IFinalRestore
        {
            void OnFinalRestored(PersistentStorage persistentStorage);
        }

        /// <summary>
        /// Cache key for GetPersistentMembers. The member list depends on both the type and the
        /// version, because attributes include or drop members by version.
        /// </summary>
        struct TypeVersion
        {
            private readonly Type Type;
            private readonly int Version;

            public TypeVersion(Type type, int version)
            {
                Type = type;
                Version = version;
            }

            public override int GetHashCode()
            {
                // A null Type hashes as 0, so for example (null, 3) hashes to 3.
                return ((Type != null ? Type.GetHashCode() : 0)*397) ^ Version;
            }

            public override bool Equals(object obj)
            {
                // Falls back to ValueType.Equals, which compares the two fields, so the same type
                // and version find the same cache entry.
                return base.Equals(obj);
            }
        }

        #endregion

        #region private/protected variables

        /// <summary>
        /// Next number for AllocateID. It starts at 1, so the first ID is "#1"; the
        /// PersistentObject constructor rejects "#0".
        /// </summary>
        private int OID = 1;
        /// <summary>
        /// Filled by StoreMemberValues and emptied by NotifyPostRestore after each round of calls.
        /// </summary>
        protected readonly List<IPostRestore> aiprPostRestore = new List<IPostRestore>();
        protected readonly List<IFinalRestore> aiprFinalRestore = new List<IFinalRestore>();

        /// <summary>
        /// SerializeRoot pushes the caller's context, and a member with a Context attribute pushes
        /// its own while its value is converted, so CurrentContext sees the innermost one.
        /// </summary>
        public readonly Stack<object> Context = new Stack<object>();

        /// <summary>
        /// Every entry of this storage in creation order. StoreMemberValues walks it by index, and
        /// lookups by object or ID scan it linearly.
        /// </summary>
        protected internal readonly List<PersistentObject> _map
            = new List<PersistentObject>();

        /// <summary>
        /// Values kept by KeepAsContextValue members. Each is removed once its owner's members are
        /// all read, so it is visible only to that owner's later members and to what they reach.
        /// </summary>
        internal readonly Dictionary<string, object> Contexts =
            new Dictionary<string, object>();

        #endregion

        #region constructor

        /// <summary>
        /// When stored is given, it becomes the only earlier storage that ShouldReference checks.
        /// </summary>
        protected internal PersistentStorage(bool isRestoring, PersistentStorage stored)
        {
            IsRestoring = isRestoring;
            if (stored != null)
                PersistedObjects.Add(stored);
        }

        #endregion

        /// <summary>
        /// True when any earlier storage already maps this exact instance, other than through a
        /// Replace member. The lookup compares references, so an equal but distinct object does
        /// not match.
        /// </summary>
        protected bool ShouldReference(object o)
        {
            return PersistedObjects.AnyMatch(so => { var po = so.FindObject(o); return po != null && !po.IsReplaced; });
        }

        /// <summary>
        /// Writes every entry's member values into its object again. Each entry is re-enabled for
        /// storing except those that began as a proxy, whose members already went into the proxy
        /// before it resolved. The post-restore hooks and the obsolete-member post step then run in
        /// the same order as during a restore.
        /// </summary>
        public void RevertState()
        {
            for(int oidState = 0; oidState < _map.Count; oidState++)
                _map[oidState]._storeMemberValues = !_map[oidState].WasProxy;

            StoreMemberValues(0);
            NotifyPostRestore();
            PostStoreMemberValues();
        }

        /// <summary>
        /// Starting at iStart lets a caller handle only entries added since an earlier pass. Each
        /// entry writes its members at most once (guarded by its flag), so one already stored by an
        /// earlier proxy binding is skipped there. Its object is still queued for IPostRestore or
        /// IFinalRestore if it implements them.
        /// </summary>
        protected void StoreMemberValues(int iStart)
        {
            for(int a = iStart; a < _map.Count; a++)
            {
                _map[a].StoreMemberValues();

                if (_map[a].Object is IPostRestore)
                    aiprPostRestore.Add((IPostRestore) _map[a].Object);

                if (_map[a].Object is IFinalRestore)
                    aiprFinalRestore.Add((IFinalRestore)_map[a].Object);
            }
        }

        /// <summary>
        /// In RevertState this runs after NotifyPostRestore, so the obsolete-member post hooks see
        /// objects that are already fixed up.
        /// </summary>
        protected void PostStoreMemberValues()
        {
            for(int a = 0; a < _map.Count; a++)
                _map[a].PostStoreMemberValues();
        }

        /// <summary>
        /// PersistentVersion is set before FindElseAddObject, because member discovery reads it. A
        /// root already recorded as a member of an earlier root keeps its entry. The context is
        /// popped even when FindElseAddObject throws, so the stack stays balanced.
        /// </summary>
        protected PersistentObject SerializeRoot(object o, object _oContext, int _version)
        {
            PersistentVersion = _version;

            try
            {
                Context.Push(_oContext);
                return FindElseAddObject(o);
            }
            finally
            {
                Context.Pop();
            }
        }

        #region IFilterableListContexts.GetContext

        /// <summary>
        /// Version used to choose members. GetPersistentMembers keeps types and members whose
        /// Version is at most this and that are not obsolete at it. When restoring, obsolete
        /// members declared with a higher version are also added.
        /// </summary>
        public int PersistentVersion { get; protected set; }

        public string Application { get; protected set; }

        public string ApplicationVersion { get; protected set; }

        /// <summary>
        /// Gives "Unknown" when no application is recorded. Otherwise, for example, Application
        /// "Editor" with ApplicationVersion "2" gives "Editor (v2)".
        /// </summary>
        public string DescribeApplication()
        {
            return Application == null ? "Unknown"
                                       : string.Format("{0} (v{1})", Application, ApplicationVersion);
        }

        public string RootElementName { get; protected set; }

        /// <summary>
        /// Returns null when the innermost context is not a T. Throws on an empty stack, as
        /// Stack.Peek does.
        /// </summary>
        public T CurrentContext<T>() where T : class
        {
            return Context.Peek() as T;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Post-increments, so successive calls give "#1", "#2", and so on; the IDs are unique only
        /// within this storage.
        /// </summary>
        public string AllocateID()
        {
            return string.Format("#{0}", OID++);
        }

        /// <summary>
        /// All IPostRestore calls finish before any IFinalRestore call. Both queues are cleared, so
        /// a later StoreMemberValues pass queues objects afresh.
        /// </summary>
        protected void NotifyPostRestore()
        {
            foreach (IPostRestore prc in aiprPostRestore)
                prc.OnRestored(this);

            aiprPostRestore.Clear();

            foreach (IFinalRestore frc in aiprFinalRestore)
                frc.OnFinalRestored(this);

            aiprFinalRestore.Clear();
        }

        #endregion

        #region Registry objects

        /// <summary>
        /// Searches the registered global instances by reference. A match returns its key with "#"
        /// prepended, for example "Default" becomes "#Default", which FindObjectByID strips again.
        /// </summary>
        internal string GetGlobalPersistentName(object o)
        {
            foreach(KeyValuePair<string, object> cp in TypeLookup.GlobalPersistentObjectInstances)
                if (cp.Value == o) return "#" + cp.Key;

            return null;
        }

        /// <summary>
        /// Returns null for a name that is not registered.
        /// </summary>
        internal object GetGlobalPersistentObject(string name)
        {
            object o;
            return !TypeLookup.GlobalPersistentObjectInstances.TryGetValue(name, out o) ? null : o;
        }

        #endregion

        /// <summary>
        /// A registered global object gets its "#name" as ID, no proxy and no member scan, so it is
        /// stored by name only. Any other object gets a fresh ID, plus a proxy when an earlier
        /// storage already holds it or its type is always proxied. The entry joins _map before its
        /// members are read, so a member that refers back to this object finds the entry instead of
        /// recursing.
        /// </summary>
        protected internal PersistentObject AddObject(object o)
        {
            string strGlobalPersistentName = GetGlobalPersistentName(o);
            PersistentObject om = new PersistentObject(this, o, 
                strGlobalPersistentName == null && (ShouldReference(o) || IsAlwaysProxied(o.GetType())) ? CreateProxy(o) : null,
                strGlobalPersistentName ?? AllocateID(), strGlobalPersistentName != null);
            _map.Add(om);

            if(strGlobalPersistentName == null)
                om.GetPersistentMembers();

            return om;
        }

        /// <summary>
        /// A repeated visit adds to the count instead of adding an entry. The count starts at 1 in
        /// the constructor, and a Replace member marks an entry only while its count is still 1.
        /// </summary>
        protected internal PersistentObject FindElseAddObject(object o)
        {
            PersistentObject om = FindObject(o);
            if (om == null)
                om = AddObject(o);
            else
                om.ReferenceCount++;
            return om;
        }

        /// <summary>
        /// Used while restoring. A known ID returns its existing entry, so every reference to that
        /// ID shares one object; a null ID always makes a new entry. The object or proxy is built
        /// once, on the first call that supplies a type. An entry created with a null type stays
        /// empty until such a call.
        /// </summary>
        protected internal PersistentObject FindElseCreateObject(Type t, string id, bool proxy, object located = null)
        {
            PersistentObject om = id == null ? null : FindObjectByID(id);

            if(om == null)
                _map.Add(om = new PersistentObject(this, null, null, id));

            if(om.Object == null && t != null)
            {
                if (located != null)
                    // a Locate member: its members are restored into the object it holds
                    om.Object = located;
                else if (proxy || IsAlwaysProxied(t))
                    om.Proxy = (Proxy) CreateInstance(GetProxyType(t));
                else
                    om.Object = CreateInstance(t);

                // Member slots are set up only when the object or proxy is first created, so later
                // lookups do not add them twice.
                om.GetPersistentMembers();
            }

            return om;
        }

        /// <summary>
        /// Matches by reference, so two equal but distinct objects get separate entries, and a
        /// boxed struct never matches an earlier box.
        /// </summary>
        protected internal PersistentObject FindObject(object o)
        {
            return _map.Find(omFind => omFind.Object == o);
        }

        /// <summary>
        /// An ID not in _map is tried as a global name after dropping its first character, so
        /// "#Default" looks up "Default". A global found this way is added as a complete entry
        /// under the full ID.
        /// </summary>
        protected internal PersistentObject FindObjectByID(string id)
        {
            PersistentObject om = _map.Find(omFind => omFind.ID == id);
            if(om == null)
            {
                object o = GetGlobalPersistentObject(id.Substring(1));
                if(o != null)
                    _map.Add(om = new PersistentObject(this, o, null, id, true));
            }
            return om;
        }

        /// <summary>
        /// Turns a member value into what is saved. A one-dimensional array becomes an object[]
        /// with each non-null element converted; a list is copied to an array and converted the
        /// same way; any other complex value becomes its entry. Simple values and null pass
        /// unchanged. For example, int[] {1, 2} becomes object[] {1, 2}, and a list of two class
        /// instances becomes an object[] of two entries.
        /// </summary>
        protected internal object ConvertToStoreValue(object o)
        {
            if (o != null)
            {
                var t = o.GetType();
                if (t.IsArray)
                {
                    var arr = (Array) o;
                    // Only single-dimension arrays are handled, since GetLength(0) is taken as the
                    // whole length.
                    Verify.Assert(arr.Rank == 1);
                    var arrConv = new object[arr.GetLength(0)];
                    for (int a = 0; a < arr.GetLength(0); a++)
                    {
                        arrConv[a] = arr.GetValue(a);
                        if(arrConv[a] != null)
                            arrConv[a] = ConvertToStoreValue(arrConv[a]);
                    }
                    return arrConv;
                }
                else if (IsArrayType(t))
                    return ConvertToStoreValue(((IList) o).ToArray());
                else if (IsComplexType(t))
                    return FindElseAddObject(o);
            }
            return o;
        }

        /// <summary>
        /// The proxy type comes from the object's PersistAttribute.ProxyAs. It must have a
        /// constructor, public or not, taking exactly (this storage's runtime type, the object's
        /// runtime type); the assertion message names that signature.
        /// </summary>
        private Proxy CreateProxy(object o)
        {
            Type tProxy = GetProxyType(o.GetType());

            var ctorProxy =
                tProxy.GetConstructor(
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                    null, new[] {GetType(), o.GetType()}, null);

            Verify.Assert(ctorProxy != null,
                          string.Format("{0} does not have a constructor accepting arguments of type ({1}, {2})",
                                        tProxy.Name, GetType().Name, o.GetType().Name));
            return (Proxy) ctorProxy.Invoke(new[] {this, o});
        }

        /// <summary>
        /// Stores the entry's members before the proxy is resolved, so that Resolve can see the
        /// restored state. An entry still being read (a member of it refers back to it) gets its
        /// members stored once it is complete.
        /// </summary>
        protected internal static object GetUnderlyingValue(object o)
        {
            if (o is PersistentObject)
            {
                var om = (PersistentObject) o;
                if (om.Complete)
                    om.StoreMemberValues();
                return om.BindProxy();                
            }
            return o;
        }

        /// <summary>
        /// Rebuilds a list-typed member from the restored sequence. A T[] member gets an array of
        /// the element type, sized by counting the sequence first. A List&lt;T&gt; member gets a
        /// List&lt;T&gt;, and any other generic list member is filled as a BindingList with the
        /// same type arguments. Each element goes through GetUnderlyingValue, so entries become
        /// their objects and proxies are bound. Non-list types are returned as given.
        /// </summary>
        protected internal static object ConvertFromRestoreValue(object o, Type t)
        {
            if (IsArrayType(t))
            {
                // ReSharper disable once PossibleMultipleEnumeration
                var ie = (IEnumerable<object>) o;

                if (t.IsArray)
                {
                    int a = 0;
                    var oArray = Array.CreateInstance(GetArrayElementType(t), CollectionHelpers.Count(ie));

                    // ReSharper disable once PossibleMultipleEnumeration
                    foreach (object oElement in ie)
                        oArray.SetValue(GetUnderlyingValue(oElement), a++);

                    return oArray;
                }
                else
                {
                    var gt = t.GetGenericTypeDefinition();
                    // Only the generic List definition is kept as is; for example, a Collection<T>
                    // member receives a BindingList<T>.
                    Type gtUse = gt == Enumerators._typeGenericList ? Enumerators._typeGenericList : Enumerators._typeGenericBindingList;
                    var oc = (IList) Activator.CreateInstance(gtUse.MakeGenericType(t.GetGenericArguments()));

                    // ReSharper disable once PossibleMultipleEnumeration
                    foreach (object oElement in ie)
                        oc.Add(GetUnderlyingValue(oElement));

                    return oc;
                }
            }
            return o;
        }

        /// <summary>
        /// Uses Dictionary.Add, so it throws if the name is already kept. For example, an object
        /// reached while reading a member that keeps a value under a name its owner still holds.
        /// </summary>
        protected void AddKeepContext(string keepAs, object value)
        {
            Contexts.Add(keepAs, value);
        }

        /// <summary>
        /// Tries the whole name first. Failing that, it splits at the first dot and hands the rest
        /// to Reflection.Get on the value kept under the first part, so "Doc.Title" reads from the
        /// value kept as "Doc". A name found neither way gives null.
        /// </summary>
        protected object GetContextValue(string context)
        {
            object value;
            if (!Contexts.TryGetValue(context, out value))
            {
                int iDot = context.IndexOf('.');
                if (iDot >= 0 && Contexts.TryGetValue(context.Substring(0, iDot), out value))
                    value = Reflection.Get(value, context.Substring(iDot + 1));
            }

            return value;
        }

        #region Type Helpers

        /// <summary>
        /// Types saved as plain values rather than as entries.
        /// </summary>
        protected internal static bool IsSimpleValue(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof (string) || t == typeof (DateTime)
                   || t == typeof (decimal) || t == typeof (Color);
        }

        /// <summary>
        /// Structs and classes that are neither simple values nor lists become entries.
        /// </summary>
        protected internal static bool IsComplexType(Type t)
        {
            return (t.IsValueType || t.IsClass) && !IsSimpleValue(t) && !IsArrayType(t);
        }

        protected internal object CreateInstance(Type tRestoreType)
        {
            return CreateInstance(tRestoreType, this);
        }

        /// <summary>
        /// Asserts that ProxyAs is set; a type without a PersistAttribute fails on the null
        /// attribute.
        /// </summary>
        protected internal Type GetProxyType(Type t)
        {
            PersistAttribute pa = Reflection.GetAttribute<PersistAttribute>(t);
            Verify.Assert(pa.ProxyAs != null);
            return pa.ProxyAs;
        }

        /// <summary>
        /// A type without a PersistAttribute is never always proxied.
        /// </summary>
        protected internal static bool IsAlwaysProxied(Type t)
        {
            var pa = (PersistAttribute) Reflection.GetAttribute<PersistAttribute>(t);
            return pa != null && pa.AlwaysProxy;
        }

        /// <summary>
        /// Passes the storage to the type's constructor when it has one for this storage's type or
        /// a base of it, public or not. Otherwise it uses the parameterless constructor. Abstract
        /// types fail the assertion.
        /// </summary>
        protected internal static object CreateInstance(Type tRestoreType, PersistentStorage ps)
        {
            Verify.Assert(!tRestoreType.IsAbstract);
            ConstructorInfo ci = GetInstanceConstructor(tRestoreType, ps);
            return Activator.CreateInstance(tRestoreType,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, ci != null ? new object[] { ps } : new object[0], null);
        }

        /// <summary>
        /// Walks from the storage's runtime type up through its base classes, stopping before
        /// object, and returns the first constructor whose single parameter is exactly that type.
        /// As a result, the most derived storage type wins.
        /// </summary>
        private static ConstructorInfo GetInstanceConstructor(Type tRestoreType, PersistentStorage ps)
        {
            for(Type t = ps.GetType(); t != typeof(object); t = t.BaseType)
            {
                ConstructorInfo ci = tRestoreType.GetConstructor(
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.ExactBinding,
                    null, new[] { t }, null);

                if (ci != null)
                    return ci;
            }

            return null;
        }

        /// <summary>
        /// A declared type whose simple name matches the element is used directly, skipping the
        /// global lookup.
        /// </summary>
        protected internal static Type LookupType(string strElement, Type tDeclared)
        {
            if (tDeclared != null && tDeclared.Name == strElement)
                return tDeclared;
            return PersistAttribute.LookupType(strElement);
        }

        public static Type GetArrayElementType(Type t)
        {
            return Enumerators.GetArrayElementType(t);
        }

        public static bool IsArrayType(Type t)
        {
            return Enumerators.IsListType(t);
        }

        #endregion

        #region Member-Related Methods

        /// <summary>
        /// With PersistObsoleteAttribute(5), the member or type is dropped at version 5 and above.
        /// Built with -1, it counts as obsolete only at int.MaxValue; without the attribute, it
        /// never does.
        /// </summary>
        protected internal static bool IsObsolete(MemberInfo mi, int version)
        {
            var mpa = (PersistObsoleteAttribute) Reflection.GetAttribute<PersistObsoleteAttribute>(mi);
            return mpa != null && version >= mpa.VersionObsoleteFrom;
        }

        /// <summary>
        /// Only attributed members count, and only from their Version on; for example, a member
        /// with Version 3 is skipped at version 2.
        /// </summary>
        protected internal static bool IsPersistentMember(MemberInfo mi, int version)
        {
            // ReSharper disable once PossibleInvalidCastException
            var mpa = (PersistMemberAttribute) Reflection.GetAttribute<PersistMemberAttribute>(mi);
            return mpa != null && mpa.Version <= version;
        }

        /// <summary>
        /// The same rule for types. In GetPersistentMembers it decides per class whether that
        /// class's own declared members are included.
        /// </summary>
        protected internal static bool IsPersistent(Type t, int version)
        {
            var pa = (PersistAttribute) Reflection.GetAttribute<PersistAttribute>(t);
            return pa != null && pa.Version <= version;
        }

        /// <summary>
        /// Returns the property, or failing that the field, named by PersistAsValueAttribute,
        /// public or not. Gives null when the type has no such attribute or the name matches
        /// neither.
        /// </summary>
        protected internal static MemberInfo GetPersistentValueMember(Type t)
        {
            var pva = (PersistAsValueAttribute) Reflection.GetAttribute<PersistAsValueAttribute>(t);
            if (pva != null)
            {
                MemberInfo mi = t.GetProperty(pva.Member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (mi == null)
                    mi = t.GetField(pva.Member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

                return mi;
            }

            return null;
        }

        /// <summary>
        /// Static, so it is shared by all storages. Each entry is built once per type and version
        /// and never removed.
        /// </summary>
        private static readonly Dictionary<TypeVersion, List<MemberInfo>> _cachedPeristentMembers = new Dictionary<TypeVersion, List<MemberInfo>>();

        /// <summary>
        /// Collects the members declared on the type and on each base class below object, skipping
        /// classes that are not persistent or are obsolete at this version. The list is sorted by
        /// lower member Version first, then higher Priority value, then stored name by ordinal
        /// order. For example, members with Version 0 and 2 come in that order whatever their
        /// priority; with equal version and priority, "Alpha" precedes "beta".
        /// </summary>
        public static IEnumerable<MemberInfo> GetPersistentMembers(Type type, int version)
        {
            var key = new TypeVersion(type, version);

            if(!_cachedPeristentMembers.ContainsKey(key))
            {
                var list = new List<MemberInfo>();

                for(Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    if (IsPersistent(t, version) && !IsObsolete(t, version))
                    {
                        list.AddRange(t.FindMembers(
                            MemberTypes.Field | MemberTypes.Property,
                            BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                            (member, o) => IsPersistentMember(member, version) && !IsObsolete(member, version), null));
                    }
                }

                list.Sort((mi1, mi2) =>
                {
                    var mpa1 = SafeGetAttr(mi1);
                    var mpa2 = SafeGetAttr(mi2);
                    var p1 = mpa1.Priority;
                    var p2 = mpa2.Priority;
                    if (mpa1.Version != mpa2.Version)
                        return mpa1.Version - mpa2.Version;
                    if (p1 != p2)
                        return (int) p2 - (int) p1;
                    // Compares the attribute's Name when set, else the member's own name, which is
                    // the name MemberValue stores it under.
                    return string.CompareOrdinal(mpa1.Name ?? mi1.Name, mpa2.Name ?? mi2.Name);
                });

                _cachedPeristentMembers.Add(key, list);
            }

            return _cachedPeristentMembers[key];
        }

        /// <summary>
        /// Falls back to the shared Default attribute (Version 0, priority None), so the sort never
        /// reads a null attribute.
        /// </summary>
        private static PersistMemberAttribute SafeGetAttr(MemberInfo mi)
        {
            return (PersistMemberAttribute)Reflection.GetAttribute<PersistMemberAttribute>(mi)
                   ?? PersistMemberAttribute.Default;
        }

        #endregion

        #region class Proxy

        /// <summary>
        /// Stands in for an object while saving or restoring; a subclass supplies Resolve to build
        /// the real object. GetResolvedObject caches the first non-null result, so Resolve runs
        /// again only while it keeps returning null.
        /// </summary>
        [Persist, DisableTypeLookup]
        public abstract class Proxy
        {
            private object resolvedObject;
            protected PersistentStorage ps;

            public abstract object Resolve();

            protected Proxy(PersistentStorage _ps)
            {
                ps = _ps;
            }

            protected Proxy()
                // Defined for serialization ctor
            {}

            public object GetResolvedObject()
            {
                return ResolvedObject ?? (ResolvedObject = Resolve());
            }

            // Public property because serializer will consider it as a member
            public object ResolvedObject
            {
                get { return resolvedObject; }
                // Setter required for serialization ctor
                internal set { resolvedObject = value; }
            }

            /// <summary>
            /// True once a non-null result has been cached or set.
            /// </summary>
            public bool IsBound
            {
                get { return resolvedObject != null; }
            }
        }

        #endregion

        /// <summary>
        /// One entry per stored object: its ID, the object or its proxy, how many members refer to
        /// it, and its member values keyed by stored name.
        /// </summary>
        [DebuggerDisplay("PersistentObject {Object} References={ReferenceCount} IsProxy={IsProxy} Type={Object.GetType()}")]
        public class PersistentObject
        {
            #region public variables

            public readonly PersistentStorage PersistentStorage;
            public readonly string ID;

            #endregion

            #region protected variables

            private object _o;
            private Proxy _proxy;
            private int _referenceCount = 1;

            private readonly Dictionary<string, MemberValue> _members =
                new Dictionary<string, MemberValue>();

            /// <summary>
            /// Cleared by the first StoreMemberValues so that members are written once. RevertState
            /// sets it again for entries that were not proxies.
            /// </summary>
            internal bool _storeMemberValues = true;

            #endregion

            #region properties

            public int ReferenceCount
            {
                get { return _referenceCount; }
                internal set { _referenceCount = value; }
            }

            /// <summary>
            /// True from construction for global entries and false otherwise until it is set;
            /// GetUnderlyingValue stores an entry's members only when it is true.
            /// </summary>
            public bool Complete { get; set; }

            /// <summary>
            /// While a proxy is held, this gives the proxy's type, so member discovery uses the
            /// proxy's members.
            /// </summary>
            public Type Type
            {
                get { return (Proxy ?? (object) Object).GetType(); }
            }

            public object Object
            {
                get { return _o; }
                set { _o = value; }
            }

            public Proxy Proxy
            {
                get { return _proxy; }
                set { _proxy = value; }
            }

            public bool IsProxy
            {
                get { return Proxy != null; }
            }

            public bool WasProxy { get; private set; }

            /// <summary>
            /// Met first through a Replace member: a storage built on this one does not refer to it.
            /// </summary>
            public bool IsReplaced { get; internal set; }

            /// <summary>
            /// Writes the members into the proxy first so Resolve sees them, then swaps in the
            /// resolved object and drops the proxy. Later calls simply return Object, and WasProxy
            /// records the swap for RevertState.
            /// </summary>
            public object BindProxy()
            {
                if(IsProxy)
                {
                    StoreMemberValues();
                    _o = Proxy.GetResolvedObject();
                    WasProxy = true;
                    _proxy = null;
                }
                return Object;
            }

            /// <summary>
            /// Returns null for an unknown name.
            /// </summary>
            public MemberValue FindMember(string str)
            {
                MemberValue mv;
                return !_members.TryGetValue(str, out mv) ? null : mv;
            }

            [DebuggerDisplay("MemberValue {Name}={Value}")]
            public class MemberValue
            {
                public readonly PersistentObject Parent;
                public readonly MemberInfo MemberInfo;
                public readonly PersistMemberAttribute PersistMemberAttribute;
                public readonly PersistObsoleteMemberAttribute PersistObsoleteMemberAttribute;

                private object _value;
                private bool _hasValue;

                /// <summary>
                /// When saving, the value is known at once. When restoring, it counts as set only
                /// once Value is assigned, so slots never filled are not written into the object.
                /// </summary>
                public MemberValue(PersistentObject parent, object value, MemberInfo mi, PersistMemberAttribute pa)
                {
                    Parent = parent;
                    _value = value;
                    _hasValue = !parent.PersistentStorage.IsRestoring;
                    MemberInfo = mi;
                    PersistMemberAttribute = pa;
                }

                /// <summary>
                /// An obsolete member has no MemberInfo; its restored value goes to the owner
                /// through IRestoreObsoleteMember.
                /// </summary>
                public MemberValue(PersistentObject parent, PersistObsoleteMemberAttribute pa)
                {
                    Parent = parent;
                    _hasValue = false;
                    PersistObsoleteMemberAttribute = pa;
                }

                /// <summary>
                /// Obsolete members use the attribute's name. A member without a
                /// PersistMemberAttribute is named "Value".
                /// </summary>
                public string Name
                {
                    get
                    {
                        return PersistObsoleteMemberAttribute == null
                                   ? (PersistMemberAttribute == null ? "Value" : PersistMemberAttribute.Name ?? MemberInfo.Name)
                                   : PersistObsoleteMemberAttribute.Name;
                    }
                }

                public Type Type
                {
                    get
                    {
                        return PersistObsoleteMemberAttribute != null
                                   ? PersistObsoleteMemberAttribute.Type
                                   : Reflection.GetMemberType(MemberInfo);
                    }
                }

                public object Value
                {
                    get { return _value; }
                    // While restoring, a member with priority above Low that does not hold an
                    // unbound proxy is written into the object as soon as it arrives. The later
                    // StoreMemberValues pass writes it again.
                    set
                    {
                        _value = value;
                        _hasValue = true;

                        // Note: We store proxies early and at the member level because we want to preserve any order dependencies.
                        if (Parent.PersistentStorage.IsRestoring && PersistMemberAttribute != null
                            && PersistMemberAttribute.Priority > PersistPriority.Low && !IsUnboundProxy)
                        {
                            Store();
                        }
                    }
                }

                /// <summary>
                /// Null, a value equal to the attribute's DefaultValue, or an empty string counts
                /// as default. For example, int 0 with DefaultValue 0 is default, but int 0 with
                /// DefaultValue 0L is not, since boxed Equals also compares types.
                /// </summary>
                public bool IsDefaultValue
                {
                    get { return Value == null || (PersistMemberAttribute != null && Value.Equals(PersistMemberAttribute.DefaultValue)) || (Value is string && string.IsNullOrEmpty((string)Value)); }
                }

                /// <summary>
                /// Members flagged TrackButDontPersist, or whose AppliesWhen expression is false
                /// for the owner, are left out; a member without an attribute is always stored.
                /// </summary>
                public bool ShouldStore
                {
                    get
                    {
                        return (PersistMemberAttribute == null || (!PersistMemberAttribute.TrackButDontPersist &&
                                                                   PersistMemberAttribute.Applies(Parent.Object)));
                    }
                }

                public bool IsUnboundProxy
                {
                    get { return Value is PersistentObject && ((PersistentObject)Value).IsProxy; }
                }

                // ReSharper disable once InconsistentNaming
                public bool IsForwardReference
                {
                    get
                    {
                        return (PersistMemberAttribute != null && PersistMemberAttribute.IsForwardReference);
                    }
                }

                /// <summary>
                /// Kept from Store so that PostStore passes the same converted value to
                /// OnPostRestoreObsoleteMember.
                /// </summary>
                private object valueStore;

                /// <summary>
                /// Converts the raw restored value to the member's type, rebuilding lists, turning
                /// entries into objects and binding proxies. It then sets the value on the owner's
                /// proxy if one remains, else on the object; an obsolete member goes to
                /// OnRestoreObsoleteMember instead. A member never given a value, or flagged
                /// TrackButDontPersist, is converted but not set. Returns the converted value.
                /// </summary>
                public object Store()
                {
                    valueStore = _value == null ? null : GetUnderlyingValue(ConvertFromRestoreValue(_value, Type));

                    if (_hasValue)
                    {
                        if (PersistMemberAttribute == null || !PersistMemberAttribute.TrackButDontPersist)
                        {
                            if (MemberInfo != null)
                                Reflection.SetValue(MemberInfo, Parent.Proxy ?? Parent.Object, valueStore);
                            else
                                // ReSharper disable once PossibleNullReferenceException
                                ((IRestoreObsoleteMember)Parent.Object).OnRestoreObsoleteMember(Parent.PersistentStorage, PersistObsoleteMemberAttribute.Name, valueStore);
                        }
                    }

                    return valueStore;
                }

                /// <summary>
                /// Only obsolete members that received a value act here.
                /// </summary>
                public void PostStore()
                {
                    if(_hasValue)
                    {
                        if (MemberInfo == null && PersistObsoleteMemberAttribute != null)
                            // ReSharper disable once PossibleNullReferenceException
                            ((IRestoreObsoleteMember)Parent.Object).OnPostRestoreObsoleteMember(Parent.PersistentStorage, PersistObsoleteMemberAttribute.Name, valueStore);
                    }
                }
            }

            public IEnumerable<MemberValue> Members
            {
                get { return _members.Values; }
            }

            #endregion

            public void StoreMemberValues()
            {
                if (!_storeMemberValues)
                    return;

                // Cleared first: a member referring back to this entry must not store it again.
                _storeMemberValues = false;

                foreach (MemberValue mv in _members.Values)
                    mv.Store();
            }

            public void PostStoreMemberValues()
            {
                foreach (MemberValue mv in _members.Values)
                    mv.PostStore();
            }

            public bool StoredAsValue { get; private set; }

            /// <summary>
            /// For a PersistAsValue entry, returns its single member, following into that member's
            /// entry while it is also stored as a value. For example, A stored as its B member,
            /// with B stored as its string, yields B's string member.
            /// </summary>
            public MemberValue StoreValue
            {
                get
                {
                    Verify.Assert(StoredAsValue);
                    var mv = _members.Values.SingleValue(x => x);
                    var omValue = mv.Value as PersistentObject;
                    return omValue != null && omValue.StoredAsValue ? omValue.StoreValue : mv;
                }
            }

            #region constructor

            /// <summary>
            /// Global entries start Complete, because their object already exists and no members
            /// are read for them.
            /// </summary>
            public PersistentObject(PersistentStorage _ps, object o, Proxy proxy, string id, bool isGlobal = false)
            {
                PersistentStorage = _ps;
                ID = id;
                Verify.Assert(id != "#0");

                Object = o;
                Proxy = proxy;
                Complete = isGlobal;
            }

            #endregion

            #region private methods

            /// <summary>
            /// Sets up one MemberValue per persistent member of the object or proxy; a
            /// PersistAsValue type gets only its value member. While restoring, obsolete members
            /// declared for versions above the stored one are added too, so their data can be
            /// handed to the owner. Context values kept along the way are removed at the end, so
            /// they reach only what is read beneath this object.
            /// </summary>
            public void GetPersistentMembers()
            {
                var oCheck = Proxy ?? Object;
                var t = oCheck == null ? null : Type;
                Verify.Assert(t == null || IsComplexType(t));

                MemberInfo mi = GetPersistentValueMember(t);
                var rglpcContextsAdded = new List<string>();

                if (mi is MemberInfo)
                {
                    StoredAsValue = true;
                    AddPersistentMember(mi, oCheck, rglpcContextsAdded);
                }
                else
                {
                    foreach (MemberInfo mi2 in PersistentStorage.GetPersistentMembers(t, PersistentStorage.PersistentVersion))
                        AddPersistentMember(mi2, oCheck, rglpcContextsAdded);

                    if (PersistentStorage.IsRestoring)
                    {
                        foreach (PersistObsoleteMemberAttribute pa in Reflection.GetAttributes<PersistObsoleteMemberAttribute>(t))
                        {
                            if (PersistentStorage.PersistentVersion < pa.Version)
                                AddMember(new MemberValue(this, pa));
                        }
                    }
                }

                foreach (string ctx in rglpcContextsAdded)
                    PersistentStorage.Contexts.Remove(ctx);
            }

            /// <summary>
            /// Two members with the same stored name make Dictionary.Add throw.
            /// </summary>
            private void AddMember(MemberValue mv)
            {
                _members.Add(mv.Name, mv);
            }

            /// <summary>
            /// While saving, a member whose AppliesWhen is false for the owner is skipped entirely.
            /// Otherwise its value is read, kept by name if asked (before conversion, so nested
            /// objects can read it), and converted, which may add and scan nested entries. The
            /// member's Context value is pushed only around that conversion. While restoring, every
            /// member gets an empty slot to fill later.
            /// </summary>
            private void AddPersistentMember(MemberInfo mi, object o, List<string> contextsAdded)
            {
                object oValue = null;

                // ReSharper disable once PossibleInvalidCastException
                var mpa = (PersistMemberAttribute) Reflection.GetAttribute<PersistMemberAttribute>(mi);
                if (PersistentStorage.IsRestoring || mpa == null || mpa.Applies(o))
                {
                    if (!PersistentStorage.IsRestoring)
                    {
                        object oMemberValue = Reflection.GetMemberValue(mi, o);

                        if (mpa != null && mpa.Context != null)
                            PersistentStorage.Context.Push(PersistentStorage.GetContextValue(mpa.Context));

                        if(mpa != null && mpa.KeepAsContextValue != null)
                        {
                            PersistentStorage.AddKeepContext(mpa.KeepAsContextValue, oMemberValue);
                            contextsAdded.Add(mpa.KeepAsContextValue);
                        }

                        oValue = PersistentStorage.ConvertToStoreValue(oMemberValue);
                        // A value first reached through a Replace member (its count still 1) is
                        // marked, so a storage built on this one will not proxy it; a value
                        // already referenced elsewhere stays unmarked.
                        if (mpa != null && mpa.IsReplaced && oValue is PersistentObject && ((PersistentObject)oValue).ReferenceCount == 1)
                            ((PersistentObject)oValue).IsReplaced = true;

                        if (mpa != null && mpa.Context != null)
                            PersistentStorage.Context.Pop();
                    }

                    AddMember(new MemberValue(this, oValue, mi, mpa));
                }
            }

            /// <summary>
            /// Searches the type and its base classes below object for a declared instance property
            /// of that name, public or not, and returns null if none has it.
            /// </summary>
            private static PropertyInfo GetProperty(Type t, string member)
            {
                for(; t != null && t != typeof(object); t = t.BaseType)
                {
                    PropertyInfo pi = t.GetProperty(
                        member,
                        BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetProperty);
                    if (pi != null)
                        return pi;
                }

                return null;
            }

            #endregion
        }
    }
}
