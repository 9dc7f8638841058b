/*
 * Finds, within one assembly, the class whose association attribute names a given type, and caches
 * the answer in a static dictionary keyed by the looked-up type and the attribute type. The first
 * matching class found while scanning the assembly's types is stored and returned. When none
 * matches, null is returned and nothing is cached, so a later call scans the assembly again.
 */
using SWF=System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.Reflection;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib;

namespace IxmeRa.Stdlib {
	// Use this when you want to find the implementation of a given interface
    [AttributeUsage(AttributeTargets.Class)]
    public class TypeAssociationAttribute : Attribute {
        public readonly Type Type; // The type we are associating with.

		public static Dictionary<TypeMapping, Type> dct = new Dictionary<TypeMapping, Type>();
		public struct TypeMapping : IEquatable<TypeMapping> {
			public Type t, tAttribute;

			public bool Equals(TypeMapping other) {
				return t==other.t && tAttribute==other.tAttribute;
				}

			public override int GetHashCode() {
				return t.GetHashCode() + tAttribute.GetHashCode();
				}
			}

        public TypeAssociationAttribute(Type _forType) {
            Type = _forType;
        }

        public static Type GetAssociated<T>(Type typeFor) {
            // GetCallingAssembly gives the assembly that called this overload, so by default the
            // search covers the caller's own types.
            return GetAssociated<T>(typeFor, Assembly.GetCallingAssembly());
        }

        public static Type GetAssociated<T>(Type typeFor, Assembly a) {
			Type type;
			if (!dct.TryGetValue(new TypeMapping {t=typeFor, tAttribute=typeof(T) }, out type)) {
				foreach (Type t in a.GetTypes()) {
					if (t.IsClass) {
						foreach (var aatt in t.GetCustomAttributes(typeof(T), true)) {
							TypeAssociationAttribute taatt = (TypeAssociationAttribute)aatt;
							if (taatt.Type == typeFor) {
								dct.Add(new TypeMapping {t=typeFor, tAttribute = typeof(T)}, t);
								return t;
								}
							}
						}
					}
				}
            return type;
            }
        }
	}
