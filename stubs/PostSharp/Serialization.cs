// Stand-in for PostSharp's aspect serialisation types (the library is not served by any registry),
// written from the way IxmeRaStdlib/src/Stdlib/Attributes.cs uses them. Nothing weaves or serialises
// aspects at build time; these types only let the aspects' serialisers compile and be called.
using System;
using System.Collections.Generic;

namespace PostSharp.Serialization
{
    /// <summary>Names the serialiser type of an aspect.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    public class SerializerAttribute : Attribute
    {
        public SerializerAttribute(Type serializerType)
        {
            SerializerType = serializerType;
        }

        public Type SerializerType { get; private set; }
    }

    /// <summary>Passed to an aspect's deserialising constructor.</summary>
    public sealed class PortableFormatterConstructorContext
    {
    }

    public interface IArgumentsWriter
    {
        void SetValue(string name, object value, string scope = null);
    }

    public interface IArgumentsReader
    {
        T GetValue<T>(string name, string scope = null);
    }

    /// <summary>Writes and reads an aspect's state as named values.</summary>
    public abstract class ReferenceTypeSerializer
    {
        public abstract object CreateInstance(Type type, IArgumentsReader constructorArguments);

        public abstract void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments);

        public abstract void DeserializeFields(object obj, IArgumentsReader initializationArguments);
    }
}
