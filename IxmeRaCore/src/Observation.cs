/*
 * Decides what counts as a missing observation for each value type, and turns raw text or boxed
 * values into doubles and category codings. Missing<T> resolves, once per T and by reflection, the
 * matching IsMissingValue and GetMissingValue overloads; reference types without an overload fall
 * back to a null check. Every parse path goes through PrepareParse, and a boxed value passed
 * alongside the text wins over the parsed text. ParseCategory and ToCategory look a coding up by
 * name or value and create one when permitted.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
	public static class Observation
	{
		public class InvalidValueException : Exception
		{
			public InvalidValueException(string message) : base(message)
			{
			}
		}
		
		#region "General observation"

		public static class Missing<T>
		{
			public static readonly T MissingValue;
			public static readonly Predicate<T> IsMissingHandler;

			static Missing()
			{
				// Finds an overload such as IsMissingValue(double), (string), (int) or (uint) by
				// name and parameter type, and binds it as a Predicate<T>.
				var methodInfo = typeof(Observation).GetMethod("IsMissingValue", new[] { typeof(T) });
				if (methodInfo != null)
				{
					IsMissingHandler = (Predicate<T>) Delegate.CreateDelegate(typeof(Predicate<T>), methodInfo);
				}
				else
				{
					// With no overload for T, only reference types are accepted; for them, null is
					// the missing marker.
					Verify.Assert(typeof(T).IsClass);
					IsMissingHandler = v => v == null;
				}
				
				// ExactBinding forbids conversions, so only an exact GetMissingValue(T) counts.
				// Only double has one (NaN); every other T uses default(T).
				var missingValueInfo = typeof(Observation).GetMethod("GetMissingValue", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.ExactBinding, null, new[] { typeof(T) }, null);
				if (missingValueInfo != null)
					MissingValue = (T) missingValueInfo.Invoke(null, new object[] { default(T) });
				else
					MissingValue = default(T);
			}
		}

		public static double GetMissingValue(double d)
		{
			return double.NaN;
		}

		/// <summary>
		/// Gives NaN a fixed place so sorting stays consistent: NaN sorts before every number, and
		/// two NaNs compare equal. Example: CompareDouble(NaN, 5) returns -1.
		/// </summary>
		public static int CompareDouble(double d, double d1)
		{
			if (d < d1)
				return -1;
			if (d > d1)
				return 1;
			if (d == d1)
				return 0;
			if (double.IsNaN(d))
				return double.IsNaN(d1) ? 0 : -1;
			return 1;
		}

		private static readonly Comparer<double>
			_comparer = Comparer<double>.Default;
		#endregion

		#region "Missing values"

		/// <summary>
		/// This method should be used to determine if a value is missing. It takes into consideration
		/// the fact that the application can sometimes have non-standard missing values.
		/// </summary>
		public static bool IsMissingValue(double d)
		{
			// Positive and negative infinity count as missing too. In interactive mode, a
			// configured extra missing value also counts, but only when it is not itself NaN.
			return double.IsNaN(d) || double.IsInfinity(d) || ApplicationBase.IsInteractive && !ApplicationBase.Instance.AdditionalMissingValue.IsNaN() && d == ApplicationBase.Instance.AdditionalMissingValue;
		}

		public static bool IsMissingValue(string s)
		{
			return string.IsNullOrEmpty(s);
		}
		
		public static bool IsMissingValue(uint c)
		{
			return false;
		}
		
		public static bool IsMissingValue(int c)
		{
			return false;
		}
		
		public static double InitialiseToNaN(Cursor c)
		{
			return double.NaN;
		}

		/// <summary>
		/// The string is trimmed in place. Numeric text returns its number. The markers "." and "*"
		/// turn the string into null and return NaN. Any other text is kept and returns NaN, so
		/// callers can still use it as a name.
		/// </summary>
		private static double PrepareParse(ref string str)
		{
			double valueAsDouble;
			if (!string.IsNullOrEmpty(str = str.SafeTrim()))
			{
				if (double.TryParse(str, out valueAsDouble))
					return valueAsDouble;
				if (str == "." || str == "*" || str == "")
				{
					// this will prep the missing value.
					str = null;
				}
			}
			return double.NaN;
		}
		
		public static double ParseDouble(string valueAsString)
		{
			return ParseDouble(null, valueAsString);
		}
		
		public static double ParseDouble(object value, string valueAsString)
		{
			double d = PrepareParse(ref valueAsString);
			// A value already boxed as double takes precedence over the parsed text.
			return value is double ? (double) value : d;
		}
		
		public static double ParseCount(string valueAsString)
		{
			return ParseCount(null, valueAsString);
		}
		
		public static double ParseCount(object value, string valueAsString)
		{
			double d = PrepareParse(ref valueAsString);
			// A boxed double or ulong takes precedence; the ulong is widened to double.
			return value is double ? (double) value : value is ulong ? (ulong) value : d;
		}

		/// <summary>
		/// This is used for determining if a count is valid.
		/// </summary>
		public static bool IsPositiveInteger(double count)
		{
			// NaN passes, so missing counts are accepted. Example: 3 passes, while 2.5 and -1
			// fail.
			return count.IsNaN() || (count.IsInteger() && count >= 0);
		}

		public static bool IsPositive(double value)
		{
			return value.IsNaN() || value >= 0;
		}
		
		#endregion

		#region "Category observation"

		public static Coding ParseCategory(this Codings cats, string valueAsString, bool fAllowCreateNew)
		{
			return cats.ParseCategory(valueAsString, fAllowCreateNew, false);
		}
			
		public static Coding ParseCategory(this Codings cats, string valueAsString, bool fAllowCreateNew, bool parseOutValue)
		{
			return cats.ParseCategory(null, valueAsString, fAllowCreateNew, parseOutValue);
		}
		
		public static Coding ParseCategory(this Codings cats, object value, string valueAsString, bool fAllowCreateNew)
		{
			return cats.ParseCategory(value, valueAsString, fAllowCreateNew, false);
		}

		/// <summary>
		/// Characters that cannot appear in a name, and line breaks, are stripped before parsing,
		/// so imported text matches stored names.
		/// </summary>
		public static Coding ParseCategory(this Codings cats, object value, string valueAsString, bool fAllowCreateNew, bool parseOutValue)
		{
			// in case someone imports a HTML file with invalid chars.
			valueAsString = valueAsString.StripInvalidCharactersAndCRLF();

			double d = PrepareParse(ref valueAsString);
			double valueNormalised = 
				value != null && value is double
				? (double) value
				: d;
			
			// A boxed bool becomes the name "True" or "False"; otherwise the trimmed text is used,
			// or null for a "." or "*" marker.
			string stringNormalised = 
				value != null && value is bool
				? ((bool) value ? "True" : "False")
				: valueAsString
				;
			
			// only if we are matching category to string.
			if (parseOutValue && double.IsNaN(valueNormalised) && stringNormalised != null)
			{
				// peel off a trailing value.
				if (stringNormalised.EndsWith(")"))
				{
					// Example: "Male (1)" gives name "Male" and value 1. "Male (x)" keeps the
					// whole string as its name and leaves the value NaN.
					int obra = stringNormalised.LastIndexOf('(');
					if (obra != -1)
					{
						if (double.TryParse(stringNormalised.Substring(obra + 1, stringNormalised.Length - obra - 2), out valueNormalised))
							stringNormalised = stringNormalised.Substring(0, obra).Trim();
						else
							valueNormalised = double.NaN;
					}
				}
				else if (stringNormalised.Contains("="))
				{
					// Example: "Female=2" gives name "Female" and value 2. "a=b=c" has three
					// parts, so the string is kept and the value is NaN.
					string[] parts = stringNormalised.Split('=');
					if (parts.Length == 2 && double.TryParse(parts[1], out valueNormalised))
						stringNormalised = parts[0];
					else
						valueNormalised = double.NaN;
				}
			}

			// The result stays null when the name is empty or a missing marker and the value is
			// NaN. Otherwise the name is matched first, then the value; a new coding is added only
			// when fAllowCreateNew is true.
			Coding ret = null;
			
			// if both string and value are missing, then category is missing.
			if (!string.IsNullOrEmpty(stringNormalised) && stringNormalised != "." && stringNormalised != "*" || !double.IsNaN(valueNormalised))
			{
				// for indexing by name - must not accept the empty string.
				if ((ret = cats.Find(stringNormalised) ?? cats.Find(valueNormalised)) == null && fAllowCreateNew)
					cats.Add(ret = new Coding { Name = stringNormalised, Value = valueNormalised });
			}
			
			return ret;
		}
		
		#endregion

		#region "Data item observation"

		public static string ParseString(string valueAsString)
		{
			return valueAsString.SafeTrim();
		}
		
		/// <summary>
		/// Find-or-create: repeated calls with the same name return the same coding instead of
		/// adding duplicates.
		/// </summary>
		public static Coding ToCategory(this Codings cats, string name)
		{
			Coding c = cats.Find(name);
			if (c == null)
				cats.Add(c = new Coding { Name = name });
			return c;
		}
		
		public static Coding ToCategory(this Codings cats, double value)
		{
			Coding c = cats.Find(value);
			if (c == null)
				cats.Add(c = new Coding { Value = value });
			return c;
		}
		
		/// <summary>
		/// Matches on name and value together, so a coding that shares only one of them is not
		/// reused.
		/// </summary>
		public static Coding ToCategory(this Codings cats, string name, double value)
		{
			Coding c = cats.Find(name, value);
			if (c == null)
				cats.Add(c = new Coding { Name = name, Value = value });
			return c;
		}
		
		#endregion
	}
}
