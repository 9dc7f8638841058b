/*
 * Marks classes, structs and enums with an optional scope and name. TypeName reads the attribute
 * from a type and returns its name, or the type's namespace-qualified name when the attribute is
 * absent.
 */
using System;

namespace IxmeRa.Stdlib {
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum,
                    Inherited = true)]
    public class EnableTypeLookupAttribute : Attribute {
        public readonly TypeLookupScope TypeLookupScope;

        /// <summary>
        /// Leaves TypeLookupScope at the enum's default value.
        /// </summary>
        public EnableTypeLookupAttribute() { }
        public EnableTypeLookupAttribute(TypeLookupScope tls) { 
            TypeLookupScope = tls;
        }

        public string Name { get; set; }

        public string GetName(Type type) {
            // Stores the computed name on this attribute instance, so the first type passed fixes
            // the result of every later call.
            if (Name == null) Name = Reflection.GetTypeNameWithNamespace(type);
            return Name;
        }

        public static string TypeName(Type t) {
            var attribute = Reflection.GetAttribute<EnableTypeLookupAttribute>(t);
            return attribute != null ? attribute.GetName(t) : Reflection.GetTypeNameWithNamespace(t);
        }
    }
}
