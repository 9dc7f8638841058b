/*
 * Guards method arguments and program state. Each check tests a value or a condition and, on
 * failure, builds a specific exception and passes it to RaiseException, the one place that throws.
 * Finite checks reject NaN and both infinities with NotFiniteNumberException before any range test
 * runs. The NaN-tolerant variants let NaN through, because every ordered comparison with NaN is
 * false. A static name-to-value dictionary holds diagnostic context: PushContext fills it, the
 * Disposable it returns undoes the push, and WithContext copies the entries into an exception's
 * Data.
 */
using System;
using System.Collections.Generic;

using IxmeRa.Stdlib.Numerical;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// DebuggerNonUserCode makes the debugger treat these members as non-user code, so stepping
	/// skips them and a break lands in the caller.
	/// </summary>
	[System.Diagnostics.DebuggerNonUserCode]
	public class Verify
	{
		public static void IsFinite ( double x )
		{
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) || Double.IsNaN(x) )
				RaiseException ( new NotFiniteNumberException (x) );
		}				
		public static void IsFinite ( double x, string msg )
		{
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) || Double.IsNaN(x) )
				RaiseException ( new NotFiniteNumberException ( msg + " must be a finite number" ));
		}
		public static void IsNotInfinity ( double x )
		{			
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) )
				RaiseException ( new NotFiniteNumberException (x) );
		}
		public static void IsNotNaN ( double x )
		{			
			if ( Double.IsNaN (x) )
				RaiseException ( new NotFiniteNumberException (x) );
		}
		public static void IsPositiveGE0 ( int x )
		{			
			if ( x < 0 )
				RaiseException ( new ArgumentOutOfRangeException (  ) );
		}
		public static void IsPositiveGE0 ( double x )
		{
			if ( x < 0 )
				RaiseException ( new ArgumentOutOfRangeException (  ) );
		}
		public static void IsFinitePositiveGE0 ( double x )
		{
			// Finiteness is tested first so NaN, which would slip past x < 0, is reported as not
			// finite; -Infinity also fails here rather than in the range test.
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) || Double.IsNaN(x) )
				RaiseException ( new NotFiniteNumberException (x) );
			if ( x < 0 )
				RaiseException ( new ArgumentOutOfRangeException (  ) );
		}
		public static void IsFinitePositiveGE0 ( double x, string msg )
		{
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) || Double.IsNaN(x) )
				RaiseException ( new NotFiniteNumberException (x) );
			if ( x < 0 )
				RaiseException ( new ArgumentOutOfRangeException ( msg + " must be >= 0" ));
		}
        public static void IsFinitePositiveGT0(double x)
        {
            if (Double.IsNegativeInfinity(x) || Double.IsPositiveInfinity(x) || Double.IsNaN(x))
                RaiseException(new NotFiniteNumberException(x));
            // Zero fails because 0 <= 0 holds, so only values strictly above zero pass; for
            // example, double.Epsilon is accepted.
            if (x <= 0)
                RaiseException(new ArgumentOutOfRangeException());
        }
		public static void IsFinitePositiveGT0 ( double x, string msg )
		{
			
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) || Double.IsNaN(x) )
                RaiseException(new NotFiniteNumberException(msg + " must be a finite number"));
			if ( x <= 0 )
				RaiseException ( new ArgumentOutOfRangeException ( msg + " must be > 0" ));
		}
		public static void IsNaNPositiveGE0 ( double x, string msg )
		{
			// Infinities are rejected, but NaN returns right after without error, so NaN is
			// allowed while any other value must be at least zero.
			if ( Double.IsNegativeInfinity ( x ) || Double.IsPositiveInfinity (x) )
                RaiseException(new NotFiniteNumberException(msg + " must be a finite number"));
			if ( Double.IsNaN ( x ) )
				return;
			if ( x < 0 )
				RaiseException ( new ArgumentOutOfRangeException ( msg + " must be > 0" ));
		}
		public static void IsNaNOrPositiveGE0 ( double x, string msg )
		{
			// Unlike the overload above, infinities are not tested: +Infinity passes, and
			// -Infinity fails only through x < 0.
			if ( Double.IsNaN ( x ) )
				return;
			if ( x < 0 )
				RaiseException ( new ArgumentOutOfRangeException ( msg + " must be > 0" ));
		}
		public static void IsFinitePositiveGT0LE ( double x, double u )
		{
			
			// One combined test, so a finite x outside (0, u] also raises
			// NotFiniteNumberException; with u = 1, x = 1 passes and x = 0 fails.
			if ( Double.IsNegativeInfinity ( x ) 
			|| Double.IsPositiveInfinity ( x )
			|| Double.IsNaN ( x )
			|| x <= 0 
			|| x > u)
				RaiseException ( new NotFiniteNumberException (x) );
		}
		public static void IsFinitePositiveGE0LE ( double x, double u )
		{
			
			if ( Double.IsNegativeInfinity ( x ) 
			|| Double.IsPositiveInfinity ( x )
			|| Double.IsNaN ( x ) )
				RaiseException ( new NotFiniteNumberException (x) );
				
            // Both bounds are inclusive: with u = 1, both 0 and 1 pass.
            if ( x < 0 || x > u)
				RaiseException ( new ArgumentOutOfRangeException (  ));
		}
		public static void IsFiniteBetweenInclusive( double x, double a, double b )
		{
			if ( Double.IsNegativeInfinity ( x ) 
			|| Double.IsPositiveInfinity ( x )
			|| Double.IsNaN ( x ) )
				RaiseException ( new NotFiniteNumberException (x) );
			
			if ( x < a || x > b)
				RaiseException ( new ArgumentOutOfRangeException (  ));
		}
        public static void IsNaNorBetweenInclusiveExclusive(double x, double a, double b)
        {

            // && binds tighter than ||, so this reads (not NaN and x < a) or x >= b, and NaN still
            // passes because NaN >= b is false; with a = 0 and b = 1, 0 passes and 1 fails.
            if (!Double.IsNaN(x) && x < a || x >= b)
                RaiseException(new NotFiniteNumberException(x));
        }
        public static void IsNaNorBetweenExclusive(double x, double a, double b)
        {
            // Both ends are exclusive: with a = 0 and b = 1, only values strictly between them
            // pass, and NaN passes as above.
            if (!Double.IsNaN(x) && x <= a || x >= b)
                RaiseException(new NotFiniteNumberException(x));

        }
        public static void IsNaNorBetweenInclusive(string paramName, double x, double a, double b)
        {

            // The exception carries paramName and the rejected value in addition to the formatted
            // message.
            if (!Double.IsNaN(x) && x < a || x > b)
                RaiseException(new ArgumentOutOfRangeException(paramName, x, string.Format("{0} must be between {1} and {2}", paramName, a, b)));
        }        
		public static void IsFiniteBetweenInclusive( double x, double a, double b, string msg )
		{
			if ( Double.IsNaN ( x ) || Double.IsInfinity ( x ) )
				RaiseException ( new NotFiniteNumberException (x) );
				
			if ( x < a || x > b)
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format(" must be between {0} and {1}", a,b)));
		}
		public static void IsFiniteBetweenExclusive( double x, double a, double b, string msg )
		{
			if ( Double.IsNaN ( x ) ||  Double.IsInfinity ( x )  )
				RaiseException ( new NotFiniteNumberException (x) );
				
			if ( x <= a || x >= b )
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format(" must be between {0} and {1}", a,b)));
		}
		public static void IsNaNBetweenInclusive( double x, double a, double b, string msg )        
		{
			// After the early NaN return, infinities fall to the range test, where -Infinity fails
			// for any finite a and +Infinity fails for any finite b.
			if ( Double.IsNaN ( x ) )
				return;                
				
			if ( x < a || x > b)
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format(" must be between {0} and {1}", a,b)));
		}
		public static void IsEqualTo ( double x, double a, string msg )
		{
			if ( Double.IsNaN ( x ) || Double.IsInfinity(x))
				RaiseException ( new NotFiniteNumberException (x) );
			
			// An exact comparison with no tolerance; IsWithin gives a tolerance-based check.
			if ( x != a )
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format ( " must be equal to {0}", a ) ) );
		}
		public static void IsGreaterThan ( int x, int a, string msg )
		{
			if ( x <= a )
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format ( " must be greater than {0}", a ) ) );
		}
		public static void IsGreaterThanEqual ( int x, int a, string msg )
		{
			if ( x < a )
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format ( " must be greater than or equal to {0}", a ) ) );
		}
		public static void IsBetweenInclusive ( int x, int a, int b, string msg )
		{
			if ( x < a || x > b )
				RaiseException ( new ArgumentOutOfRangeException ( msg + string.Format ( " must be greater than or equal to {0} and less than or equal to {1}", a, b ) ) );
		}
		/// <summary>
		/// Whatever the condition means, a failure raises NotFiniteNumberException carrying x, so x
		/// is only reported, never tested.
		/// </summary>
		public static void Is ( double x, bool condition )
		{
			if ( ! condition )
				RaiseException ( new NotFiniteNumberException (x) );
		}
        public static void Is(bool condition, string msg)
        {
            if (!condition)
                RaiseException(new ArgumentException(msg));
        }

		public static void IsWithin ( double x, double y , double tol, string msg )
		{
            // Raises only when Maths.Abs of the difference exceeds tol, so a gap exactly equal to
            // tol is accepted.
            if (Maths.Abs(x - y) > tol)
				RaiseException ( new ArgumentException ( msg ) );
		}
		/// <summary>
		/// T needs a parameterless constructor, so the thrown exception gets no caller-supplied
		/// message; for example, IsNotNull&lt;ArgumentNullException&gt;(o).
		/// </summary>
		public static void IsNotNull<T> ( object o ) where T : Exception, new()
		{
			if ( o == null ) 
				RaiseException ( new T () );
		}
		public static void IsNotNull ( object o, string s )
		{
			if ( o == null ) 
				RaiseException ( new ArgumentNullException ( s ) );
		}
        /// <summary>
        /// Every check throws through here, so one breakpoint catches all failures; the exception
        /// is thrown as given, without WithContext being applied.
        /// </summary>
        public static void RaiseException(Exception e)
		{
			throw e;
		}

        public static void Argument(bool f)
        {
            if (!f)
                RaiseException(new ArgumentException());
        }
        public static void ArgumentRangeInclusive(int i, int min, int max)
        {
            if (i < min || i > max)
                RaiseException(new ArgumentException(String.Format("Expected betweem {0} and {1}, was {2}", min, max, i)));
        }        
		public static void Argument ( bool f, string msg )
		{
			if ( ! f )
				RaiseException ( new ArgumentException( msg ));
		}
		public static void ValidOperation ( bool f )
		{
			if ( ! f )
				RaiseException ( new InvalidOperationException () );
		}
		public static void Assert ( bool f )
		{
			// Delegates to the two-argument overload, so both forms throw
			// InvalidOperationException.
			Assert ( f, "" );
		}
		public static void Assert ( bool f, string strMessage )
		{
			if ( ! f )
			{
				var ex = new InvalidOperationException ( strMessage );
				RaiseException ( ex  );
			}
		}
        /// <summary>
        /// Shared by every caller of the class for the life of the process; keys are context names
        /// and values are whatever was pushed.
        /// </summary>
        static readonly Dictionary<string, object> _context = new Dictionary<string, object>();

        public static Exception WithContext(Exception e)
        {
            foreach(var p in _context)
            {
                // Add on e.Data throws if the exception already holds one of these keys.
                e.Data.Add(p.Key, p.Value);
            }
            return e;
        }
        public static Disposable PushContext(object[] values)
        {
            // Each value is pushed unnamed and so gets a generated Context<n> key; a null array
            // yields a Disposable whose undo loops over an empty list.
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
                // Undone in push order, which is harmless here because each entry was pushed under
                // its own generated name.
                foreach (var d in disposables)
                {
                    d.Dispose();
                }
            });
        }
        /// <summary>
        /// Counter for generated names; it is incremented before use, so the first name is
        /// Context1, and decremented when an unnamed push is undone.
        /// </summary>
        static int _anonymousContext;
        public static Disposable PushContext(string _name, object value)
        {
            var name = _name ?? ("Context" + (++_anonymousContext));

            // Remembering whether the name already existed, and its old value, lets the undo
            // restore an outer push of the same name instead of deleting it; nested pushes of one
            // name must therefore be undone innermost first, or a stale value comes back.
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
                // Tests the original _name, not the generated one, to tell which pushes were
                // unnamed.
                if (_name == null) _anonymousContext--;
            });
        }
        public static void Fail(string message)
        {
            // Throws unconditionally, for code paths the caller has already found invalid.
            RaiseException(new InvalidOperationException(message))     ;
        }
	}

}
