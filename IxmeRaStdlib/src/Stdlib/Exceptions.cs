/*
 * Helpers for classifying, describing and guarding exceptions. Extension methods walk the
 * InnerException chain to spot DLL load and memory failures, and build text stack traces that
 * include IL and native offsets. A formatted trace can be stored in Exception.Data under one
 * shared key before a rethrow, and later trace lookups return that stored text instead of
 * rebuilding it. Wrapper methods run a delegate and then swallow the exception, show it to the
 * user, add context and rethrow, or pass it to ApplicationBase.Instance. A locked queue keeps the
 * latest timestamped notes.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Diagnostics;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Debugging;
using System.Windows.Forms;
using IxmeRa.Stdlib.UI;
using System.Text.RegularExpressions;

namespace IxmeRa.Stdlib
{
    public static class Exceptions
    {
        /// <summary>
        /// Exception.Data key holding a preserved trace string; Describe skips it when listing the
        /// other Data entries.
        /// </summary>
        private const string keyPreservedStackTrace = "PreservedStackTrace";
        /// <summary>
        /// Recurses before printing, so the innermost exception is written first. Each level writes
        /// "Inner " before recursing, so for a chain outer→mid→root the first line reads "Inner
        /// Inner Exception: root" and the next two lines have no prefix.
        /// </summary>
        public static void DumpTrace(this Exception e)
        {
            if (e.InnerException != null)
            {
                Trace.Write("Inner ");
                e.InnerException.DumpTrace();
            }
            Trace.WriteLine("Exception: " + e.Message);
            Trace.WriteLine(e.StackTrace);
            Trace.WriteLine("");
        }

        public static bool IsOutOfMemoryException(this Exception e)
        {
            //dll initialization reported "0x80070008 Not enough memory resources are available"
            // rather than OutOfMemoryException
            if (e is DllNotFoundException && e.Message.Contains("0x80070008")) return true;
            return e is OutOfMemoryException;
        }

        // Exception extension methods
        public static bool IsBlockedDllException(this Exception e, out string filename)
        {
            // Error codes searched for as text in the exception message, ignoring case.
            var errs = new[] { "0x80070005", "0x800704EC", "0x800711C7" };
            for (; e != null; e = e.InnerException)
            {
                // Checked first on every level of the chain, before the type filter below, so an
                // invalid-image load of a DLL that sits beside this assembly counts as blocked.
                if (IsUnloadableInstalledDll(e as FileLoadException, out filename))
                    return true;

                if (!(e is DllNotFoundException || e is FileLoadException))
                    continue;
                // The loop body returns on the first code found, so this acts as an any-match
                // test.
                foreach (var exceptionError in errs.Where(exceptionError => e.Message.IndexOf(exceptionError, StringComparison.OrdinalIgnoreCase) >= 0))
                {
                    var fileLoad = e as FileLoadException;
                    var match = Regex.Match(e.Message, @"[\w.-]+\.dll", RegexOptions.IgnoreCase);
                    // FileLoadException.FileName may be an assembly display name, so only the text
                    // before the first comma is kept. Otherwise the first "*.dll" token in the
                    // message is used, or "" if there is none.
                    filename = fileLoad != null && !string.IsNullOrEmpty(fileLoad.FileName)
                        ? fileLoad.FileName.Split(',')[0]
                        : match.Success ? match.Value : "";
                    return true;
                }
            }
            filename = null;
            return false;
        }

        /// <summary>
        /// True only for a FileLoadException whose message contains the code and whose file exists
        /// in this assembly's directory. On true, filename holds the normalized file name.
        /// </summary>
        private static bool IsUnloadableInstalledDll(FileLoadException e, out string filename)
        {
            filename = null;
            const string eStatusInvalidImage = "0x80131621";
            if (e == null
                || string.IsNullOrEmpty(e.FileName)
                || e.Message.IndexOf(eStatusInvalidImage, StringComparison.OrdinalIgnoreCase) < 0)
            {
                return false;
            }
            var file = Path.GetFileName(e.FileName.Split(',')[0].Trim());
            if (!file.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                file += ".dll";

            // If GetDirectoryName returns null, the empty fallback makes this a path relative to
            // the current directory.
            if (!File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Exceptions).Assembly.Location) ?? "", file)))
                return false;

            filename = file;
            return true;
        }

        /// <summary>
        /// Looks for a FileNotFoundException in the chain whose normalized DLL name is listed in
        /// installedFiles. The first such match decides the result: true if the file is absent from
        /// this assembly's directory, false if present. In both cases filename is set.
        /// </summary>
        public static bool IsMissingDllException(this Exception e, IEnumerable<string> installedFiles, out string filename)
        {
            for (; e != null; e = e.InnerException)
            {
                var ee = e as FileNotFoundException;
                if (ee == null || string.IsNullOrEmpty(ee.FileName))
                    continue;
                var file = Path.GetFileName(ee.FileName.Split(',')[0].Trim());
                if (!file.EndsWith(".dll", StringComparison.OrdinalIgnoreCase))
                    file += ".dll";
                var binPath = Path.GetDirectoryName(typeof(Exceptions).Assembly.Location) ?? "";
                // installedFiles is enumerated again for each FileNotFoundException found in the
                // chain.
                foreach (var installed in installedFiles)
                {
                    if (!string.Equals(installed, file, StringComparison.OrdinalIgnoreCase))
                        continue;

                    filename = file;
                    return !File.Exists(Path.Combine(binPath, file));
                }
            }

            filename = null;
            return false;
        }

        /// <summary>
        /// Used by StackTraceWithOffsets: when a frame's method carries this attribute, that frame
        /// and all frames gathered before it are dropped from the text.
        /// </summary>
        public class IgnoreStackFramesBelowAttribute : Attribute
        {
            public IgnoreStackFramesBelowAttribute()
            {
            }
        }

        // Store stacktrace in the exception data so it can be shown later
        public static Exception PreserveStackTrace(this Exception ex)
        {
            // If a trace is already preserved, GetExceptionStackTraceWithOffsets returns it
            // unchanged, so the first preserved trace survives later calls.
            ex.Data[keyPreservedStackTrace] = GetExceptionStackTraceWithOffsets(ex);
            return ex;
        }

        public static Exception AddCallerStackAndPreserveStackTrace(this Exception ex)
        {
            // Skipping one frame leaves out this method, so the appended trace starts at the
            // caller. Repeated calls keep appending to the stored text.
            var adddiag = new StackTrace(1, true);
            var addstack = adddiag.StackTraceWithOffsets();
            var all = GetExceptionStackTraceWithOffsets(ex) + addstack;
            ex.Data[keyPreservedStackTrace] = all;
            return ex;
        }

        public static Exception InnerMost(this Exception e)
        {
            // Follows InnerException to the end of the chain. Throws if e itself is null.
            for (; e.InnerException != null; e = e.InnerException) ;
            return e;
        }

        // Ignore dummies and take the next; for convenience
        public static Exception IgnoreDummies(this Exception e)
        {
            // Unwraps only TargetInvocationException layers that have an inner exception. It stops
            // at the first other type, or at a wrapper with no inner.
            for (; e is TargetInvocationException && e.InnerException != null; e = e.InnerException) ;
            return e;
        }

        /// <summary>
        /// Recursion yields the deepest exception first. For Outer(Inner(Root)) the order is Root,
        /// Inner, Outer.
        /// </summary>
        public static IEnumerable<Exception> IterateInnerMostFirst(this Exception e)
        {
            if (e.InnerException != null)
                foreach (var inner in e.InnerException.IterateInnerMostFirst())
                    yield return inner;
            yield return e;
        }

        public static string GetExceptionMessage(this Exception e)
        {
            // Example output: "Exception type System.IO.IOException: message".
            return string.Format("Exception type {0}: {1}", e.GetType(), e.Message);
        }

        // Describe exception as a string
        public static string Describe(this Exception _e)
        {
            // For each exception, innermost first, this collects its header, its trace (preserved
            // if present), and its Data entries. Then it appends the stack of the current call.
            var all = "";
            foreach (var e in _e.IterateInnerMostFirst())
            {
                all += e.GetExceptionMessage() + "\n";
                all += GetExceptionStackTraceWithOffsets(e);
                all += "\n";
                foreach (var k in e.Data.Keys)
                {
                    if (k is string && (string)k == keyPreservedStackTrace) continue; // don't add showstack
                    all += string.Format("{0} = {1}\n", k, e.Data[k]);
                }
                all += "\n\n";
            }
            return all + "Exception trapped at:\n" + new StackTrace().StackTraceWithOffsets();
        }

        private static string GetExceptionStackTraceWithOffsets(Exception e)
        {
            // A preserved string wins over a trace rebuilt from the exception. A rethrow resets
            // the exception's own trace, which is why the stored text is kept.
            return (string)(e.Data[keyPreservedStackTrace] ?? new StackTrace(e, true).StackTraceWithOffsets());
        }

        public static string GetStackTraceWithOffsets(Exception e)
        {
            return GetExceptionStackTraceWithOffsets(e);
        }

        public static string StackTraceWithOffsets(this StackTrace st)
        {
            var s = "";
            // Skip further stack information if we hit a exception.IgnoreStackFramesBelow method
            var stop = false;
            // Frames run from the most recent call outward.
            var frames = st.GetFrames();
            if (frames == null || frames.Length == 0) return "No stack trace\n";
            foreach (var f in frames)
            {
                // Get method info and filter out unnecessary stuff
                var m = f.GetMethod();
                // Builds "Namespace.Type.Method", or only the method name when ReflectedType is
                // null.
                var mn = m == null ? "<unknown>" :
                    ((m.ReflectedType == null ? "" : m.ReflectedType.Namespace + "." + m.ReflectedType.Name + ".") + m.Name);
                // Frames whose name contains any _ignoreMethods entry are skipped.
                if (_ignoreMethods.AnyMatch(mn.Contains) || string.IsNullOrEmpty(mn))
                    continue;

                // Create stacktrace
                var line = "at " + mn + (m == null ? "" : "(" + m.GetParameters().MakeList(p => p.ToString()) + ") in " + m.Module.Name);
                line += " (IL offset: 0x" + f.GetILOffset().ToString("x") + ", Native offset: 0x" + f.GetNativeOffset().ToString("x");
                if (f.GetFileName() != null)
                    line += string.Format(" line {0}({1}, {2}", f.GetFileName(), f.GetFileLineNumber(), f.GetFileColumnNumber());
                s += line + ")\n";

                // Only the first attributed frame counts. Example: frames A, B[attr], C produce
                // only C's line, because B's line is added and then cleared.
                if (!stop && m != null && (m.GetAttribute<IgnoreStackFramesBelowAttribute>()) != null)
                {
                    s = "";     // remove all we've gathered so far
                    stop = true;
                }
            }
            return s;
        }

        // Handy Report exception for user
        public static bool ReportToUser(voidmethod vm)
        {
            try
            {
                vm.Invoke();
                return true;
            }
            catch (Exception e)
            {
                Report(e);
                return false;
            }
        }

        public static void Report(Exception e)
        {
            IxmeRaMessageBox.Show(e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        // Frames from these methods are left out of stack traces
        private static readonly string[] _ignoreMethods =
        {
            "System.Reflection.RuntimeMethodInfo.",
            "System.RuntimeMethodHandle.",
        };

        /// <summary>
        /// Shared by Note and RecentNotes; every access locks on the queue itself.
        /// </summary>
        private static readonly Queue<string> _notes = new Queue<string>();

        public static void Note(string note)
        {
            lock (_notes)
            {
                _notes.Enqueue(string.Format("{0:HH:mm:ss} {1}", DateTime.Now, note));
                // Keeps at most the 30 newest notes by discarding the oldest.
                while (_notes.Count > 30)
                    _notes.Dequeue();
            }
        }

        public static string RecentNotes
        {
            get
            {
                // Snapshot joined oldest first, taken under the lock.
                lock (_notes)
                    return string.Join("\n", _notes.ToArray());
            }
        }


        // Ignore exceptions
        [DebuggerStepThrough]
        public static void Ignore(voidmethod vm)
        {
            try
            {
                vm.Invoke();
            }
#pragma warning disable 168
            catch (Exception e)
            {
            }
#pragma warning restore 168
        }

        /// <summary>
        /// Any exception from vm is swallowed and default(T) is returned.
        /// </summary>
        public static T Ignore<T>(methodWithReturn<T> vm)
        {
            try
            {
                return vm.Invoke();
            }
#pragma warning disable 168
            catch (Exception e)
            {
                return default(T);
            }
#pragma warning restore 168
        }

        // Wrap exceptions

        public delegate void AddContextHandler(Exception e);

        /// <summary>
        /// If the handler itself throws, that failure is recorded under "AddContextException" and
        /// the original e is still returned, so callers can chain this into throw or
        /// HandleException.
        /// </summary>
        public static Exception AddContext(this Exception e, AddContextHandler gc)
        {
            try
            {
                // at time of calling, stack of error is known; any exceptions are ignored
                if (gc != null)
                    gc(e);
            }
            catch (Exception ee)
            {
                e.AddContext("AddContextException", ee.GetExceptionMessage());
            }
            return e;
        }

        /// <summary>
        /// Null values are not stored. With a null name, the first unused "Value#n" key is chosen:
        /// if Value#0 and Value#1 are set, the value goes under Value#2.
        /// </summary>
        public static Exception AddContext(this Exception e, string name, object value)
        {
            if (value != null)
            {
                if (name == null)
                {
                    var n = 0;
                    while (e.Data[name = string.Format("Value#{0}", n++)] != null) ;
                }

                e.Data[name] = value == null ? "null" : value.ToString();
            }
            return e;
        }

        /// <summary>
        /// Runs vm; an exception it throws is rethrown with the context values added to it.
        /// </summary>
        public static void AddContext(voidmethod vm, params object[] context)
        {
            try
            {
                vm();
            }
            catch (Exception e)
            {
                foreach (var value in context)
                    e.AddContext(null, value);
                // PreserveStackTrace runs before the rethrow, so the original trace stays readable
                // after throw e resets it.
                throw e.PreserveStackTrace();
            }
        }

        public static T AddContext<T>(methodWithReturn<T> vm, params object[] context)
        {
            try
            {
                return vm();
            }
            catch (Exception e)
            {
                foreach (var value in context)
                    e.AddContext(null, value);
                throw e.PreserveStackTrace();
            }
        }

        // Report unexpected exceptions that surface at top level - gives us a final backstop to log the exception somewhere
        public static void GuardUnexpectedExceptions(voidmethod vm, AddContextHandler addContextHandler = null, bool includeChecks = true)
        {
            try
            {
                // Both checks run inside the try, so an exception they raise is handled the same
                // way as one from vm.
                if (includeChecks)
                {
                    ApplicationBase.Instance.EntrypointInvoked();
                    ApplicationBase.Instance.EnsureCOMThreadState();
                }

                vm.Invoke();
            }
            catch (Exception e)
            {
                Trace.WriteLine("GuardUnexpectedExceptions");
                Trace.WriteLine(e.GetExceptionMessage());
                // The exception gets any handler context and is then given to the application's
                // handler; nothing is rethrown.
                ApplicationBase.Instance.HandleException(e.AddContext(addContextHandler));
            }
        }

        public static T GuardUnexpectedExceptions<T>(methodWithReturn<T> vm, AddContextHandler addContextHandler = null, bool includeChecks = true)
        {
            try
            {
                if (includeChecks)
                {
                    ApplicationBase.Instance.EntrypointInvoked();
                    ApplicationBase.Instance.EnsureCOMThreadState();
                }
                return vm.Invoke();
            }
            catch (Exception e)
            {
                Trace.WriteLine("GuardUnexpectedExceptions");
                Trace.WriteLine(e.GetExceptionMessage());
                ApplicationBase.Instance.HandleException(e.AddContext(addContextHandler));
                // The caller receives default(T) whenever vm or the checks threw.
                return default(T);
            }
        }

        /// <summary>
        /// Return-value delegate used by the generic Ignore, AddContext and
        /// GuardUnexpectedExceptions. T is covariant.
        /// </summary>
        public delegate T methodWithReturn<out T>();
    }
}
