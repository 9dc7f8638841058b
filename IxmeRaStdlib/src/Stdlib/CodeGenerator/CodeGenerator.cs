using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

namespace IxmeRa.Stdlib.CodeGenerator
{
    /// <summary>
    /// A field or property that the generated code sets after construction,
    /// "name.Member = value;". A value equal to DefaultValue is not written.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class IncludeAttribute : Attribute
    {
        public object DefaultValue { get; set; }
    }

    /// <summary>
    /// A field or property whose value is passed to the constructor, at position index.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ParameterAttribute : Attribute
    {
        public ParameterAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    /// <summary>
    /// An object that writes its own code: GenerateCode writes the statements that build it, and
    /// GenerateAfterCode anything that must follow them.
    /// </summary>
    public interface ICode
    {
        void GenerateCode(CodeGenerator cg);
        void GenerateAfterCode(CodeGenerator cg);
    }

    /// <summary>
    /// Source text that the generator writes as it is, in place of a value.
    /// </summary>
    public class Literal
    {
        public readonly string Code;

        public Literal(string code)
        {
            Code = code;
        }

        public override string ToString()
        {
            return Code;
        }
    }

    /// <summary>
    /// Writes C# statements that rebuild an object graph: each object becomes
    /// "name = new Type(parameters) { Included = values };", where the parameters are its
    /// [Parameter] members in index order and the included values its [Include] members.
    /// Simple values are written inline, an object met again is referred to by its name.
    /// </summary>
    public class CodeGenerator
    {
        public class CodeContext
        {
            readonly Dictionary<object, string> _names = new Dictionary<object, string>(ReferenceComparer.Instance);
            readonly HashSet<string> _used = new HashSet<string>();

            /// <summary>
            /// Name of the object whose code is being written; names made meanwhile start with it.
            /// </summary>
            public string Scope { get; set; }

            /// <summary>
            /// The name given to o, or a new one made from the scope and hint that no other object has.
            /// </summary>
            public string MakeUniqueName(object o, string hint)
            {
                string name;
                if (o != null && _names.TryGetValue(o, out name))
                    return name;

                string stem = (string.IsNullOrEmpty(Scope) ? "" : Scope + "_") + hint;
                name = stem;
                for (int n = 2; _used.Contains(name); ++n)
                    name = stem + n;

                _used.Add(name);
                if (o != null)
                    _names.Add(o, name);
                return name;
            }

            public string NameOf(object o)
            {
                string name;
                return _names.TryGetValue(o, out name) ? name : null;
            }
        }

        sealed class ReferenceComparer : IEqualityComparer<object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public new bool Equals(object x, object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        readonly TextWriter _writer;
        readonly HashSet<object> _written = new HashSet<object>(ReferenceComparer.Instance);

        public CodeGenerator(TextWriter writer)
        {
            _writer = writer;
            Context = new CodeContext();
        }

        public CodeContext Context { get; private set; }

        public string SerialiseObject(object o)
        {
            return SerialiseObject(o, true);
        }

        /// <summary>
        /// Writes the statements that build o (once) and returns the expression that stands for it:
        /// a literal, or the name of the variable holding it. With fAllowCustomCode an ICode
        /// object writes its own code; it passes false when it calls back here for the default.
        /// </summary>
        public string SerialiseObject(object o, bool fAllowCustomCode)
        {
            if (o == null)
                return "null";
            var literal = o as Literal;
            if (literal != null)
                return literal.Code;
            if (IsSimpleValue(o))
                return SimpleValue(o);
            if (_written.Contains(o))
                return Context.NameOf(o);

            var code = o as ICode;
            if (fAllowCustomCode && code != null)
            {
                code.GenerateCode(this);
                code.GenerateAfterCode(this);
                return Context.MakeUniqueName(o, VariableHint(o.GetType()));
            }

            string name = Context.MakeUniqueName(o, VariableHint(o.GetType()));
            _written.Add(o);

            string backupScope = Context.Scope;
            Context.Scope = name;
            try
            {
                var array = o as Array;
                if (array != null)
                {
                    var items = array.Cast<object>().Select(item => SerialiseObject(item)).ToList();
                    _writer.WriteLine("{0} = new {1}[] {{ {2} }};", name, TypeName(o.GetType().GetElementType()), string.Join(", ", items));
                    return name;
                }

                Type t = o.GetType();
                var parameters = Members(t)
                    .Select(mi => new { mi, pa = (ParameterAttribute)Attribute.GetCustomAttribute(mi, typeof(ParameterAttribute), true) })
                    .Where(x => x.pa != null)
                    .OrderBy(x => x.pa.Index)
                    .Select(x => SerialiseObject(GetValue(x.mi, o)))
                    .ToList();

                var included = new List<string>();
                foreach (var mi in Members(t))
                {
                    var ia = (IncludeAttribute)Attribute.GetCustomAttribute(mi, typeof(IncludeAttribute), true);
                    if (ia == null)
                        continue;
                    object value = GetValue(mi, o);
                    if (Equals(value, ia.DefaultValue))
                        continue;
                    included.Add(string.Format("    {0} = {1},", mi.Name, SerialiseObject(value)));
                }

                _writer.Write("{0} = new {1}({2})", name, TypeName(t), string.Join(", ", parameters));
                if (included.Count > 0)
                {
                    _writer.WriteLine();
                    _writer.WriteLine("{");
                    foreach (string line in included)
                        _writer.WriteLine(line);
                    _writer.Write("}");
                }
                _writer.WriteLine(";");
                return name;
            }
            finally
            {
                Context.Scope = backupScope;
            }
        }

        static IEnumerable<MemberInfo> Members(Type t)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Private members of base classes are only found on the class that declares them; an
            // overridden property is taken once, from the most derived class.
            var properties = new HashSet<string>();
            for (Type b = t; b != null && b != typeof(object); b = b.BaseType)
                foreach (var mi in b.GetMembers(flags | BindingFlags.DeclaredOnly))
                    if (mi is FieldInfo || (mi is PropertyInfo && ((PropertyInfo)mi).GetIndexParameters().Length == 0 && properties.Add(mi.Name)))
                        yield return mi;
        }

        static object GetValue(MemberInfo mi, object o)
        {
            var fi = mi as FieldInfo;
            return fi != null ? fi.GetValue(o) : ((PropertyInfo)mi).GetValue(o, null);
        }

        static string VariableHint(Type t)
        {
            string name = t.IsArray ? t.GetElementType().Name + "s" : t.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0)
                name = name.Substring(0, tick);
            return char.ToLowerInvariant(name[0]) + name.Substring(1);
        }

        static bool IsSimpleValue(object o)
        {
            return o is string || o is Type || o is MemberInfo || o is DateTime || o is decimal || o.GetType().IsPrimitive || o.GetType().IsEnum;
        }

        static readonly Dictionary<Type, string> _keywords = new Dictionary<Type, string>
        {
            { typeof(bool), "bool" }, { typeof(byte), "byte" }, { typeof(sbyte), "sbyte" }, { typeof(char), "char" },
            { typeof(short), "short" }, { typeof(ushort), "ushort" }, { typeof(int), "int" }, { typeof(uint), "uint" },
            { typeof(long), "long" }, { typeof(ulong), "ulong" }, { typeof(float), "float" }, { typeof(double), "double" },
            { typeof(decimal), "decimal" }, { typeof(string), "string" }, { typeof(object), "object" }, { typeof(void), "void" },
        };

        /// <summary>
        /// The type as written in C# source: keywords for the built-in types, nested types with dots,
        /// generic arguments in angle brackets, arrays with [].
        /// </summary>
        public static string TypeName(Type t)
        {
            string keyword;
            if (_keywords.TryGetValue(t, out keyword))
                return keyword;
            if (t.IsArray)
                return TypeName(t.GetElementType()) + "[" + new string(',', t.GetArrayRank() - 1) + "]";
            if (t.IsGenericParameter)
                return t.Name;

            string name = t.Name;
            int tick = name.IndexOf('`');
            if (tick >= 0)
                name = name.Substring(0, tick);

            // Only the arguments the type itself adds are written on it; an outer type takes its own.
            Type[] args = t.GetGenericArguments();
            int outerArgs = t.IsNested ? t.DeclaringType.GetGenericArguments().Length : 0;
            string prefix = t.IsNested ? TypeName(MakeDeclaringType(t, args, outerArgs)) : t.Namespace;
            if (args.Length > outerArgs)
                name += "<" + string.Join(", ", args.Skip(outerArgs).Select(TypeName)) + ">";
            return string.IsNullOrEmpty(prefix) ? name : prefix + "." + name;
        }

        static Type MakeDeclaringType(Type t, Type[] args, int outerArgs)
        {
            Type outer = t.DeclaringType;
            return outerArgs > 0 && !t.IsGenericTypeDefinition ? outer.MakeGenericType(args.Take(outerArgs).ToArray()) : outer;
        }

        /// <summary>
        /// A C# expression for a simple value: a literal for strings, characters, numbers and
        /// booleans, the qualified member for enums, typeof for types, a Reflection lookup for a
        /// field, property or method, "null" for null. Any other object gives its ToString().
        /// </summary>
        public static string SimpleValue(object o)
        {
            if (o == null)
                return "null";

            var s = o as string;
            if (s != null)
                return Quote(s, '"');
            if (o is char)
                return Quote(((char)o).ToString(), '\'');
            if (o is bool)
                return (bool)o ? "true" : "false";

            var t = o as Type;
            if (t != null)
                return "typeof(" + TypeName(t) + ")";

            var fi = o as FieldInfo;
            if (fi != null)
                return string.Format("IxmeRa.Stdlib.Reflection.GetField(typeof({0}), {1})", TypeName(fi.DeclaringType), Quote(fi.Name, '"'));
            var pi = o as PropertyInfo;
            if (pi != null)
                return string.Format("IxmeRa.Stdlib.Reflection.GetProperty(typeof({0}), {1})", TypeName(pi.DeclaringType), Quote(pi.Name, '"'));
            var mi = o as MethodInfo;
            if (mi != null)
                return string.Format("IxmeRa.Stdlib.Reflection.GetMethod(typeof({0}), {1}, new System.Type[] {{ {2} }})", TypeName(mi.DeclaringType), Quote(mi.Name, '"'),
                    string.Join(", ", mi.GetParameters().Select(p => "typeof(" + TypeName(p.ParameterType) + ")")));

            Type type = o.GetType();
            if (type.IsEnum)
            {
                string typeName = TypeName(type);
                if (Enum.IsDefined(type, o))
                    return typeName + "." + o;
                // A combination of flags reads "A, B"; anything else is the number cast to the enum.
                string text = o.ToString();
                if (!char.IsDigit(text[0]) && text[0] != '-')
                    return string.Join(" | ", text.Split(new[] { ", " }, StringSplitOptions.None).Select(f => typeName + "." + f));
                return "(" + typeName + ")(" + Convert.ToString(o, CultureInfo.InvariantCulture) + ")";
            }

            if (o is double)
                return FloatingPoint((double)o, "double", "R", "d");
            if (o is float)
                return FloatingPoint((float)o, "float", "R", "f");
            if (o is decimal)
                return ((decimal)o).ToString(CultureInfo.InvariantCulture) + "m";
            if (o is int)
                return ((int)o).ToString(CultureInfo.InvariantCulture);
            if (o is long)
                return ((long)o).ToString(CultureInfo.InvariantCulture) + "L";
            if (o is uint)
                return ((uint)o).ToString(CultureInfo.InvariantCulture) + "U";
            if (o is ulong)
                return ((ulong)o).ToString(CultureInfo.InvariantCulture) + "UL";
            if (type.IsPrimitive)
                return "(" + TypeName(type) + ")" + Convert.ToString(o, CultureInfo.InvariantCulture);
            if (o is DateTime)
                return string.Format("new System.DateTime({0}L, System.DateTimeKind.{1})", ((DateTime)o).Ticks, ((DateTime)o).Kind);

            return o.ToString();
        }

        static string FloatingPoint(double d, string keyword, string format, string suffix)
        {
            if (double.IsNaN(d))
                return keyword + ".NaN";
            if (double.IsPositiveInfinity(d))
                return keyword + ".PositiveInfinity";
            if (double.IsNegativeInfinity(d))
                return keyword + ".NegativeInfinity";
            return (keyword == "float" ? ((float)d).ToString(format, CultureInfo.InvariantCulture) : d.ToString(format, CultureInfo.InvariantCulture)) + suffix;
        }

        static string Quote(string s, char quote)
        {
            var sb = new StringBuilder();
            sb.Append(quote);
            foreach (char c in s)
            {
                switch (c)
                {
                    case '\\': sb.Append(@"\\"); break;
                    case '\n': sb.Append(@"\n"); break;
                    case '\r': sb.Append(@"\r"); break;
                    case '\t': sb.Append(@"\t"); break;
                    case '\0': sb.Append(@"\0"); break;
                    default:
                        if (c == quote)
                            sb.Append('\\').Append(c);
                        else if (char.IsControl(c))
                            sb.AppendFormat(@"\u{0:x4}", (int)c);
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append(quote);
            return sb.ToString();
        }
    }
}
