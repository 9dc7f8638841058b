/*
 * Helpers that reach members of objects and types by name through reflection. They invoke static
 * methods and constructors named by strings, read and write properties and fields along dotted
 * paths, run short action strings such as "Name=value" or "Method(a,b)", resolve enum and constant
 * literals by name, find types by partial or nested names, and read custom attributes. The path
 * walkers (FindProperty and the Get overloads) split the text on '.' and, for each segment, try a
 * property, then a method, then a field on the current value's runtime type. Execute converts its
 * argument text with ParseValue, which checks booleans, then names registered through
 * AddBuiltInValues in a static dictionary, then enum literals. Validate drives a control's
 * protected validation methods through Get.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using IxmeRa.Stdlib.Collections;
using System.ComponentModel;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib
{
    public static class Reflection
    {
        /// <summary>
        /// Starts validation with a fresh CancelEventArgs whose Cancel is false, so the result is
        /// true unless a Validating handler or override sets Cancel.
        /// </summary>
        [DebuggerNonUserCode]
        public static bool Validate(this Control control)
        {
            CancelEventArgs cea = new CancelEventArgs();
            return Validate(control, cea);
        }
        /// <summary>
        /// Get finds the protected OnValidating method by name and passes cancelEventArgs to it, so
        /// Validating handlers see the same object. OnValidated runs, and true is returned, only
        /// when nothing set Cancel. A caller-supplied argument that already has Cancel set returns
        /// false unless a handler clears it.
        /// </summary>
        [DebuggerNonUserCode]
        public static bool Validate(this Control control, CancelEventArgs cancelEventArgs)
        {
            // see whether the control is validated OK
            Get(control, "OnValidating", cancelEventArgs);
            if (!cancelEventArgs.Cancel)
            {
                Get(control, "OnValidated", EventArgs.Empty);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joins the declaring type's full name and the method name, e.g. "Ns.Type.Run"; a nested
        /// declaring type keeps FullName's '+'.
        /// </summary>
        public static string Describe(this MethodInfo mi)
        {
            return mi.DeclaringType.FullName + "." + mi.Name;
        }

        /// <summary>
        /// Splits fullName at its last dot: the text before it names a type in this assembly, and
        /// the text after it names a public static method, which is invoked with no arguments. For
        /// example, "Ns.Setup.Init" calls Init on "Ns.Setup". The return value is cast to T. A name
        /// without a dot gives iDot -1, and Substring(0, -1) throws.
        /// </summary>
        public static T InvokeStaticMethod<T>(this Assembly a, string fullName)
        {
            int iDot = fullName.LastIndexOf('.');
            Type t = a.GetType(fullName.Substring(0, iDot));

            return (T)t.InvokeMember(fullName.Substring(iDot + 1),
                BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                null, null, null);
        }

        /// <summary>
        /// Same lookup and call as the generic overload, with the return value discarded.
        /// </summary>
        public static void InvokeStaticMethod(this Assembly a, string fullName)
        {
            int iDot = fullName.LastIndexOf('.');
            Type t = a.GetType(fullName.Substring(0, iDot));

            t.InvokeMember(fullName.Substring(iDot + 1),
                BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod,
                null, null, null);
        }


        /// <summary>
        /// Finds the type by full name in this assembly and builds it through the CreateInstance
        /// extension below, which uses the parameterless constructor when no arguments are given.
        /// </summary>
        public static T CreateInstance<T>(this Assembly a, string fullName)
        {
            return (T)a.GetType(fullName).CreateInstance();
        }


        /// <summary>
        /// Returns a Type as itself and a property's PropertyType. Any other member is cast to
        /// FieldInfo, so a method or event passed here fails the cast.
        /// </summary>
        public static Type GetMemberType(this MemberInfo mi)
        {
            return mi is Type ? (Type)mi :
                mi is PropertyInfo ? ((PropertyInfo)mi).PropertyType : ((FieldInfo)mi).FieldType;
        }
        /// <summary>
        /// Reads a property with no index arguments, or else a field; oStart is the instance, or
        /// null for static members.
        /// </summary>
        public static object GetMemberValue(this MemberInfo mi, object oStart)
        {
            return mi is PropertyInfo
                ? ((PropertyInfo)mi).GetValue(oStart, null)
                : ((FieldInfo)mi).GetValue(oStart);
        }

        /// <summary>
        /// Writes a property or a field; any other kind of member is ignored without error.
        /// </summary>
        public static void SetValue(this MemberInfo mi, object oParent, object oMemberValue)
        {
            if (mi is PropertyInfo)
                ((PropertyInfo)mi).SetValue(oParent, oMemberValue,
                    BindingFlags.Public | BindingFlags.NonPublic,
                    null, null, null);
            else if (mi is FieldInfo)
                ((FieldInfo)mi).SetValue(oParent, oMemberValue);
        }

        /// <summary>
        /// Runs an action string and discards any method result; the overload below does the work.
        /// </summary>
        public static bool Execute(object o, Type t, string Action)
        {
            object result;
            return Execute(o, t, Action, out result);
        }
        /// <summary>
        /// Accepts two forms of Action. "Name=value" sets a property on o and is ignored when o is
        /// null. Any other text is read as "Method(arg,arg)". A null o selects static members and a
        /// non-null o selects instance members; public and non-public members are both searched.
        /// Returns true only when a member was found and used, and oResult holds the method's
        /// return value.
        /// </summary>
        public static bool Execute(object o, Type t, string Action, out object oResult)
        {
            oResult = null;
            if (!string.IsNullOrEmpty(Action))
            {
                bool fStatic = o == null;
                BindingFlags f = BindingFlags.Public | BindingFlags.NonPublic |
                    (fStatic ? BindingFlags.Static : BindingFlags.Instance);

                if (Action.Contains("="))
                {
                    if (!fStatic)
                    {
                        // Splitting on '=' puts the property name in aprop[0] and the text up to
                        // any second '=' in aprop[1].
                        string[] aprop = Action.Split('=');
                        PropertyInfo prop = t.GetProperty(aprop[0], f);
                        if (prop != null)
                        {
                            prop.SetValue(o, ParseValue(t, prop.PropertyType, aprop[1]), null);
                            return true;
                        }
                    }
                }
                else
                {
                    // Splitting on both parentheses puts the method name in args[0] and the
                    // argument text in args[1], e.g. "Resize(10, Wide)" gives "Resize" and "10,
                    // Wide". Without a '(' there is no args[1], and reading it throws.
                    string[] args = Action.Split('(', ')');
                    // Empty parentheses still give one empty string, which a parameterless method
                    // never reads.
                    string[] arrParams = args[1].Split(',');
                    MethodInfo method = t.GetMethod(args[0], f);
                    if (method != null)
                    {
                        ParameterInfo[] mypi = method.GetParameters();
                        object[] arr = new object[mypi.Length];
                        // Arguments are matched to parameters by position, and each is parsed
                        // against its declared parameter type.
                        for (int i = 0; i < mypi.Length; i++)
                        {
                            arr[i] = ParseValue(t, mypi[i].ParameterType, arrParams[i]);
                        }
                        oResult = method.Invoke(o, arr);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Maps names registered through AddBuiltInValues, stored lowercased, to handlers that
        /// produce the value each time the name is parsed.
        /// </summary>
        private static readonly Dictionary<string, GetValueHandler> dctBuiltInValues = new Dictionary<string, GetValueHandler>();
        /// <summary>
        /// Trims the text, then returns "true" or "false" in any letter case as a bool, or a
        /// registered name's handler result. Any other text is treated as an enum literal, looked
        /// up first in the expected parameter type and then in the context type, and returned as an
        /// int. For example, "Red" or "Color.Red" with an expected enum Color gives the underlying
        /// value of Color.Red. A literal found in neither type leaves i at 0.
        /// </summary>
        private static object ParseValue(Type tContext, Type tExpected, string strValue)
        {
            strValue = strValue.Trim();
            string strLower = strValue.ToLower();
            switch (strLower)
            {
                case "true":
                    return true;
                case "false":
                    return false;
                default:
                    if (dctBuiltInValues.ContainsKey(strLower))
                    {
                        return dctBuiltInValues[strLower]();
                    }
                    break;
            }
            int i;
            if (!GetEnumValue(strValue, tExpected, out i))
            {
                GetEnumValue(strValue, tContext, out i);
            }
            return i;
        }

        /// <summary>
        /// Both the stored key and the looked-up text are lowercased, so names match without regard
        /// to case; Dictionary.Add throws on a duplicate name.
        /// </summary>
        public static void AddBuiltInValues(string str, GetValueHandler gv)
        {
            dctBuiltInValues.Add(str.ToLower(), gv);
        }

        public delegate object GetValueHandler();
        /// <summary>
        /// Null becomes default(T); any other value goes through the non-generic conversion and is
        /// cast to T.
        /// </summary>
        public static T ConvertToType<T>(object v)
        {
            return v == null ? default(T) : (T)ConvertToType(v, typeof(T));
        }
        /// <summary>
        /// For a bool target, a bool passes through and any other value becomes whether it is
        /// non-null, so null gives false and a boxed 0 gives true. For other targets, a value
        /// already of type t, or any value when the target is object, is kept. Otherwise
        /// Convert.ChangeType converts it, which requires IConvertible. Null is returned unchanged
        /// for non-bool targets.
        /// </summary>
        public static object ConvertToType(this object v, Type t)
        {
            if (t == typeof(bool))
            {
                v = v is bool ? (bool)v : v != null;
            }
            else if (v != null && t != typeof(object) && !t.IsInstanceOfType(v))
            {
                v = Convert.ChangeType(v, t);
            }
            return v;
        }

        /// <summary>
        /// Returns only the text after the last dot.
        /// </summary>
        public static string TrailingSection(string str)
        {
            string dummy;
            return TrailingSection(str, out dummy);
        }


        /// <summary>
        /// Splits at the last dot: "A.B.C" returns "C" with "A.B" as the remainder. Without a dot,
        /// the whole string is returned and the remainder is empty.
        /// </summary>
        public static string TrailingSection(string str, out string strWithoutTrailing)
        {
            int iLast = str.LastIndexOf(".");
            if (iLast == -1)
            {
                strWithoutTrailing = "";
                return str;
            }

            strWithoutTrailing = str.Substring(0, iLast);
            return str.Substring(iLast + 1);
        }

        /// <summary>
        /// Resolves "Class.Literal" within assembly a. The class part is found by FindType's suffix
        /// match, and the literal must name a public static constant on it. No matching constant
        /// gives default(T).
        /// </summary>
        public static T GetEnumValue<T>(string strEnum, Assembly a)
        {
            string strClass;
            string strLiteral = TrailingSection(strEnum, out strClass);
            Type type = Reflection.FindType(strClass, a);
            foreach (MemberInfo mi in
                type.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                // IsLiteral admits only compile-time constants, such as enum members and const
                // fields, and excludes static readonly fields.
                if (mi.Name == strLiteral &&
                    mi.MemberType == MemberTypes.Field &&
                    ((FieldInfo)mi).IsLiteral)
                {
                    return (T)((FieldInfo)mi).GetValue(null);
                }
            }
            return default(T);
        }

        /// <summary>
        /// Looks up a constant by exact, case-sensitive name on T itself, e.g. "Red" on an enum T.
        /// Returns false, with value left at default(T), when no constant matches.
        /// </summary>
        public static bool GetEnumValue<T>(string strEnumValue, out T value)
        {
            value = default(T);
            Type t = typeof(T);
            foreach (MemberInfo mi in
                t.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                if (mi.Name == strEnumValue &&
                    mi.MemberType == MemberTypes.Field &&
                    ((FieldInfo)mi).IsLiteral)
                {
                    value = (T)((FieldInfo)mi).GetValue(null);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns default(T) on no match, which the caller cannot tell apart from a member whose
        /// value is the default.
        /// </summary>
        public static T GetEnumValue<T>(string strEnumValue)
        {
            Type t = typeof(T);
            foreach (MemberInfo mi in
                t.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                if (mi.Name == strEnumValue &&
                    mi.MemberType == MemberTypes.Field &&
                    ((FieldInfo)mi).IsLiteral)
                {
                    return (T)((FieldInfo)mi).GetValue(null);
                }
            }
            return default(T);
        }

        /// <summary>
        /// Reverse lookup that returns the name of the first constant on T whose value equals o, or
        /// null. o must be boxed as the same type as the constants, because a boxed enum does not
        /// equal a boxed int.
        /// </summary>
        public static string GetEnumName<T>(object o)
        {
            foreach (MemberInfo mi in
                typeof(T).GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                if (mi.MemberType == MemberTypes.Field &&
                    ((FieldInfo)mi).IsLiteral &&
                    ((FieldInfo)mi).GetValue(null).Equals(o))
                {
                    return mi.Name;
                }
            }
            return null;
        }

        /// <summary>
        /// Untyped lookup of a constant by name on t; returns the boxed value, or null when none
        /// matches.
        /// </summary>
        public static object GetEnumValue(this Type t, string strEnumValue)
        {
            foreach (MemberInfo mi in
                t.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                if (mi.Name == strEnumValue &&
                    mi.MemberType == MemberTypes.Field &&
                    ((FieldInfo)mi).IsLiteral)
                {
                    return ((FieldInfo)mi).GetValue(null);
                }
            }
            return null;
        }
        /// <summary>
        /// Resolves a possibly qualified literal relative to tContext. For "Kind.Value", the
        /// literal is "Value" and the class text is "Kind". The last section of the class text is
        /// looked up first as a nested type reachable from tContext, then by suffix in tContext's
        /// assembly. When tContext is an enum, or the text names no class, tContext itself is
        /// searched. Any public static field with the literal's name matches, constant or not.
        /// </summary>
        public static T GetEnumValue<T>(string strEnum, Type tContext, bool reportFail = true)
        {
            Type type = null;
            string strClass;
            string strLiteral = TrailingSection(strEnum, out strClass);
            string strLiteralWithNoTrailingSection = TrailingSection(strClass);

            if (!tContext.IsEnum && !string.IsNullOrEmpty(strLiteralWithNoTrailingSection))
            {
                type = FindType(tContext, strLiteralWithNoTrailingSection);
                if (type == null)
                {
                    type = Reflection.FindType(strClass, tContext.Assembly);
                }
                if (type == null)
                {
                    if (!reportFail)
                    {
                        return default(T);
                    }
                }
            }
            else
            {
                type = tContext;
            }

            foreach (MemberInfo mi in
                type.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                if (mi.Name == strLiteral &&
                    mi.MemberType == MemberTypes.Field)
                {
                    return (T)((FieldInfo)mi).GetValue(null);
                }
            }
            return default(T);
        }
        /// <summary>
        /// Uses the same resolution as the overload above, but the found type must be an enum, and
        /// when T is itself an enum it must be exactly that type. Only constants match. The suffix
        /// fallback runs whenever the nested lookup found nothing, including when the text names no
        /// class.
        /// </summary>
        public static bool GetEnumValue<T>(string strEnum, Type tContext, out T value)
        {
            Type type = null;
            value = default(T);
            string strClass;
            string strLiteral = TrailingSection(strEnum, out strClass);
            string strLiteralWithNoTrailingSection = TrailingSection(strClass);

            if (!tContext.IsEnum)
            {
                if (!string.IsNullOrEmpty(strLiteralWithNoTrailingSection))
                {
                    type = FindType(tContext, strLiteralWithNoTrailingSection);
                }
                if (type == null)
                {
                    type = Reflection.FindType(strClass, tContext.Assembly);
                }
                // When T is a non-enum such as int, any enum type is accepted, which lets
                // ParseValue read enum members as integers.
                if (type == null || !type.IsEnum || (typeof(T).IsEnum && type != typeof(T)))
                {
                    return false;
                }
            }
            else
            {
                type = tContext;
            }

            foreach (MemberInfo mi in type.GetMembers(BindingFlags.Public | BindingFlags.Static | BindingFlags.GetField))
            {
                if (mi.Name == strLiteral &&
                    mi.MemberType == MemberTypes.Field &&
                    ((FieldInfo)mi).IsLiteral)
                {
                    value = (T)((FieldInfo)mi).GetValue(null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the first T attribute on the member, searching inherited ones too, or null for a
        /// null member or when none is present.
        /// </summary>
        public static T GetAttribute<T>(this MemberInfo o)
            where T : Attribute
        {
            if (o == null)
            {
                return null;
            }
            var attributes = o.GetCustomAttributes(typeof(T), true);
            return attributes.Length == 0 ? null : (T)attributes[0];
        }

        /// <summary>
        /// Null in gives null out; otherwise returns every T attribute on the assembly.
        /// </summary>
        public static object[] GetAttributes<T>(this Assembly o)
            where T : Attribute
        {
            return o != null ? o.GetCustomAttributes(typeof(T), true) : null;
        }

        /// <summary>
        /// Returns the first T attribute on the assembly, or null.
        /// </summary>
        public static T GetAttribute<T>(this Assembly o)
            where T : Attribute
        {
            var attributes = GetAttributes<T>(o);
            return (attributes != null && attributes.Length != 0) ? (T)attributes[0] : null;
        }

        /// <summary>
        /// Null in gives null out; otherwise returns every T attribute on the type, including
        /// inherited ones.
        /// </summary>
        public static object[] GetAttributes<T>(this Type o)
            where T : Attribute
        {
            return o != null ? o.GetCustomAttributes(typeof(T), true) : null;
        }

        /// <summary>
        /// Returns the first T attribute on the type or its bases, or null.
        /// </summary>
        public static T GetAttribute<T>(this Type o)
            where T : Attribute
        {
            var attributes = GetAttributes<T>(o);
            return (attributes != null && attributes.Length != 0) ? (T)attributes[0] : null;
        }

        /// <summary>
        /// Use this when the caller does not need the object that owns the property found.
        /// </summary>
        public static PropertyInfo FindProperty(object o, string strMember)
        {
            return FindProperty(ref o, strMember);
        }
        /// <summary>
        /// Walks a dotted property path from o and returns the PropertyInfo of the last segment. On
        /// return, o refers to the object that owns that property, so the caller can read or write
        /// it. For example, "Address.City" leaves o as the original o.Address and returns City.
        /// Intermediate values are read and their runtime types searched, so properties declared
        /// only on a subclass are found. An empty path returns null, and a null o throws at
        /// GetType.
        /// </summary>
        public static PropertyInfo FindProperty(ref object o, string strMember)
        {
            Type t = o.GetType();
            if (!string.IsNullOrEmpty(strMember))
            {
                string[] astrMembers = strMember.Split('.');
                PropertyInfo pi = null;
                for (int i = 0; i < astrMembers.Length; i++)
                {
                    string str = astrMembers[i];
                    if (t != null)
                    {
                        pi = t.GetProperty(str,
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                                | BindingFlags.FlattenHierarchy | BindingFlags.GetProperty);
                        t = (pi == null ? null : pi.PropertyType);
                        // The comparison is by position, so only the last segment stops the
                        // descent. A missing intermediate property leaves pi null and t null.
                        if (pi != null && i != astrMembers.Length - 1)
                        {
                            o = pi.GetValue(o, null);
                            // When an intermediate value is null, the walk continues on the
                            // declared property type, so a PropertyInfo can still be returned
                            // while o is null.
                            if (o != null)
                            {
                                t = o.GetType();
                            }
                        }
                    }
                }
                return pi;
            }
            return null;
        }

        /// <summary>
        /// True when the path resolves to a property that has a setter; a null object or empty path
        /// gives false.
        /// </summary>
        public static bool CanSetProperty(object o, string strMember)
        {
            if (!string.IsNullOrEmpty(strMember) && o != null)
            {
                PropertyInfo pi = FindProperty(ref o, strMember);
                return (pi != null && pi.CanWrite);
            }
            return false;
        }
        /// <summary>
        /// FindProperty moves o to the owner of the last property, and v is written there. Paths
        /// that do not resolve, or that end in a read-only property, are ignored.
        /// </summary>
        public static void SetProperty(object o, string strMember, object v)
        {
            if (!string.IsNullOrEmpty(strMember) && o != null)
            {
                PropertyInfo pi = FindProperty(ref o, strMember);
                if (pi != null && pi.CanWrite)
                {
                    pi.SetValue(o, v, null);
                }
            }
        }

        /// <summary>
        /// Sets an instance field by simple name on o's runtime type; dotted paths are not
        /// followed, and private fields declared on base classes are not found.
        /// </summary>
        public static void SetField(object o, string strMember, object v)
        {
            if (!string.IsNullOrEmpty(strMember) && o != null)
            {
                o.GetType().GetField(strMember, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(o, v);
            }
        }

        /// <summary>
        /// Separator for the terms of a conjunction in Get's member expressions.
        /// </summary>
        private static readonly string[] AndOperator = new string[] { "&&" };
        public static object Get(object o, string strMember)
        {
            return Get(o, strMember, null);
        }
        public delegate void GetMemberCallback(object o, MemberInfo mi, bool fLeafMember);
        /// <summary>
        /// Evaluates an expression on o. Terms are joined by "&amp;&amp;", each may start with '!',
        /// and each is a dotted path, e.g. "IsOpen &amp;&amp; !Panel.Visible". Every segment tries
        /// a readable property, then a method, then a field, on the current value's runtime type. A
        /// single term returns its value as it is, while several terms are combined as booleans. An
        /// unresolved segment or a null term yields null, and a null o or empty text returns o
        /// unchanged.
        /// </summary>
        public static object Get(object o, string _strMember, params object[] p)
        {
            if (!string.IsNullOrEmpty(_strMember) && o != null)
            {
                Type[] types = null;

                if (p != null)
                {
                    types = new Type[p.Length];
                    for (int i = 0; i < p.Length; i++)
                    {
                        types[i] = p[i].GetType();
                    }
                }

                object oSum = null;
                string[] AnOr = _strMember.Split(AndOperator, StringSplitOptions.RemoveEmptyEntries);
                foreach (string strMemberOuter in AnOr)
                {
                    string strMember = strMemberOuter.Trim();
                    bool fNegate = strMember[0] == '!';
                    if (fNegate)
                    {
                        strMember = strMember.Substring(1);
                    }
                    string[] astrMembers = strMember.Split('.');
                    object oRes = o;
                    foreach (string str in astrMembers)
                    {
                        if (oRes != null)
                        {
                            PropertyInfo pi = oRes.GetType().GetProperty(str,
                                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            if (pi != null && pi.CanRead)
                            {
                                // Only indexed properties receive p; plain properties are read
                                // with no index arguments.
                                int cParams = pi.GetIndexParameters().GetLength(0);

                                oRes = pi.GetValue(oRes, cParams == 0 ? null : p);
                            }
                            else
                            {
                                MethodInfo method = oRes.GetType().GetMethod(str,
                                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                                if (method != null)
                                {
                                    method.GetParameters().GetLength(0);
                                    // p is the whole argument list for the call, so a
                                    // parameterless method needs p to be null or empty; the
                                    // two-argument Get passes null.
                                    oRes = method.Invoke(oRes, p);
                                }
                                else
                                {
                                    FieldInfo fi = oRes.GetType().GetField(str,
                                        BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                                    if (fi != null)
                                    {
                                        oRes = fi.GetValue(oRes);
                                    }
                                    else
                                    {
                                        return null;
                                    }
                                }
                            }
                        }
                    }

                    // Negation applies only to a non-null value, and that value must be a bool;
                    // "!IsOpen" with IsOpen false gives true.
                    object oCheck = fNegate && oRes != null ? !((bool)oRes) : oRes;
                    if (oCheck == null)
                    {
                        return null;
                    }
                    if (oSum == null)
                    {
                        oSum = oCheck;
                    }
                    else
                    {
                        // Every term is evaluated, with no short-circuit, and each must yield a
                        // bool once a second term appears. "A && B" with A true and B false gives
                        // false.
                        oSum = ((bool)oSum) && ((bool)oCheck);
                    }
                }
                return oSum;
            }
            return o;
        }

        /// <summary>
        /// Walks the path with the callback, and methods are allowed.
        /// </summary>
        public static object Get(object o, string strMember, out bool fFoundMember, GetMemberCallback gmc)
        {
            return Get(o, strMember, out fFoundMember, gmc, true);
        }
        /// <summary>
        /// Walks a dotted path like Get above, but without "&amp;&amp;" or '!'. Before each member
        /// is read, gmc receives the owning object, the member and whether it is the last segment.
        /// Static members are found as well as instance ones. A method is used only when
        /// fAllowMethods is set: it is looked up public by name and invoked with no arguments.
        /// fFoundMember ends false for a null o, an empty path or an unresolved segment. A null
        /// intermediate value stops the reads, returns null and leaves fFoundMember true.
        /// </summary>
        public static object Get(object o, string strMember, out bool fFoundMember, GetMemberCallback gmc, bool fAllowMethods)
        {
            fFoundMember = !string.IsNullOrEmpty(strMember) && o != null;
            if (fFoundMember)
            {
                object oRes = o;

                string[] astrMembers = strMember.Split('.');
                for (int iMember = 0; iMember < astrMembers.Length; iMember++)
                {
                    string str = astrMembers[iMember];
                    if (oRes != null)
                    {
                        Type tRes = oRes.GetType();

                        // A property declared on the runtime type itself is preferred, and the
                        // search widens to inherited properties only when none is declared there.
                        PropertyInfo pi = tRes.GetProperty(str,
                            BindingFlags.DeclaredOnly |
                            BindingFlags.Public | BindingFlags.Instance |
                            BindingFlags.Static | BindingFlags.NonPublic);
                        if (pi == null)
                        {
                            pi = tRes.GetProperty(str,
                            BindingFlags.Public | BindingFlags.Instance |
                            BindingFlags.Static | BindingFlags.NonPublic);
                        }
                        if (pi != null && pi.CanRead)
                        {
                            if (gmc != null)
                            {
                                gmc(oRes, pi, iMember == astrMembers.Length - 1);
                            }
                            oRes = pi.GetValue(oRes, null);
                        }
                        else
                        {
                            MethodInfo method = fAllowMethods ? tRes.GetMethod(str) : null;
                            if (method != null)
                            {
                                if (gmc != null)
                                {
                                    gmc(oRes, method, iMember == astrMembers.Length - 1);
                                }
                                oRes = method.Invoke(oRes, null);
                            }
                            else
                            {
                                FieldInfo fi = tRes.GetField(str,
                                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                                if (fi != null)
                                {
                                    if (gmc != null)
                                    {
                                        gmc(oRes, fi, iMember == astrMembers.Length - 1);
                                    }
                                    oRes = fi.GetValue(oRes);
                                }
                                else
                                {
                                    fFoundMember = false;
                                    return null;
                                }
                            }
                        }
                    }
                }
                return oRes;
            }
            return null;
        }

        /// <summary>
        /// Computes the type a dotted path would produce, with no instance. Each segment is taken
        /// as a public readable property, then a public method's return type, then an instance
        /// field. Declared types are used, so members that exist only on a subclass are not found.
        /// An unresolved segment gives null, and a null type or empty path returns t unchanged.
        /// </summary>
        public static Type Get(Type t, string strMember)
        {
            if (!string.IsNullOrEmpty(strMember) && t != null)
            {
                Type tRes = t;

                string[] astrMembers = strMember.Split('.');
                foreach (string str in astrMembers)
                {
                    PropertyInfo pi = tRes.GetProperty(str);
                    if (pi != null && pi.CanRead)
                    {
                        tRes = pi.PropertyType;
                    }
                    else
                    {
                        // Methods and fields are looked up on the current type tRes.
                        MethodInfo method = tRes.GetMethod(str);
                        if (method != null)
                        {
                            tRes = method.ReturnType;
                        }
                        else
                        {
                            FieldInfo fi = tRes.GetField(str, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                            if (fi != null)
                            {
                                tRes = fi.FieldType;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
                return tRes;
            }
            return t;
        }
        /// <summary>
        /// Empty signature that GetMethod uses when no parameter types are given.
        /// </summary>
        private static Type[] noArguments = new Type[0];
        /// <summary>
        /// Looks for the public constructor whose parameter types are the runtime types of oArgs
        /// and invokes it. When none matches, Verify.Assert reports it and null is returned.
        /// </summary>
        public static object CreateInstance(this Type t, params object[] oArgs)
        {
            if (t != null)
            {
                ConstructorInfo ci = t.GetConstructor(ToTypeArray(oArgs));
                Verify.Assert(ci != null);
                if (ci != null)
                {
                    return ci.Invoke(oArgs);
                }
            }
            return null;
        }

        /// <summary>
        /// Maps each element to its runtime type; a null array gives null, and a null element
        /// throws at GetType.
        /// </summary>
        public static Type[] ToTypeArray(this object[] oa)
        {
            Type[] a = null;
            if (oa != null)
            {
                a = new Type[oa.Length];
                for (int i = 0; i < oa.Length; i++)
                {
                    a[i] = oa[i].GetType();
                }
            }
            return a;
        }
        /// <summary>
        /// Removes a leading assembly name, compared without regard to case, plus the dot after it,
        /// then writes nested types with '.' instead of '+'. For example, "Foo.Ui.Forms.Main+Tab"
        /// in assembly "Foo.Ui" becomes "Forms.Main.Tab".
        /// </summary>
        public static string GetTypeNameWithNamespace(this Type type)
        {
            string strAssemblyName = type.Assembly.GetName().Name;
            string strRet = type.FullName;
            if (strRet.StartsWith(strAssemblyName, StringComparison.InvariantCultureIgnoreCase))
            {
                strRet = strRet.Substring(strAssemblyName.Length + 1);
            }
            return strRet.Replace("+", ".");
        }

        private static readonly Dictionary<Assembly, Type[]> dctAssemblyTypeCache = new Dictionary<Assembly, Type[]>();
        /// <summary>
        /// Searches every type of a by name suffix; GetTypes throws ReflectionTypeLoadException
        /// when some types cannot be loaded.
        /// </summary>
        public static Type FindType(string strType, Assembly a)
        {
            return FindType(a.GetTypes(), strType);
        }

        /// <summary>
        /// Matches strType against the end of each full name, after a '.' or '+', so "Outer.Inner"
        /// finds "Ns.Outer.Inner". If nothing matches, the last remaining dot is turned into '+'
        /// and the search repeats: "A.B.C" is tried as "A.B+C" and then as "A+B+C". It stops at a
        /// match or when no dots remain. The first match in array order wins.
        /// </summary>
        private static Type FindType(Type[] atypes, string strType)
        {
            Type type = null;
            while (type == null)
            {
                // perhaps the class name is a parent class?
                foreach (Type t in atypes)
                {
                    if (t.FullName.EndsWith("." + strType) || t.FullName.EndsWith("+" + strType))
                    {
                        type = t;
                        break;
                    }
                }
                int iDotLast = strType.LastIndexOf(".");
                if (type != null || iDotLast < 0)
                {
                    break;
                }
                strType = strType.Substring(0, iDotLast) + "+" + strType.Substring(iDotLast + 1);
            }
            return type;
        }

		/// <summary>
		/// Resolves a dotted nested-type name relative to t. For each segment, t and then each of
		/// its base classes is searched, and the walk moves into a member only when it is the
		/// single member with that name and is a type. A segment found nowhere leaves t null, and
		/// later segments keep it null. A null t falls back to searching all loaded assemblies for
		/// the full text.
		/// </summary>
		public static Type FindType(Type t, string _strType)
		{
			if (t == null)
			{
				return FindType(_strType, true);
			}
			string[] astrType = _strType.Split('.');
			for (int i = 0; i < astrType.Length; i++)
			{
				string strType = astrType[i];
				while (t != null)
				{
					MemberInfo[] ami = t.FindMembers(MemberTypes.All,
						BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static,
						(info, criteria) => info.Name == strType,
						null);
					if (ami.Length == 1 && ami[0] is Type)
					{
						t = (Type)ami[0];
						break;
					}
					t = t.BaseType;
				}
			}
			return t;
		}

        /// <summary>
        /// Goes through the assemblies loaded in the current domain and skips global assembly cache
        /// ones unless fSearchAllAssemblies is set. Each assembly is asked for the exact full name
        /// first, then searched by suffix. The first assembly that yields a type wins, so the
        /// result follows load order.
        /// </summary>
        public static Type FindType(string strTypeName, bool fSearchAllAssemblies)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (fSearchAllAssemblies || !a.GlobalAssemblyCache)
                {
                    Type t = a.GetType(strTypeName);
                    if (t == null)
                    {
                        t = FindType(strTypeName, a);
                    }
                    if (t != null)
                    {
                        return t;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// GetField, GetProperty and GetMethod serve the generated builders, which look members up
        /// by name once. A member that does not exist (yet) is reported to the trace and null is
        /// returned, so the builder still loads and the expression over it reads null.
        /// </summary>
        public static FieldInfo GetField(Type type, string name)
        {
            // Enum members are static fields, so enums are searched for static fields; other types
            // only for instance fields.
            FieldInfo fi = type.GetField(name,
                (type.IsEnum ? BindingFlags.Static : BindingFlags.Instance) | BindingFlags.NonPublic | BindingFlags.Public);
            if (fi == null) Trace.WriteLine(string.Format("No field {0}.{1}", type.FullName, name));
            return fi;
        }
        public static PropertyInfo GetProperty(Type type, string name)
        {
            // Only the first property with the name is used. A missing property is reported, and
            // null is returned.
            PropertyInfo pi = (PropertyInfo)type.FindMembers(MemberTypes.Property,
                BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance,
                delegate(MemberInfo mi, object o)
                {
                    return mi.Name == name;
                },
                null).FirstOnly();
            if (pi == null) Trace.WriteLine(string.Format("No property {0}.{1}", type.FullName, name));
            return pi;
        }
        /// <summary>
        /// Matches exactly the given parameter types and finds static or instance methods; a null
        /// array means no parameters.
        /// </summary>
        public static MethodInfo GetMethod(Type type, string name, Type[] parameters)
        {
            MethodInfo mi = type.GetMethod(name,
                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance,
                    null, parameters == null ? noArguments : parameters, null);
            if (mi == null) Trace.WriteLine(string.Format("No method {0}.{1}", type.FullName, name));
            return mi;
        }
        /// <summary>
        /// The method that takes no arguments, as GetMethod(type, name, null).
        /// </summary>
        public static MethodInfo GetMethod(Type type, string name)
        {
            return GetMethod(type, name, null);
        }
    }
}
