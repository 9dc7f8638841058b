/*
 * Keeps name-to-type registries for types in "IxmeRa." assemblies that opt in through
 * EnableTypeLookupAttribute: one global map and one map per assembly, chosen by the attribute's
 * scope. It also records static fields marked PersistGlobalAttribute, with their values. The maps
 * are filled either by BuildTypeDictionary's scan of loaded assemblies, which the Find overloads
 * without a scope type trigger on first use, or by running the text from BuildTypeDictionaryCode.
 * That text calls CreateDictionaries and then AddType and AddGlobalPersistentValue to reproduce
 * the current contents. CreateDictionaries must run before AddType, because both type maps start
 * null.
 */
using IxmeRa.Stdlib.Persistence;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace IxmeRa.Stdlib
{
    public static class TypeLookup
    {
        /// <summary>
        /// Null until built; the Find overloads test it to start the scan lazily.
        /// </summary>
        public static Dictionary<string, Type> Types;
        /// <summary>
        /// Per-assembly maps for Assembly-scoped types, created together with Types.
        /// </summary>
        private static Dictionary<Assembly, Dictionary<string, Type>> AssemblyTypes;

        /// <summary>
        /// Exact, case-sensitive lookup in the global map; an unknown name gives null.
        /// </summary>
        public static Type Find(string name)
        {
            if (Types == null)
            {
                BuildTypeDictionary();
            }
            return Find(Types, name);
        }

        private static Type Find(Dictionary<string, Type> types, string name)
        {
            Type t;
            types.TryGetValue(name, out t);
            return t;
        }

        /// <summary>
        /// With a scope named "Forms.Main" and the name "Tab", the key looked up is
        /// "Forms.Main.Tab".
        /// </summary>
        public static Type Find(Type scope, string name)
        {
            // Nested types are registered under "Outer.Inner", as GetTypeNameWithNamespace names
            // them.
            return Find(Reflection.GetTypeNameWithNamespace(scope) + "." + name);
        }
        /// <summary>
        /// Searches only a's map; an assembly with no Assembly-scoped types gives null.
        /// </summary>
        public static Type Find(string name, Assembly a)
        {
            if (Types == null)
            {
                BuildTypeDictionary();
            }
            Dictionary<string, Type> assemblyTypes;
            return AssemblyTypes.TryGetValue(a, out assemblyTypes) ? Find(assemblyTypes, name) : null;
        }

        /// <summary>
        /// Replaces both type maps with empty ones, dropping everything registered before.
        /// </summary>
        public static void CreateDictionaries()
        {
            Types = new Dictionary<string, Type>(1024);
            AssemblyTypes = new Dictionary<Assembly, Dictionary<string, Type>>(32);
        }

        /// <summary>
        /// Creates the assembly's map on first use; a duplicate name within one assembly throws
        /// from Dictionary.Add.
        /// </summary>
        public static void AddType(string name, Type type, Assembly assembly)
        {
            Dictionary<string, Type> types;
            if (!AssemblyTypes.TryGetValue(assembly, out types))
            {
                AssemblyTypes.Add(assembly, types = new Dictionary<string, Type>(256));
            }
            types.Add(name, type);
        }
        /// <summary>
        /// A name already present in the global map throws.
        /// </summary>
        public static void AddType(string name, Type type)
        {
            Types.Add(name, type);
        }

        /// <summary>
        /// Scans the domain's assemblies plus any passed in, keeping non-GAC ones whose simple name
        /// starts with "IxmeRa.". A non-generic type is registered when it has
        /// EnableTypeLookupAttribute and lacks DisableTypeLookupAttribute. A type named exactly
        /// Resources without the attribute is treated as Assembly-scoped, so each assembly's
        /// Resources class goes into its own map instead of clashing in the global one.
        /// </summary>
        public static void BuildTypeDictionary(params Assembly[] assemblies)
        {
            CreateDictionaries();

            Regex regex = new Regex("^(Resources)$");
            var enableTypeLookupAttribute = new EnableTypeLookupAttribute(TypeLookupScope.Assembly);

            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies().Union(assemblies).Distinct())
            {
                if (!a.GlobalAssemblyCache && a.GetName().Name.StartsWith("IxmeRa."))
                {
                    Trace.WriteLine(a.FullName);

                    foreach (Type type in a.GetTypes())
                    {
                        if (!type.IsGenericType)
                        {
                            EnableTypeLookupAttribute etla = type.GetAttribute<EnableTypeLookupAttribute>();
                            if (etla == null && regex.IsMatch(type.Name))
                            {
                                etla = enableTypeLookupAttribute;
                            }
                            if (etla != null && type.GetAttribute<DisableTypeLookupAttribute>() == null)
                            {
                                if (etla.TypeLookupScope == TypeLookupScope.Assembly)
                                {
                                    // The name comes from the attribute, so two types in one map
                                    // must not share a name.
                                    AddType(etla.GetName(type), type, a);
                                }
                                else
                                {
                                    AddType(etla.GetName(type), type);
                                }
                            }
                        }

                        // Persisted static fields are collected from types without open generic
                        // parameters, and their current values are captured at registration time.
                        foreach (FieldInfo member in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                        {
                            PersistGlobalAttribute pga = member.GetAttribute<PersistGlobalAttribute>();
                            if (pga != null && !type.ContainsGenericParameters)
                            {
                                AddGlobalPersistent(pga.Name, member);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Field behind each persisted name; filled during the scan and read when code is
        /// generated.
        /// </summary>
        public static Dictionary<string, FieldInfo> GlobalPersistentObjects = new Dictionary<string, FieldInfo>();
        /// <summary>
        /// Value for each persisted name. CreateDictionaries does not clear these two maps, so a
        /// name added again throws.
        /// </summary>
        public static Dictionary<string, object> GlobalPersistentObjectInstances = new Dictionary<string, object>();
        public static void AddGlobalPersistent(string name, FieldInfo member)
        {
            GlobalPersistentObjects.Add(name, member);
            // The field is static, so it is read with a null instance; its value is captured once,
            // and later assignments are not reflected.
            AddGlobalPersistentValue(name, member.GetValue(null));
        }

        public static void AddGlobalPersistentValue(string name, object value)
        {
            GlobalPersistentObjectInstances.Add(name, value);
        }

        /// <summary>
        /// Builds C# statements that recreate the current registries without a scan: global types
        /// first, then each assembly's types, then each persisted value read back from its field by
        /// name. '+' in nested type names is replaced by '.' so the text compiles as source.
        /// </summary>
        public static string BuildTypeDictionaryCode()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("\tTypeLookup.CreateDictionaries();\n\n");

            BuildTypeDictionaryCode(sb, Types, null);

            foreach (Assembly a in AssemblyTypes.Keys)
            {
                BuildTypeDictionaryCode(sb, AssemblyTypes[a], a);
            }

            foreach (KeyValuePair<string, FieldInfo> kv in GlobalPersistentObjects)
            {
                sb.AppendFormat("TypeLookup.AddGlobalPersistentValue(\"{2}\", {0}.{1});\n",
                    kv.Value.DeclaringType.FullName.Replace('+', '.'), kv.Value.Name, kv.Key);
            }

            return sb.ToString();
        }

        private static void BuildTypeDictionaryCode(StringBuilder sb, Dictionary<string, Type> types, Assembly a)
        {
            foreach (string key in types.Keys)
            {
                // Per-assembly entries also pass typeof(X).Assembly, so each one is added back to
                // the map of the assembly that declares it.
                sb.AppendFormat(a == null
                   ? "\tTypeLookup.AddType(\"{0}\", typeof({1}));\n"
                   : "\tTypeLookup.AddType(\"{0}\", typeof({1}), typeof({1}).Assembly);\n",
                   key, types[key].FullName.Replace('+', '.'));
            }
            sb.AppendLine();
        }
    }
}
