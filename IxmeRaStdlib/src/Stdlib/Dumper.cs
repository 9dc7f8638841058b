/*
 * Renders an object graph as indented text for debugging. Dump builds a Dumper whose constructor
 * walks the value through AppendValue. AppendValue writes simple values inline, lists enumerables,
 * and hands other classes and structs to SerialiseObject, which calls AppendValue again for each
 * field. Each object and enumerable written is recorded by reference in one list, and its position
 * there becomes its #n label. A later reference to it then prints just #n, which is where cycles
 * end. All text goes to one StringBuilder, with tabs added the first time each line is written to.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using IxmeRa.Stdlib.Collections;

using Type=System.Type;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// Use to attribute types you don't want to see when dumping with <see cref="Dumper"/>
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Field)]
	public class IgnoreDumpAttribute : Attribute {}
	/// <summary>
	/// Dumper object allows you to intellegently dump *the contents* of an object - useful for viewing internal structures during debugging. 
	/// </summary>
	public class Dumper
    {

        /// <summary>
        /// Dumper object allows you to intellegently dump *the contents* of an object - useful for viewing internal structures during debugging. 
        /// </summary>
        /// <param name="o">The object to examine.</param>
        /// <returns>An string form of the object for visualising the contents and values.</returns>
        public static string Dump(object o)
        {
            Dumper d = new Dumper(o);
            string str = d.sb.ToString();
            return str;
        }

		/// <summary>
		/// Fields of these types are skipped; Type.GetType can return null for the COM type, which
		/// is then passed over.
		/// </summary>
		private static readonly Type[] types = new[] { typeof(MulticastDelegate), typeof(Delegate), typeof(MemberInfo), Type.GetType("System.__ComObject") };
        private readonly StringBuilder sb = new StringBuilder();
        /// <summary>
        /// Objects already written, compared by reference; an entry's index is the #n label printed
        /// for it.
        /// </summary>
        private readonly List<object> _al = new List<object>();
        private int _indent = 0;
        /// <summary>
        /// True once the current line has its tabs, so only the first write on a line adds
        /// indentation.
        /// </summary>
        private bool _indented = false;
        
        private Dumper(object o)
        {
            try
            {
                AppendValue(o);
            }
            catch (Exception ex)
            {
                // On any exception the text built so far is kept and the stack trace is added
                // after it.
                sb.AppendLine(Exceptions.GetStackTraceWithOffsets(ex));
            }
        }

        private void Append(string str)
        {
            if (!_indented)
                AddIndent();
            sb.Append(str);
        }

        private void AppendLine(string str)
        {
            if (!_indented)
                AddIndent();
            sb.AppendLine(str);
            _indented = false;
        }

        private void AddIndent()
        {
            // Tabs come from the current Indent, so changing Indent affects the next line started,
            // not the current one.
            sb.Append(new String('\t', Indent));
            _indented = true;
        }

        /// <summary>
        /// The amount of indentation.
        /// </summary>
        public int Indent
        {
            get { return _indent; }
            set { _indent = value; }
        }

        private void SerialiseObject(object o)
        {
            Type objectType = o.GetType();
            int index = IndexOf(o);

            // Depth guard: past 100 levels of indent the object writes nothing and is not
            // recorded.
            if (Indent > 100)
                return;
            if (index == -1)
            {
                index = _al.Count;
                _al.Add(o);
                if (!objectType.IsInterface)
                {
                	var members = new List<MemberInfo>();
                    // Walks from the runtime type up through its base types. Only types with no
                    // namespace or a namespace containing IxmeRa add fields, so framework types
                    // print just their header. Kept fields are instance fields whose type is not
                    // assignable to an entry in types and where neither the field nor its type
                    // carries IgnoreDump.
                    for (Type t = objectType; t != typeof(object); t = t.BaseType)
                    {
                        if (t.Namespace == null || t.Namespace.Contains("IxmeRa"))
							CollectionHelpers.Add(members, t.FindMembers(MemberTypes.Field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, (member, criteria) => !((FieldInfo)(object)member).IsStatic && !IgnoreType(((FieldInfo)(object)member).FieldType) && Reflection.GetAttribute<IgnoreDumpAttribute>(((FieldInfo)(object)member).FieldType) == null && Reflection.GetAttribute<IgnoreDumpAttribute>(member) == null, null));
                    }

                    // The header looks like " #3 Namespace.Type (ToString text)".
                    Append(String.Format(" #{1} {0} ({2})",
                        TypeName(objectType), index, o));
                    if (members.Count > 0)
                    {
                        AppendLine(" {");
                        Indent++;
                        for (int i=0; i<members.Count; i++)
                        {
                            var m=members[i];
                            var value = Reflection.GetMemberValue(m, o);
                            // Fields holding null are left out.
                            if (value != null)
                            {
                                string str=m.Name;
                                // Auto-property backing fields are named like
                                // <Age>k__BackingField; dropping the first character and the
                                // 16-character ">k__BackingField" leaves Age. The i__Field case
                                // does the same with the 9-character ">i__Field", so <x>i__Field
                                // gives x.
                                if (str.EndsWith("k__BackingField"))
								    str=str.Substring(1, str.Length-1-16);
								if (str.EndsWith("i__Field"))
								    str=str.Substring(1, str.Length-1-9);
							
                                if (i>0)
                                    AppendLine(",");
                                Append(String.Format("{0} = ", str));
                                AppendValue(value);
                            }
                        }
                        // The closing brace follows the last value on the same line; Indent drops
                        // afterwards so the next line starts at the outer level.
                        Append("}");
                        Indent--;
                    }
                }
            } else
                Append(String.Format(" #{1}",
                    TypeName(objectType), index));
        }

        private int IndexOf(object o)
        {
			// Reference equality, so two equal but distinct objects get separate entries and
			// labels.
			return CollectionHelpers.IndexOf(_al, o1 => ReferenceEquals(o1, o));
        }

        private bool IgnoreType(Type fieldType)
        {
            foreach (var t in types)
                if (t != null && t.IsAssignableFrom(fieldType))
                    return true;

            return false;
        }

        private void AppendValue(object o)
        {
            if (o == null)
            {
                Append("null");
                return;
            }

            // Checked by type name before anything else reads the object.
            if (o.GetType().Name=="__ComObject")
            {
                Append("COMObject");
                return;
            }

            // A WeakReference is shown as its target, which prints null once the target has been
            // collected.
            if (o is WeakReference)
                o=((WeakReference)o).Target;
            if (o == null)
            {
                Append("null");
                return;
            }

            Type objectType = o.GetType();

            // Must come before the IEnumerable test so strings are quoted rather than listed
            // character by character.
            string simpleValue = SimpleValue(o);
            if (simpleValue != null)
            {
                Append(simpleValue);
                return;
            }

            // Enumerables share the visited list with objects, so a collection reached twice
            // prints its items once and then only #n.
            if (o is IEnumerable)
            {
                int i = IndexOf(o);
                if (i == -1)
                {
                    i = _al.Count;
                    _al.Add(o);
                    Append(String.Format("[] #{0} {{", i));
                    Indent++;
                    int j = 0;
                    foreach (object o2 in (IEnumerable)o)
                    {
                        if (j++ > 0)
                            AppendLine(", ");
                        AppendValue(o2);
                    }
                    Append("}");
                    Indent--;
                    return;
                }
                Append(String.Format(" #{0}", i));
                return;
            }

            // Classes and non-primitive structs go to SerialiseObject; what remains, such as char
            // or byte, prints with ToString.
            if (objectType.IsClass || (!objectType.IsPrimitive && objectType.IsValueType))
            {
                SerialiseObject(o);
                return;
            }

            Append(o.ToString());
        }

        private static string SimpleValue(object o)
        {
            if (o == null)
                return "null";

            Type objectType = o.GetType();
            if (o is Type)
                return String.Format("typeof({0})", TypeName((Type)o));

            if (o is string)
            {
                string s = (string)o;
                // Backslashes are doubled first so the backslashes added by the later replacements
                // are not doubled again; the text a"b becomes a\"b before quoting.
                string s2 = s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
                return StringHelpers.WithQuotes(s2);
            }

            if (o is float)
                return o.ToString() + "f";

            if (o is bool)
                return (bool)o == false ? "false" : "true";

		    if (o.GetType().IsEnum) 
				return TypeName(objectType)+"."+o.ToString();

            if (o is double || o is int || o is short || o is long)
                return o.ToString();
            // Null tells AppendValue the value is not simple.
            return null;
        }

        private static string TypeName(Type _t)
        {
            string s = null;
            // Builds the nested name outward through DeclaringType, joining levels with dots, then
            // prefixes the namespace of the given type.
            for (Type t = _t; t != null; t = t.DeclaringType)
            {
                string j = t.Name;
                // A name ending in `1 has that suffix replaced by the generic argument names, each
                // formatted by this method and joined by StringHelpers.MakeList, so List`1 becomes
                // List<...>.
                if (j.EndsWith("`1"))
                {
                    j = String.Format("{0}<{1}>", j.Substring(0, j.Length - 2),
                        StringHelpers.MakeList(_t.GetGenericArguments(), TypeName));
                }
                s = j + (s == null ? "" : "." + s);
            }
            return _t.Namespace + "." + s;
        }
    }
}
