/*
 * Guard helpers throw when a condition fails. Verify checks doubles for NaN, infinity and ranges,
 * and checks integers and arguments, sending each of its failures through RaiseException. It also
 * keeps a static name-to-value context that PushContext sets, the returned Disposable restores,
 * and WithContext copies into an exception's Data. Diagnostics throws DiagnosticException tagged
 * with an issue number, and the two attributes carry unit-test parameters or contexts and a test
 * case id.
 */
namespace IxmeRa.Stdlib.Testing {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    public class Verify {

        /// <summary>
        /// NaN and both infinities fail; any other value passes.
        /// </summary>
        public static void IsFinite(double x) { if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); } }
        public static void IsFinite(double x, string msg) { if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(msg + " must be a finite number")); } }
        public static void IsNotInfinity(double x) { if (double.IsInfinity(x)) { RaiseException(new NotFiniteNumberException(x)); } }
        public static void IsNotNaN(double x) { if (double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); } }

        public static void IsPositiveGE0(int x) { if (x < 0) { RaiseException(new ArgumentOutOfRangeException()); } }
        /// <summary>
        /// NaN is checked first because NaN &lt; 0.0 is false, so NaN would otherwise pass the
        /// range test.
        /// </summary>
        public static void IsPositiveGE0(double x) {
            if (double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x < 0.0) { RaiseException(new ArgumentOutOfRangeException()); }
        }
        public static void IsPositiveGT0(double x) {
            if (double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x <= 0.0) { RaiseException(new ArgumentOutOfRangeException()); }
        }
        public static void IsFinitePositiveGE0(double x) {
            if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x < 0.0) { RaiseException(new ArgumentOutOfRangeException()); }
        }
        public static void IsFinitePositiveGE0(double x, string msg) {
            if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x < 0.0) { RaiseException(new ArgumentOutOfRangeException(msg + " must be >= 0")); }
        }
        public static void IsFinitePositiveGT0(double x) {
            if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x <= 0.0) { RaiseException(new ArgumentOutOfRangeException()); }
        }
        public static void IsFinitePositiveGT0(double x, string msg) {
            if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(msg + " must be a finite number")); }
            if (x <= 0.0) { RaiseException(new ArgumentOutOfRangeException(msg + " must be > 0")); }
        }
        /// <summary>
        /// NaN passes, either infinity throws, and so does a negative value; zero passes.
        /// </summary>
        public static void IsNaNPositiveGE0(double x, string msg) {
            if (double.IsInfinity(x)) { RaiseException(new NotFiniteNumberException(msg + " must be a finite number")); return; }
            if (double.IsNaN(x)) { return; }
            if (x < 0.0) { RaiseException(new ArgumentOutOfRangeException(msg + " must be > 0")); }
        }
        /// <summary>
        /// NaN and positive infinity pass, because neither is below 0.0; negative infinity throws.
        /// </summary>
        public static void IsNaNOrPositiveGE0(double x, string msg) {
            if (double.IsNaN(x)) { return; }
            if (x < 0.0) { RaiseException(new ArgumentOutOfRangeException(msg + " must be > 0")); }
        }
        /// <summary>
        /// Every failure here, range failures included, raises NotFiniteNumberException. With u =
        /// 1, the value 0 fails, 1 passes and 1.5 fails.
        /// </summary>
        public static void IsFinitePositiveGT0LE(double x, double u) {
            if (double.IsInfinity(x) || double.IsNaN(x) || x <= 0.0 || x > u) { RaiseException(new NotFiniteNumberException(x)); }
        }
        public static void IsFinitePositiveGE0LE(double x, double u) {
            if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x < 0.0 || x > u) { RaiseException(new ArgumentOutOfRangeException()); }
        }
        public static void IsFiniteBetweenInclusive(double x, double a, double b) {
            if (double.IsInfinity(x) || double.IsNaN(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x < a || x > b) { RaiseException(new ArgumentOutOfRangeException()); }
        }
        /// <summary>
        /// NaN passes because NaN &gt;= b is false. With a = 0 and b = 1, the value 0 passes and 1
        /// fails.
        /// </summary>
        public static void IsNaNorBetweenInclusiveExclusive(double x, double a, double b) {
            if ((!double.IsNaN(x) && x < a) || x >= b) { RaiseException(new NotFiniteNumberException(x)); }
        }
        /// <summary>
        /// Both ends are excluded; with a = 0 and b = 1, both 0 and 1 fail.
        /// </summary>
        public static void IsNaNorBetweenExclusive(double x, double a, double b) {
            if ((!double.IsNaN(x) && x <= a) || x >= b) { RaiseException(new NotFiniteNumberException(x)); }
        }
        /// <summary>
        /// NaN passes because both comparisons are false for it.
        /// </summary>
        public static void IsNaNorBetweenInclusive(string paramName, double x, double a, double b) {
            if ((!double.IsNaN(x) && x < a) || x > b) {
                RaiseException(new ArgumentOutOfRangeException(paramName, x, string.Format("{0} must be between {1} and {2}", paramName, a, b)));
            }
        }
        public static void IsFiniteBetweenInclusive(double x, double a, double b, string msg) {
            if (double.IsNaN(x) || double.IsInfinity(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x < a || x > b) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be between {0} and {1}", a, b)));
            }
        }
        public static void IsFiniteBetweenExclusive(double x, double a, double b, string msg) {
            if (double.IsNaN(x) || double.IsInfinity(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x <= a || x >= b) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be between {0} and {1}", a, b)));
            }
        }
        public static void IsNaNBetweenInclusive(double x, double a, double b, string msg) {
            if (double.IsNaN(x)) { return; }
            if (x < a || x > b) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be between {0} and {1}", a, b)));
            }
        }
        /// <summary>
        /// The comparison is exact, with no tolerance, and NaN or infinity fails first.
        /// </summary>
        public static void IsEqualTo(double x, double a, string msg) {
            if (double.IsNaN(x) || double.IsInfinity(x)) { RaiseException(new NotFiniteNumberException(x)); }
            if (x != a) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be equal to {0}", a)));
            }
        }
        public static void IsGreaterThan(int x, int a, string msg) {
            if (x <= a) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be greater than {0}", a)));
            }
        }
        public static void IsGreaterThanEqual(int x, int a, string msg) {
            if (x < a) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be greater than or equal to {0}", a)));
            }
        }
        public static void IsBetweenInclusive(int x, int a, int b, string msg) {
            if (x < a || x > b) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be greater than or equal to {0} and less than or equal to {1}", a, b)));
            }
        }
        /// <summary>
        /// With no finiteness check, NaN passes because both comparisons are false.
        /// </summary>
        public static void IsBetweenInclusive(double x, double a, double b, string msg) {
            if (x < a || x > b) {
                RaiseException(new ArgumentOutOfRangeException(msg + string.Format(" must be greater than or equal to {0} and less than or equal to {1}", a, b)));
            }
        }

        //use for unit testing of NaN and other semantically dubious things
        //Note that Verify.Is(true) and Verify.IsNotInfinity(9999) are the same 
        //to the runtime, this is just for the writer of a maths heavy unit test
        public static void Is(double x, bool condition) { if (!condition) { RaiseException(new NotFiniteNumberException(x)); } }
        //use for non-semantically dubious code only
        public static void Is(bool condition, string msg) { if (!condition) { RaiseException(new ArgumentException(msg)); } }
        /// <summary>
        /// Fails only when the difference exceeds tol; a difference equal to tol passes.
        /// </summary>
        public static void IsWithin(double x, double y, double tol, string msg) {
            if (Maths.Maths.Abs(x - y) > tol) {
                RaiseException(new ArgumentException(msg));
            }
        }
        /// <summary>
        /// T needs a parameterless constructor, since the exception is built with new T().
        /// </summary>
        public static void IsNotNull<T>(object o) where T : Exception, new() { if (o == null) RaiseException(new T()); }
        public static void IsNotNull(object o, string s) { if (o == null) RaiseException(new ArgumentNullException(s)); }
        /// <summary>
        /// The single throw point for every check in Verify.
        /// </summary>
        public static void RaiseException(Exception e) { throw e; }
        public static void Argument(bool f) { if (!f) { RaiseException(new ArgumentException()); } }
        /// <summary>
        /// Both ends are inclusive; with min = 1 and max = 3, the value 3 passes and 4 throws.
        /// </summary>
        public static void ArgumentRangeInclusive(int i, int min, int max) {
            if (!((i >= min) && (i <= max))) {
                RaiseException(new ArgumentException(string.Format("Expected betweem {0} and {1}, was {2}", min, max, i)));
            }
        }
        public static void Argument(bool f, string msg) { if (!f) { RaiseException(new ArgumentException(msg)); } }
        public static void ValidOperation(bool f) { if (!f) { RaiseException(new InvalidOperationException()); } }
        /// <summary>
        /// An empty message is passed when none is given.
        /// </summary>
        public static void Assert(bool f) { Verify.Assert(f, ""); }
        public static void Assert(bool f, string strMessage) { if (!f) { RaiseException(new InvalidOperationException(strMessage)); } }
        public static void Fail(string message) { RaiseException(new InvalidOperationException(message)); }
        public static void Fail(string message, System.Exception inner) { RaiseException(new InvalidOperationException(message, inner)); }
        /// <summary>
        /// One static map shared by every caller, filled by PushContext and read by WithContext.
        /// </summary>
        static readonly Dictionary<string, object> _context = new Dictionary<string, object>();

        /// <summary>
        /// Copies every current context entry into the exception's Data and returns the same
        /// exception. A key already present in Data makes Add throw.
        /// </summary>
        public static Exception WithContext(Exception e)
        {
            foreach(var p in _context)
            {
                e.Data.Add(p.Key, p.Value);
            }
            return e;
        }
        /// <summary>
        /// Each value is pushed under a generated name, and disposing the result undoes the pushes
        /// in the order they were made. A null array gives a Disposable that does nothing.
        /// </summary>
        public static Disposable PushContext(object[] values)
        {
            var disposables = new List<Disposable>();
            if(values != null)
            {                
                foreach (var v in values)
                {
                    disposables.Add(PushContext(null, v));
                }
            }
            return new Disposable(() =>
            {
                foreach (var d in disposables)
                {
                    d.Dispose();
                }
            });
        }
        /// <summary>
        /// Counter behind generated names: two nested anonymous pushes get Context1 and Context2.
        /// </summary>
        static int _anonymousContext;
        public static Disposable PushContext(string _name, object value)
        {
            var name = _name ?? ("Context" + (++_anonymousContext));

            // An existing name has its old value saved and restored on dispose; a new name is
            // removed on dispose.
            bool exists = _context.ContainsKey(name);
            Object previousValue = null;
            if (exists)
            {
                previousValue = _context[name];
                _context[name] = value;
            }
            else
            {
                _context.Add(name, value);

            }
            return new Disposable(() =>
            {
                if (exists)
                {
                    _context[name] = previousValue;
                }
                else
                {
                    _context.Remove(name);
                }
                // Disposing an anonymous push lowers the counter. A push then dispose resets it to
                // 0, so the next anonymous push reuses Context1.
                if (_name == null) _anonymousContext--;
            });
        }
    }

    public class DiagnosticException : System.Exception {
        /// <summary>
        /// The issue number is stored in Data under "Issue#".
        /// </summary>
        public DiagnosticException(string strMessage, int issue) : base(strMessage) { Data.Add("Issue#", issue); }
        public DiagnosticException(string strMessage, int issue, System.Exception inner) : base(strMessage, inner) { Data.Add("Issue#", issue); }
    }

    public class Diagnostics {
        public delegate System.Exception DiagnosticCheckFailDelegate();
        public delegate string DiagnosticCheckFailMessageDelegate();
        /// <summary>
        /// The details string is appended to a fixed prefix in the exception message.
        /// </summary>
        public static void Check(bool f, int issue, string details = "") { if (!f) { Fail(issue, details); } }
        public static void Fail(int issue, string details = "") { throw new DiagnosticException("Diagnostic check failed: " + details, issue); }
        /// <summary>
        /// The delegate runs only on failure, so a costly exception or message is built only when
        /// needed.
        /// </summary>
        public static void Check(bool f, DiagnosticCheckFailDelegate diagnosticFail) { if (!f) { throw diagnosticFail(); } }
        public static void Check(bool f, DiagnosticCheckFailMessageDelegate diagnosticFail, int issue) { if (!f) { throw new DiagnosticException(diagnosticFail(), issue); } }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class UnitTestVerifyAttribute : System.Attribute {
        public object[] p;
        public string[] contexts;
        /// <summary>
        /// The two constructors fill different fields. This one sets only p and leaves contexts
        /// null, so Matches then returns true.
        /// </summary>
        public UnitTestVerifyAttribute(params object[] _p) { p = _p; }
        public UnitTestVerifyAttribute(string str, params string[] _contexts) {
            List<string> ls = new List<string>(); ls.Add(str); ls.AddRange(_contexts);
            contexts = ls.ToArray();
        }
        /// <summary>
        /// Returns true when either list is null or no contexts were given. Otherwise the names are
        /// compared case-insensitively, so contexts {"Fast"} match {"fast"}.
        /// </summary>
        public bool Matches(string[] context) {
            if ((context == null) || (contexts == null) || (contexts.Length == 0)) { return true; }
            foreach (string c in context) {
                foreach (string f in contexts) {
                    if (string.Compare(c, f, true) == 0) { return true; }
                }
            }
            return false;
        }
    }

    public class TCMAttribute : System.Attribute {
        private int idTestCase;
        public TCMAttribute(int _idTestCase) { idTestCase = _idTestCase; }
        public int TestCaseID {
            get { return idTestCase; }
        }
    }
}
