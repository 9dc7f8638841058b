/*
 * Records an object graph as a list of PersistentObject entries and rebuilds objects from such
 * entries. When recording, SerializeRoot calls FindElseAddObject, which gives each new object a
 * sequential ID, a proxy if its type is always proxied or StoredObjects already holds it, and one
 * MemberValue per persistent member. ConvertToStoreValue turns complex member values into nested
 * entries. When restoring, FindElseCreateObject makes empty instances or proxies by ID and member
 * values are assigned afterwards. RevertState then writes the values into the objects, binds
 * proxies, and calls the IPostRestore and IFinalRestore callbacks. The map, the ID counter and the
 * context stack are shared by every entry of one storage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace Persistence
{
	/// <summary>
	/// Supports the persistence of a .NET object to and from a storage medium.
	/// Graph based object models are handled in persistent store by persistent
	/// handles which are dereferenced by handle lookups when objects are deserialized.
	/// This model persists standard objects, a default proxy class which can be 
	/// used to late bind missing documents and proxy classes defined on the declared
	/// types are used to provide a neutral marshalling layer that may be used in 
	/// advanced editing scenarios.
	/// </summary>
	/// <remarks>
	/// No default constructors are requires, for persistence purposes note that only the 
	/// declared type is used for serialization purposes. For example, a sub-class instance
	/// restored an as IEnumerable&lt;Object&gt; will only serialize the persistent members 
	/// of the IEnumerable&lt;Object&gt; type (which are no persistent members).
	/// </remarks>
	[IgnoreDump]
	public abstract class PersistentStorage
	{
		/* General members */
		
		/// <summary>
		/// The storage whose objects are referenced through proxies rather than stored again.
		/// </summary>
		public readonly PersistentStorage StoredObjects;

		public string RootName;

		// IDs are sequentially numbered positive integers
		int OID = 1;

		// these lists are kept on PersistentStorage so that classes can
		// register to be notified that restore has been completed
		protected readonly List<IPostRestore> aiprPostRestore = new List<IPostRestore>();
		protected readonly List<IFinalRestore> aiprFinalRestore = new List<IFinalRestore>();

		/// <summary>
		/// Set once by the constructor; it decides whether MemberValue and AddPersistentMember
		/// capture values from objects or wait for values to be assigned.
		/// </summary>
		public readonly bool IsRestoring;
		/// <summary>
		/// SerializeRoot pushes the caller's context here and pops it again; CurrentContext reads
		/// the top entry.
		/// </summary>
		public readonly Stack<object> Context = new Stack<object>();

		public interface IPostRestore
		{
			void OnRestored(PersistentStorage persistentStorage);
		}

		public interface IFinalRestore
		{
			void OnFinalRestored(PersistentStorage persistentStorage);
		}

		/// <summary>
		/// Stands in for an object; Resolve produces the real object and GetResolvedObject caches
		/// it.
		/// </summary>
		[Persist, DisableTypeLookup]
		public abstract class Proxy
		{
			object resolvedObject;
			protected PersistentStorage ps;
			public abstract object Resolve();

			protected Proxy(PersistentStorage _ps)
			{
				this.ps = _ps;
			}

			protected Proxy() { }

			public object GetResolvedObject()
			{
				// Null means unresolved, so Resolve runs again on every call for as long as it
				// returns null.
				if (ResolvedObject == null)
				{
					ResolvedObject = Resolve();
				}
				return ResolvedObject;
			}

			public object ResolvedObject
			{
				get { return this.resolvedObject; }
				internal set { this.resolvedObject = value; }
			}

			public bool IsBound { get { return resolvedObject != null; } }
		}

		#region PersistentObject

		/// <summary>
		/// One map entry: an object or its proxy, the entry's ID, how many times the object was
		/// reached, and its member values keyed by name.
		/// </summary>
		[DebuggerDisplay("PersistentObject {Object} References={ReferenceCount} IsProxy={IsProxy} Type={Object.GetType()}")]
		public class PersistentObject
		{
			private int _referenceCount = 1;
			public readonly PersistentStorage PersistentStorage;
			private readonly Dictionary<String, MemberValue> _members = new Dictionary<String, MemberValue>();
			private object _o;
			private Proxy _proxy;
			public readonly int ID;
			/// <summary>
			/// Guards StoreMemberValues so that it runs once; RevertState sets it again before
			/// writing values back.
			/// </summary>
			internal bool _storeMemberValues = true;

			#region Members

			[DebuggerDisplay("MemberValue {Name}={Value}")]
			public class MemberValue
			{
				private Type _type;
				private object _value;
				private bool _hasValue;
				public readonly PersistentObject Parent;
				public readonly MemberInfo MemberInfo;
				public readonly PersistMemberAttribute PersistMemberAttribute;

				public MemberValue(PersistentObject parent, object value, MemberInfo mi, PersistMemberAttribute pa)
				{
					Parent = parent;
					_value = value;
					// While recording, the captured value counts as present; while restoring, only
					// a later assignment through Value marks it present, so Store leaves
					// unassigned members untouched.
					_hasValue = !parent.PersistentStorage.IsRestoring;
					MemberInfo = mi;
					PersistMemberAttribute = pa;
				}

				public String Name { get { return PersistMemberAttribute != null ? PersistMemberAttribute.Name : "Value"; } }
				public Type Type { get { return _type ?? MemberInfo.GetMemberType(); } set { _type = value; } }

				public object Value
				{
					get { return _value; }
					set
					{
						_value = value;
						_hasValue = true;
						// During restore, a member with priority above Ignore is written into the
						// object as soon as it is assigned, unless its value is an entry that is
						// still a proxy; the others wait for StoreMemberValues.
						if (Parent.PersistentStorage.IsRestoring && PersistMemberAttribute != null && PersistMemberAttribute.Priority > PersistPriority.Ignore && !IsUnboundProxy)
						{
							Store();
						}
					}
				}

				/// <summary>
				/// Null, the attribute's DefaultValue and the empty string all count as default;
				/// for example, a boxed 0 equals a DefaultValue of 0.
				/// </summary>
				public bool IsDefaultValue { get { return Value == null || (PersistMemberAttribute != null && Value.Equals(PersistMemberAttribute.DefaultValue)) || (Value is string && string.IsNullOrEmpty((string)Value)); } }
				public bool ShouldStore { get { return PersistMemberAttribute == null || (!PersistMemberAttribute.TrackButDontPersist && PersistMemberAttribute.Applies(Parent.Object)); } }
				public bool IsUnboundProxy { get { return Value is PersistentObject && ((PersistentObject)Value).IsProxy; } }
				public bool IsForwardReference { get { return PersistMemberAttribute != null && PersistMemberAttribute.IsForwardReference; } }

				public object Store()
				{
					// Writes to the proxy while the parent is still proxied. List values are
					// rebuilt as the member's array or list type, and entries are replaced by
					// their objects through GetUnderlyingValue. The converted value is returned
					// even when it is not written.
					object objectUnder = (Parent.Proxy != null) ? Parent.Proxy : Parent.Object;
					object value = null;
					if (_value != null)
					{
						value = GetUnderlyingValue(ConvertFromRestoreValue(_value, Type));
					}
					if (_hasValue)
					{
						if (PersistMemberAttribute == null || !PersistMemberAttribute.TrackButDontPersist)
						{
							MemberInfo.SetValue(objectUnder, value);
						}
					}
					return value;
				}
			}

			#endregion

			public PersistentObject(PersistentStorage _ps, object o, Proxy proxy, int id)
			{
				PersistentStorage = _ps;
				ID = id;
				Object = o;
				Proxy = proxy;
			}

			public int ReferenceCount { get { return _referenceCount; } internal set { _referenceCount = value; } }
			public bool Complete { get; set; }

			public Type Type { get { return (Proxy ?? Object).GetType(); } }
			public object Object { get { return _o; } set { _o = value; } }

			public Proxy Proxy { get { return this._proxy; } set { this._proxy = value; } }
			public bool IsProxy { get { return Proxy != null; } }

			public bool WasProxy { get; private set; }
			/// <summary>
			/// Writes the collected member values into the proxy before it resolves, then swaps in
			/// the resolved object. WasProxy stays true, so RevertState does not write the same
			/// members into the resolved object again.
			/// </summary>
			public object BindProxy()
			{
				if (IsProxy)
				{
					StoreMemberValues();
					_o = Proxy.GetResolvedObject();
					WasProxy = true;
					_proxy = null;
				}
				return Object;
			}

			public MemberValue FindMember(String str)
			{
				MemberValue mvFind;
				if (!_members.TryGetValue(str, out mvFind))
				{
					return null;
				}
				return mvFind;
			}

			public IEnumerable<MemberValue> Members
			{
				get { return this._members.Values; }
			}

			public void StoreMemberValues()
			{
				// Runs once: the flag turns off before the first pass, which also stops endless
				// recursion through circular references in GetUnderlyingValue.
				if (_storeMemberValues)
				{
					_storeMemberValues = false;
					foreach (var mv in _members.Values)
					{
						mv.Store();
					}
				}
			}

			public bool StoredAsValue { get; private set; }
			/// <summary>
			/// Follows a chain of value-stored entries to the innermost member: if A is stored as a
			/// value whose member holds B, also stored as a value, this returns B's member.
			/// </summary>
			public MemberValue StoreValue
			{
				get
				{
					Verify.Assert(StoredAsValue);
					MemberValue mv = _members.Values.SingleValue(x => x);
					var po = mv.Value as PersistentObject;
					return (po != null && po.StoredAsValue) ? po.StoreValue : mv;
				}
			}

			/// <summary>
			/// A type that names a value member through PersistAsValueAttribute tracks only that
			/// member and is marked StoredAsValue. Any other type tracks every persistent member
			/// for PersistentVersion.
			/// </summary>
			public void GetPersistentMembers()
			{
				object o = Proxy ?? Object;
				Type type = o == null ? null : Type;
				Verify.Assert(type == null || IsComplexType(type));

				MemberInfo mi = GetPersistentValueMember(type);
				if (mi != null)
				{
					StoredAsValue = true;
					AddPersistentMember(mi, o);
					return;
				}

				foreach (MemberInfo mi2 in PersistentStorage.GetPersistentMembers(type, PersistentStorage.PersistentVersion))
				{
					AddPersistentMember(mi2, o);
				}
			}

			/// <summary>
			/// While recording, members whose attribute does not apply to the object are skipped,
			/// and the current value is converted at once, which recurses into nested complex
			/// objects. While restoring, every member is added with a null value.
			/// </summary>
			private void AddPersistentMember(MemberInfo mi, object o)
			{
				object vSave = null;
				PersistMemberAttribute pma = mi.GetAttribute<PersistMemberAttribute>();
				if (PersistentStorage.IsRestoring || pma == null || pma.Applies(o))
				{
					Type deft = mi.GetMemberType();
					if (!PersistentStorage.IsRestoring)
					{
						vSave = PersistentStorage.ConvertToStoreValue(mi.GetMemberValue(o));
					}
					else if (IsAlwaysProxied(deft))
					{
						deft = GetProxyType(deft);
					}
					MemberValue mv = new MemberValue(this, vSave, mi, pma);
					// Two members with the same name make Add throw ArgumentException.
					_members.Add(mv.Name, mv);
				}
			}
		}

		#endregion

		#region Map

		/// <summary>
		/// Entries are kept in the order they are added; FindObject and FindObjectByID scan this
		/// list linearly.
		/// </summary>
		protected internal readonly List<PersistentObject> _map = new List<PersistentObject>();
		internal readonly Dictionary<String, Object> Contexts = new Dictionary<String, Object>();

		protected internal PersistentStorage(bool isRestoring, PersistentStorage stored)
		{
			IsRestoring = isRestoring;
			StoredObjects = stored;
		}

		/// <summary>
		/// Objects that StoredObjects already holds are proxied instead of recorded again.
		/// </summary>
		protected bool ShouldReference(object o)
		{
			return StoredObjects != null && StoredObjects.FindObject(o) != null;
		}

		#endregion

		#region RevertState

		/// <summary>
		/// Every flag is reset before any entry is stored. Storing one entry can store others
		/// recursively through GetUnderlyingValue, and a later reset would make those entries store
		/// a second time.
		/// </summary>
		public void RevertState()
		{
			for (int i = 0; i < _map.Count; ++i)
			{
				_map[i]._storeMemberValues = !_map[i].WasProxy;
			}

			for (int i = 0; i < _map.Count; ++i)
			{
				PersistentObject pmo = _map[i];
				pmo.StoreMemberValues();
				if (pmo.Object is IPostRestore)
				{
					aiprPostRestore.Add((IPostRestore)pmo.Object);
				}
				if (pmo.Object is IFinalRestore)
				{
					aiprFinalRestore.Add((IFinalRestore)pmo.Object);
				}
			}

			NotifyPostRestore();
		}

		#endregion

		/// <summary>
		/// Records an object graph, starting at its root.
		/// </summary>
		/// <param name="o">the root of the object graph</param>
		/// <param name="_oContext">custom data pushed on the context stack while the graph is recorded</param>
		/// <param name = "_version">the version to record for.</param>
		/// <returns>the persistent object of the root</returns>
		protected PersistentObject SerializeRoot(object o, object _oContext, int _version)
		{
			// Set before recording because AddPersistentMember selects members by this version.
			PersistentVersion = _version;
			try
			{
				Context.Push(_oContext);
				// A root already recorded as a member of an earlier root keeps its entry.
				return FindElseAddObject(o);
			}
			finally
			{
				// Popping in finally keeps the stack balanced even when recording throws.
				Context.Pop();
			}
		}

		/// <summary>
		/// Post-increment: the first call returns 1 and the next returns 2, so 0 is never
		/// allocated; FindElseCreateObject reads an ID of 0 as "no ID".
		/// </summary>
		public int AllocateID()
		{
			return OID++;
		}

		/// <summary>
		/// Every OnRestored call runs before any OnFinalRestored call; the lists are cleared
		/// afterwards so a later call does not notify the same objects again.
		/// </summary>
		protected void NotifyPostRestore()
		{
			foreach (IPostRestore pr in aiprPostRestore)
			{
				pr.OnRestored(this);
			}
			aiprPostRestore.Clear();

			foreach (IFinalRestore pr in aiprFinalRestore)
			{
				pr.OnFinalRestored(this);
			}
			aiprFinalRestore.Clear();
		}

		public int PersistentVersion
		{
			get;
			protected set;
		}

		public string Application
		{
			get;
			protected set;
		}

		public string ApplicationVersion
		{
			get;
			protected set;
		}

		/// <summary>
		/// Application "App" with ApplicationVersion "3" gives "App (v3)"; a null Application gives
		/// "Unknown".
		/// </summary>
		public string DescribeApplication()
		{
			return Application != null
			       	? string.Format("{0} (v{1})", Application, ApplicationVersion)
			       	: "Unknown";
		}

		public string RootElementName
		{
			get;
			protected set;
		}

		/// <summary>
		/// Returns null when the top entry is not a T; Peek throws InvalidOperationException on an
		/// empty stack.
		/// </summary>
		public T CurrentContext<T>() where T : class
		{
			return Context.Peek() as T;
		}

		protected internal PersistentObject AddObject(Object o)
		{
			// o must be non-null. The entry joins the map before its members are collected, so a
			// cycle that leads back to o finds this entry through FindObject instead of recursing
			// without end.
			PersistentObject pm = new PersistentObject(this, o, ShouldReference(o) || IsAlwaysProxied(o.GetType()) ? CreateProxy(o) : null, AllocateID());
			_map.Add(pm);
			pm.GetPersistentMembers();
			return pm;
		}

		protected internal PersistentObject FindElseAddObject(Object o)
		{
			PersistentObject pm = FindObject(o);
			if (pm == null)
			{
				pm = AddObject(o);
			}
			else
			{
				// An object reached three times ends with ReferenceCount 3.
				pm.ReferenceCount = pm.ReferenceCount + 1;
			}
			return pm;
		}

		protected internal PersistentObject FindElseCreateObject(Type t, int id, bool proxy)
		{
			// An ID of 0 always creates a new entry. An entry created with a null type stays empty
			// until a later call supplies its type.
			PersistentObject pm = id == 0 ? null : FindObjectByID(id);
			if (pm == null)
			{
				_map.Add(pm = new PersistentObject(this, null, null, id));
			}

			if (pm.Object == null && t != null)
			{
				// The proxy class comes from the type's PersistAttribute.ProxyAs.
				if (proxy || IsAlwaysProxied(t))
				{
					pm.Proxy = (Proxy)CreateInstance(GetProxyType(t));
				}
				else
				{
					pm.Object = CreateInstance(t);
				}
				pm.GetPersistentMembers();
			}
			return pm;
		}

		protected internal PersistentObject FindObject(Object o)
		{
			// Matches by identity, so equal but distinct objects get separate entries.
			return _map.Find(omFind => ReferenceEquals(omFind.Object, o));
		}

		protected internal PersistentObject FindObjectByID(int id)
		{
			return _map.Find(omFind => id == omFind.ID);
		}

		#region ConvertToStoreValue

		/// <summary>
		/// Arrays become object[] with each element converted; for example, int[]{1,2} becomes
		/// object[]{1,2}. Other list types go through ToArray first. A complex object becomes its
		/// entry, and simple values pass through unchanged.
		/// </summary>
		protected internal object ConvertToStoreValue(object o)
		{
			if (o != null)
			{
				if (o is Array)
				{
					Array arr = (Array)o;
					Verify.Assert(arr.Rank == 1);
					object[] aoValues = new object[arr.GetLength(0)];
					for (int i = 0; i < arr.GetLength(0); ++i)
					{
						aoValues[i] = arr.GetValue(i);
						if (aoValues[i] != null)
						{
							aoValues[i] = ConvertToStoreValue(aoValues[i]);
						}
					}
					return aoValues;
				}
				else
				{
					Type t = o.GetType();
					if (IsArrayType(t))
					{
						return ConvertToStoreValue(((IList)o).ToArray());
					}
					else if (IsComplexType(t))
					{
						return FindElseAddObject(o);
					}
				}
			}
			return o;
		}

		private Proxy CreateProxy(object o)
		{
			Type t = GetProxyType(o.GetType());
			// The proxy type needs a constructor taking this storage's runtime type and the
			// object's runtime type, in that order.
			var ci = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new [] { GetType(), o.GetType() }, null);
			Verify.Assert(ci != null, String.Format("{0} does not have a constructor accepting arguments of type ({1}, {2})", t.Name, GetType().Name, o.GetType().Name));
			return (Proxy)ci.Invoke(new[] { this, o });
		}

		protected internal static object GetUnderlyingValue(object o)
		{
			if (o is PersistentObject)
			{
				var pmo = (PersistentObject)o;
				// Members are stored before binding, so a proxy holds its values before Resolve
				// runs.
				pmo.StoreMemberValues();
				return pmo.BindProxy();
			}
			return o;
		}

		/// <summary>
		/// Reverses ConvertToStoreValue: for an int[] member, a stored sequence {1,2} becomes a new
		/// int[2]. Generic lists become List&lt;&gt; when declared as List&lt;&gt; and
		/// BindingList&lt;&gt; otherwise; types that are not lists pass through unchanged.
		/// </summary>
		protected internal static object ConvertFromRestoreValue(object o, Type t)
		{
			if (IsArrayType(t))
			{
				var e = (IEnumerable<object>)o;
				if (t.IsArray)
				{
					int io = 0;
					int cCount = e.Count();
					var a = Array.CreateInstance(GetArrayElementType(t), cCount);
					foreach (var v in e)
					{
						a.SetValue(GetUnderlyingValue(v), io++);
					}
					return a;
				}
				else
				{
					Type tList = (t.GetGenericTypeDefinition() == Enumerators._typeGenericList ? Enumerators._typeGenericList : Enumerators._typeGenericBindingList).MakeGenericType(t.GetGenericArguments());
					var l = (IList)Activator.CreateInstance(tList);
					foreach (var v in e)
					{
						l.Add(GetUnderlyingValue(v));
					}
					return l;
				}
			}
			return o;
		}

		#endregion

		#region Type Helpers

		protected internal static bool IsSimpleValue(Type t)
		{
			// Simple values are stored directly rather than as entries.
			return t.IsPrimitive || t.IsEnum || t == typeof(String) || t == typeof(DateTime) || t == typeof(decimal) || t == typeof(Color);
		}

		protected internal static bool IsComplexType(Type t)
		{
			// Everything except simple values and lists; for example, a Point struct is complex
			// but a Color is simple.
			return (t.IsValueType || t.IsClass) && !IsSimpleValue(t) && !IsArrayType(t);
		}

		protected internal object CreateInstance(Type tRestoreType)
		{
			return CreateInstance(tRestoreType, this);
		}

		protected internal static Type GetProxyType(Type t)
		{
			PersistAttribute pa = t.GetAttribute<PersistAttribute>();
			Verify.Assert(pa.ProxyAs != null);
			return pa.ProxyAs;
		}

		protected internal static bool IsAlwaysProxied(Type t)
		{
			PersistAttribute pa = t.GetAttribute<PersistAttribute>();
			return pa != null && pa.AlwaysProxy;
		}

		protected internal static object CreateInstance(Type tRestoreType, PersistentStorage ps)
		{
			Verify.Assert(!tRestoreType.IsAbstract);
			var ci = GetInstanceConstructor(tRestoreType, ps);
			// Passes the storage to a constructor that takes the storage's class or one of its
			// bases; otherwise the parameterless constructor is used.
			return Activator.CreateInstance(tRestoreType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, ci != null ? new object[] { ps } : new object[] { }, null);
		}

		private static ConstructorInfo GetInstanceConstructor(Type tRestoreType, PersistentStorage ps)
		{
			// Walks from the most derived storage class upward, so the most specific matching
			// constructor wins.
			for (Type t = ps.GetType(); t != typeof(Object); t = t.BaseType)
			{
				ConstructorInfo ci = tRestoreType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.ExactBinding, null, new Type[] { t }, null);
				if (ci != null)
				{
					return ci;
				}
			}
			return null;
		}

		#endregion

		#region LookupType Support

		/// <summary>
		/// search for a type if not found in declared type, using LookupType
		/// </summary>
		protected internal static Type LookupType(String strElement, Type tDeclared)
		{
			// The declared type is used when its short name matches the element, and only
			// otherwise the global lookup.
			if (tDeclared != null && tDeclared.Name == strElement)
			{
				return tDeclared;
			}
			return PersistAttribute.LookupType(strElement);
		}

		#endregion

		public static Type GetArrayElementType(Type t)
		{
			return Enumerators.GetArrayElementType(t);
		}
		public static bool IsArrayType(Type t)
		{
			return Enumerators.IsListType(t);
		}

		protected internal static bool IsObsolete(MemberInfo mi, int version)
		{
			PersistObsoleteAttribute poa = mi.GetAttribute<PersistObsoleteAttribute>();
			// Inclusive: a member obsolete from version 3 is dropped for versions 3 and later.
			return poa == null ? false : version >= poa.VersionObsoleteFrom;
		}
		protected internal static bool IsPersistentMember(MemberInfo mi, int version)
		{
			PersistMemberAttribute pma = mi.GetAttribute<PersistMemberAttribute>();
			// Members introduced in a later version than the one requested are left out.
			return pma != null && pma.Version <= version;
		}
		protected internal static bool IsPersistent(Type t, int version)
		{
			PersistAttribute pa = t.GetAttribute<PersistAttribute>();
			return pa != null && pa.Version <= version;
		}
		protected internal static MemberInfo GetPersistentValueMember(Type t)
		{
			PersistAsValueAttribute paaa = t.GetAttribute<PersistAsValueAttribute>();
			if (paaa != null)
			{
				// A property is preferred over a field with the same name; the result is null if
				// neither exists.
				MemberInfo mi = t.GetProperty(paaa.Member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (mi == null)
				{
					mi = t.GetField(paaa.Member, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				}
				return mi;
			}
			return null;
		}

		private static PersistMemberAttribute SafeGetAttr(MemberInfo mi)
		{
			// Falls back to the default attribute so that the sort can compare members that have
			// none.
			return mi.GetAttribute<PersistMemberAttribute>() ?? PersistMemberAttribute.Default;
		}

		/// <summary>
		/// Returns the persistent fields and properties, public and non-public, of a type
		/// and of its persistent base types for the given version, leaving out obsolete ones.
		/// The members are ordered by version, then by descending priority, then by name.
		/// </summary>
		public static List<MemberInfo> GetPersistentMembers(Type type, int version)
		{
			var aiff = new List<MemberInfo>();
			for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
			{
				if (IsPersistent(t, version))
				{
					if (!IsObsolete(t, version))
						aiff.AddRange(t.FindMembers(MemberTypes.Field | MemberTypes.Property, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, delegate (MemberInfo member, object oUnused) { return IsPersistentMember(member, version) && !IsObsolete(member, version); }, null));
				}
			}
			aiff.Sort(delegate(MemberInfo mi1, MemberInfo mi2)
			{
				PersistMemberAttribute pma1 = SafeGetAttr(mi1);
				PersistMemberAttribute pma2 = SafeGetAttr(mi2);
				PersistPriority pm1 = pma1.Priority;
				PersistPriority pm2 = pma2.Priority;
				// Versions 1 and 2 sort version 1 first; within one version the higher priority
				// comes first, and ties go to the ordinal order of names.
				return pma1.Version != pma2.Version
					? pma1.Version - pma2.Version
					: pm1 != pm2
						? ((int)pm2 - (int)pm1)
						: String.CompareOrdinal(pma1.Name ?? mi1.Name, pma2.Name ?? mi2.Name);
			});
			return aiff;
		}
	}
}
