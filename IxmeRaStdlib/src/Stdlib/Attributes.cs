/*
 * Defines PostSharp aspects that are woven into methods. One writes an indented trace line on each
 * method entry, using a per-thread depth counter. Another wraps a call and, when the call throws,
 * appends to the exception's Data a line with the method name and a message template filled from
 * the instance and argument values, while the exception keeps travelling up the stack. Each aspect
 * has a serializer class that PostSharp uses to rebuild it: CreateInstance goes through the
 * protected context constructor, and DeserializeFields restores stored fields, which only the
 * exception aspect has.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Windows.Forms;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

using PostSharp.Aspects;
using PostSharp.Aspects.Dependencies;
using PostSharp.Extensibility;
using PostSharp.Serialization;

namespace IxmeRa.Stdlib
{
    [SerializerAttribute(typeof(TraceMethodCalls.Serializer))]
    public class TraceMethodCalls : OnMethodBoundaryAspect
    {
        /// <summary>
        /// ThreadStatic gives each thread its own counter starting at zero, so nesting on one
        /// thread does not shift the indent on another.
        /// </summary>
        [ThreadStatic]
        static int indent;

        public TraceMethodCalls()
        {
        }

        protected TraceMethodCalls(PortableFormatterConstructorContext context)
        {
        }

        public override void OnEntry(MethodExecutionArgs args)
        {
            base.OnEntry(args);

            Type type = args.Method.ReflectedType;

            // Each unfinished traced call adds one leading space; a method reached two traced
            // levels deep prints two spaces before its name.
            Trace.WriteLine(new string(' ', indent) + args.Method.DeclaringType.Name + "." + args.Method.Name);
            // The indent is kept per thread, so each thread's output shows its own nesting,
            // though lines from threads tracing at the same time may interleave.
            indent++;
        }

        public override void OnExit(MethodExecutionArgs args)
        {
            base.OnEntry(args);

            indent--;
        }

        public class Serializer : ReferenceTypeSerializer
        {
            public override void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
            {
                var ta = (TraceMethodCalls)obj;
            }

            public override void DeserializeFields(object obj, IArgumentsReader initializationArguments)
            {
                var ta = (TraceMethodCalls)obj;
            }

            public override object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                return new TraceMethodCalls(null);
            }
        }
    }

    /// <summary>
    /// The dependency orders this aspect before TraceMethodCalls when both are applied to the same
    /// method.
    /// </summary>
    [AspectTypeDependency(AspectDependencyAction.Order, AspectDependencyPosition.Before, typeof(TraceMethodCalls))]
    [SerializerAttribute(typeof(IncludeInExceptionAttribute.Serializer))]
    public class IncludeInExceptionAttribute : MethodInterceptionAspect
    {
        public string Message;

        public IncludeInExceptionAttribute(string message)
        {
            this.Message = message;
        }

        protected IncludeInExceptionAttribute(PortableFormatterConstructorContext context)
        {
        }

        public override void OnInvoke(MethodInterceptionArgs args)
        {
            // The filter runs AddToException while the throwing frames are still on the stack and
            // gets false back, so the catch block is not entered and the original exception
            // propagates with only its Data changed.
            try
            {
                args.Proceed();
            }
            catch (Exception e) when (AddToException(e, args))
            {
            }
        }

        private bool AddToException(Exception e, MethodInterceptionArgs args)
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            ParameterInfo[] parameters = args.Method.GetParameters();
            // The key "this" maps to the instance, and each parameter name maps to its argument;
            // these are the names a message template can refer to.
            d.Add("this", args.Instance);
            for (int n = 0; n < parameters.Length; ++n)
                d.Add(parameters[n].Name, args.Arguments[n]);
            string callStack = args.Method.DeclaringType.Name + "." + args.Method.Name
                + "(" + Substitute(Message, d) + ")\n";
            // Lines accumulate across frames: each intercepted method the exception passes through
            // appends its own line, innermost first, e.g. "Repo.Load(id=5)\n" and then the
            // caller's line.
            string existingStack = (string)e.Data["CallStackWithValues"] ?? "";
            e.Data["CallStackWithValues"] = existingStack + callStack;
            return false;

        }

        private object GetValue(string field, Dictionary<string, object> d)
        {
            // Resolves a dotted path. The first segment must be a dictionary key. Each later
            // segment is looked up on the current object as a property, then as a field, then as a
            // parameterless method, public or not; once a value is null, the remaining segments
            // are skipped.
            string[] parts = field.Split('.');
            object destObj = null;
            for (int n = 0; n < parts.Length; ++n)
            {
                string currentField = parts[n];
                if (n == 0)
                {
                    Verify.Assert(d.ContainsKey(currentField));
                    destObj = d[currentField];
                }
                else if (destObj != null)
                {

                    var prop = destObj.GetType().GetProperty(currentField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    if (prop != null)
                        destObj = prop.GetValue(destObj, null);
                    else
                    {
                        var field2 = destObj.GetType().GetField(currentField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                        if (field2 != null)
                            destObj = field2.GetValue(destObj);
                        else
                        {
                            var method = destObj.GetType().GetMethod(currentField, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new Type[0], null);
                            // If no member matches, the whole path comes back as text in braces,
                            // e.g. "{order.Missing}", instead of an exception.
                            if (method != null)
                                destObj = method.Invoke(destObj, new object[0]);
                            else
                                return "{" + field + "}";
                        }
                    }
                }
            }

            return destObj;
        }
        
        // {Inner.Value}
        // {Inner.Value:0.00}
        private string Substitute(string str, Dictionary<string, object> d)
        {
            // Replaces each {path} or {path:format} in the template with the formatted value. For
            // example, with id equal to 2, "{id:0.00}" becomes "2.00": the colon ends the path,
            // and the text up to the closing brace becomes the format "{0:0.00}".
            int i = 0;
            do
            {
                i = str.IndexOf("{", i);
                if (i >= 0)
                {
                    int j = str.IndexOf("}", i + 1);
                    int semi = str.IndexOf(':', i + 1);
                    // A colon after the closing brace belongs to later text, so it is ignored for
                    // this placeholder.
                    if (semi > j)
                        semi = -1;
                    string field = str.Substring(i + 1, (semi == -1 ? j : semi) - (i + 1));
                    string formatStr = semi == -1 ? "{0}" : "{0:" + str.Substring(semi + 1, j - (semi + 1)) + "}";
                    string val;

                    // A placeholder whose path does not start with a letter or underscore, such as
                    // "{0}", is written back unchanged.
                    if (!Char.IsLetter(field[0]) && field[0] != '_')
                        val = "{" + str.Substring(i + 1, j - (i + 1)) + "}";
                    else
                    {
                        var ob = GetValue(field, d);
                        val = String.Format(formatStr, ob);

                    }
                    str = str.Substring(0, i) + val + str.Substring(j + "}".Length);
                    // Scanning resumes after the inserted text, so braces that come from a
                    // substituted value are not expanded again.
                    i = i + val.Length;
                }
            }
            while (i >= 0 && i < str.Length);

            return str;
        }


        public class Serializer : ReferenceTypeSerializer
        {
            public override void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
            {
                var ta = (IncludeInExceptionAttribute)obj;
                // Message is the only state carried over; it is stored under its own name and read
                // back by DeserializeFields.
                initializationArguments.SetValue("Message", ta.Message, "IxmeRa.Stdlib.IncludeInExceptionAttribute");
            }

            public override void DeserializeFields(object obj, IArgumentsReader initializationArguments)
            {
                var ta = (IncludeInExceptionAttribute)obj;
                ta.Message = initializationArguments.GetValue<string>("Message", "IxmeRa.Stdlib.IncludeInExceptionAttribute");
            }

            public override object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                return new IncludeInExceptionAttribute((PortableFormatterConstructorContext)null);
            }
        }
    }

    [SerializerAttribute(typeof(TrackMethodCalls.Serializer))]
    public class TrackMethodCalls : OnMethodBoundaryAspect
    {
        public TrackMethodCalls()
        {
        }

        protected TrackMethodCalls(PortableFormatterConstructorContext context)
        {
        }

        public static void Track(string name, object value)
        {
        }


        public class Serializer : ReferenceTypeSerializer
        {
            public override void SerializeObject(object obj, IArgumentsWriter constructorArguments, IArgumentsWriter initializationArguments)
            {
                var ta = (TrackMethodCalls)obj;
            }

            public override void DeserializeFields(object obj, IArgumentsReader initializationArguments)
            {
                var ta = (TrackMethodCalls)obj;
            }

            public override object CreateInstance(Type type, IArgumentsReader constructorArguments)
            {
                return new TrackMethodCalls(null);
            }
        }
    }
}
