/*
 * Provides string extension helpers for trimming, truncating, formatting numbers, stripping
 * characters, wrapping words with a caller-supplied width measure, splitting and quoting text with
 * quotes in mind, ordinal suffixes, natural ordering of embedded numbers, and joining lists.
 * FormattedStringDefinition builds text from text runs and no-break items, which are added in
 * order to one shared element list and joined once into a cached string. The exception types carry
 * extra context: the property and object involved, or what an error is for.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime;

namespace IxmeRa.Stdlib {
	public static class StringHelpers {
		public delegate string MakeListElementString<T>(T o);

		public delegate double MeasureStringHandler(string str);

		public static string SafeTrim (this string str) {
			if (str!=null)
				return str.Trim();
			return null;
		}

		public static string InBracketsOnNewLine (this string str, string strOnNewLine) {
			if (!string.IsNullOrEmpty(strOnNewLine))
				str += "\n("+strOnNewLine+")";
			return str;
		}

		/// <summary>
		/// A null input or one already no longer than c is returned unchanged.
		/// </summary>
		public static string MaxLength (this string str, int c) {
			if (str!=null && str.Length>c)
				return str.Substring(0,c);
			return str;
		}

		/// <summary>
		/// Works only when the current culture's decimal separator is present, so "100" is kept.
		/// With "." as the separator, "2.500" gives "2.5" and "3.000" gives "3".
		/// </summary>
		public static string StripTrailingZeros (this string str) {
			string dp = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			if (str.Contains(dp)) {
				while (str.Length>0 && str[str.Length-1]=='0') {
					str = str.Substring(0, str.Length-1);
				}
				if (str.EndsWith(dp))
					str = str.Substring(0, str.Length-dp.Length);
			}
			return str;
		}

		/// <summary>
		/// Checks only the first and last characters, so "((a))" becomes "a" and "(a)(b)" becomes
		/// "a)(b".
		/// </summary>
		public static string TrimBrackets (this string s) {
			while (s.Length>=2 && s[0]=='(' && s[s.Length-1]==')')
				s = s.Substring(1, s.Length-2);
			return s;
		}

		/// <summary>
		/// Render a number as a string
		/// </summary>
		public static string FormatNumber (double value) {
			// NaN gives "-", infinities give signed symbols, and any other value uses default
			// current-culture formatting.
			if (!double.IsNaN(value)) {
				if (double.IsPositiveInfinity(value))
					return "+∞";
				if (double.IsNegativeInfinity(value))
					return "-∞";
				return string.Format("{0}", value);
			} else {
				return "-";
			}
		}
		public static string FormatNumber (double value, string nan) {
			if (!double.IsNaN(value)) {
				if (double.IsPositiveInfinity(value))
					return "+∞";
				if (double.IsNegativeInfinity(value))
					return "-∞";
				return string.Format("{0}", value);
			} else {
				return nan;
			}
		}

		/// <summary>
		/// Drops control characters below 32 except LF and CR, and also drops braces.
		/// </summary>
		public static string StripInvalidCharactersAndBraces (this string str) {
			return str.StripInvalidCharacters(delegate(char ch) {
				return ch<32 && ch!='\n' && ch!='\r' || (ch=='{' || ch=='}');
			});
		}

		public static string StripInvalidCharactersAndCRLF (this string str) {
			return str.StripInvalidCharacters(delegate(char ch) {
				return ch < 32;
			});
		}

		/// <summary>
		/// After a removal, i steps back so the character that moved into position i is tested too.
		/// A null input returns null.
		/// </summary>
		public static string StripInvalidCharacters (this string str, Predicate<char> pred) {
			if (str!=null)
				for (int i=0; i<str.Length; ++i)
					if (pred(str[i])) {
						str = str.Substring(0,i) + str.Substring(i+1);
						--i;
					}
			return str;
		}

		/// <summary>
		/// Counts characters as the width, so lines are cut before they reach at characters where a
		/// break point allows, and joins them with "\n".
		/// </summary>
		public static string WordWrapStringAt (this string str, int at) {
			string strNew = "";

			foreach (string strLine in str.WordWrapString(at, delegate(string s) {
				// we simulate the width of the string here
				return (double)s.Length;
			})) {
				if (strNew.Length > 0)
					strNew += "\n";
				strNew += strLine;
			}

			return strNew;
		}

		/// <summary>
		/// Break points are the end of the string, a newline, or a space after the first non-break
		/// character. Each break point extends the line while the measured width stays below width.
		/// The first break point is always taken, so an over-long word gets its own line, and a
		/// newline always ends the line. With a width of 6 by characters, "ab cd ef" yields "ab
		/// cd", then "ef".
		/// </summary>
		public static IEnumerable<string> WordWrapString (this string str, double width, MeasureStringHandler msh) {
			for (int s=0; s<str.Length; ) {
				int n = s;
				bool bSpaceFound = false;
				for (int e = s; e<=str.Length; ++e) {
					if (e == str.Length || str[e] == '\n' || (bSpaceFound && str[e]==' ')) {
						double pixels = msh(str.Substring(s, e-s));
						if (n != s && !(pixels < width))
							break;
						n = e;
						if (e >= str.Length || str[e]!='\n')
							continue;
						break;
					} else
						bSpaceFound = true;
				}
				yield return str.Substring(s, n-s).Trim();
				// Skips the break character at n and any spaces that follow it.
				for (s = n+1; s<str.Length && str[s] == ' '; ++s)
					continue;
			}
		}

		/// <summary>
		/// A presence flag comes before the text so that ReadNullString, which reads in the same
		/// order, can restore null.
		/// </summary>
		public static void WriteNullString (this System.IO.BinaryWriter bw, string str) {
			bw.Write(str!=null);
			if (str!=null)
				bw.Write(str);
		}

		public static string ReadNullString (this System.IO.BinaryReader bw) {
			return bw.ReadBoolean() ? bw.ReadString() : null;
		}

		public static string ToNull(this string str) {
			return !string.IsNullOrEmpty(str) ? str : null;
		}

		/// <summary>
		/// Converts only the two-character sequence backslash-n. Other escapes are left as they
		/// are.
		/// </summary>
		public static string SubstituteEscapeSequences(this string str) {
			if (!string.IsNullOrEmpty(str))
				str = str.Replace(@"\n", "\n");
			return str;
		}

		/// <summary>
		/// Any quote character toggles the quoted state, so openers and closers need not match.
		/// Separators inside quotes are ignored, and quotes are kept in the parts. Empty middle
		/// fields are kept, but an empty tail is dropped: a,"b,c", yields a and "b,c".
		/// </summary>
		public static string[] SplitStringWithQuotes(this string str, string strSplitAtAny, string strQuotesAny) {
			List<string> astr = new List<string>();

			bool bQuotes = false;
			int n = 0;
			for (int i = 0; i < str.Length; ++i)
				if (strQuotesAny.IndexOf(str[i]) >= 0) {
					bQuotes = !bQuotes;
				} else if (!bQuotes && strSplitAtAny.IndexOf(str[i]) >= 0) {
					astr.Add(str.Substring(n, i-n).Trim());
					n = i+1;
				}
			string strRemaining = str.Substring(n, str.Length - n).Trim();
			if (strRemaining.Length> 0)
				astr.Add(strRemaining);

			return astr.ToArray();
		}

		public static string StripQuotes(this string str) {
			return (str.Length>=2 && str[0]=='"' && str[str.Length-1]=='"')
						? str.Substring(1, str.Length-2) : str;
		}

		/// <summary>
		/// Needs more than two characters, so '' stays unchanged, unlike StripQuotes.
		/// </summary>
		public static string StripSingleQuotes(string str) {
			return (str.Length>2 && str[0]=='\'' && str[str.Length-1]=='\'')
						? str.Substring(1, str.Length-2) : str;
		}

		public static string WithQuotes(this string str) {
			return string.Format("\"{0}\"", str);
		}

		public static string QuoteIfNecessary(this string str, char chSeparator) {
			return Collections.CollectionHelpers.Contains<char>(str, chSeparator) ? string.Format("\"{0}\"", str) : str;
		}
		/// <summary>
		/// Doubles embedded double quotes, and any quote forces the whole value into quotes: a"b
		/// becomes "a""b".
		/// </summary>
		public static string QuoteIfNecessaryDoubleQuotes(this string str, char chSeparator) {
			bool bForceQuotes = false;
			if (Collections.CollectionHelpers.Contains<char>(str, '\"')) {
				bForceQuotes = true;
				str = str.Replace(@"""", @"""""");
			}
			return (bForceQuotes || Collections.CollectionHelpers.Contains<char>(str, chSeparator)) ? string.Format("\"{0}\"", str) : str;
		}




		/// <summary>
		/// i is the last digit and j the tens digit, so 11 to 19 get "th" while 22 gets "nd". For
		/// negative numbers both digits are negative, so only a last digit of 0 gets a suffix.
		/// </summary>
		public static string FormatTh(int _x) {
			int i = _x%10;
			int j = _x/10%10;
			string strth = "";
			if (j==1 && i>=1 && i<=9 || i>=4 && i<=9 || i==0)
				strth = "th";
			else if (i==1)
				strth = "st";
			else if (i==2)
				strth = "nd";
			else if (i==3)
				strth = "rd";
			return _x.ToString()+strth;
		}



		/// <summary>
		/// Returns the index just past the run of characters that match s[start] in being all
		/// digits or all non-digits. start must be inside s.
		/// </summary>
		private static int FindSpan(string s, int start) {
			int i;
			for (i=start+1; i<s.Length && Char.IsDigit(s[start])==Char.IsDigit(s[i]); i+=1) ;
			return i;
		}

		/// <summary>
		/// Gives a natural order: null sorts first, and digit runs compare by length and then digit
		/// by digit, so "file9" sorts before "file10". Leading zeros count toward the length, so
		/// "007" sorts after "10". Only the sign of the result matters. When all compared runs are
		/// equal, the shorter string sorts first.
		/// </summary>
		public static int CompareParseNumbers(string x, string y, bool _ignoreCase=false) {
			if (x == null && y == null) {
				return 0;
			} else if (x == null) {
				return -1;
			} else if (y == null) {
				return 1;
			} else {
				StringComparison comp = _ignoreCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;

				for (int ix = 0, iy = 0, fx, fy; ix < x.Length && iy < y.Length; ix = fx, iy = fy) {
					fx = FindSpan(x, ix);
					fy = FindSpan(y, iy);
					string strx = x.Substring(ix, fx - ix), stry = y.Substring(iy, fy - iy);
					int n;
					if (Char.IsDigit(strx[0]) && Char.IsDigit(stry[0])) {
						n = strx.Length - stry.Length;
						int k = -1;
						while (n == 0 && ++k < strx.Length)
							n = strx[k] - stry[k];
					} else {
						// Non-digit runs, or a digit run against a non-digit run, use culture
						// string comparison.
						n = string.Compare(strx, stry, comp);
					}
					if (n != 0)
						return n;
				}
				return x.Length - y.Length;
			}
		}



		public static string MakeList<T>(this IEnumerable il, MakeListElementString<T> mles) {
			return MakeList<T>("", il, mles);
		}

		public static string MakeList<T>(this IEnumerable<T> il, MakeListElementString<T> mles) {
			return MakeList<T>("", il, mles);
		}
		public static string MakeList<T>(string strAppend, IEnumerable il, MakeListElementString<T> mles) {
			return MakeList<T>(strAppend, il, mles, ", ", null);
		}

		public static string MakeList<T>(this IEnumerable il, MakeListElementString<T> mles, string strJoin) {
			return MakeList<T>("", il, mles, strJoin, null);
		}

		public static string MakeList<T>(this IEnumerable<T> il, MakeListElementString<T> mles, string strJoin, string strLastJoin=null) {
			return MakeList<T>("", il, mles, strJoin, strLastJoin);
		}

		public static string MakeList<T>(string strAppend, IEnumerable il, MakeListElementString<T> mles, string strJoin, string strLastJoin=null) {
			// il is enumerated twice: once to count, so the last element can use strLastJoin,
			// which falls back to strJoin.
			int n = Collections.CollectionHelpers.Count(il);
			int j = 0;
			foreach (T o in il) {
				// Append trims each element and skips empty ones, and it adds no separator when
				// the text so far is empty. For a, b, c with ", " and " and ", the result is "a, b
				// and c".
				strAppend = strAppend.Append((++j==n) ? strLastJoin ?? strJoin : strJoin , mles(o));
			}
			return strAppend;
		}

		public static string MakeList (this IEnumerable<string> astr) {
			return astr.MakeList<string>(delegate(string s) { return s; });
		}


		public static string Append(this string str, string strAppend) {
			return Append(str, ", ", strAppend);
		}

		/// <summary>
		/// Both sides are trimmed. An empty or null strAppend returns the trimmed str, and the
		/// separator is added only when str is non-empty.
		/// </summary>
		public static string Append(this string str, string strSeparator, string strAppend) {
			if (str!=null)
				str = str.Trim();
			if (strAppend!=null)
				strAppend = strAppend.Trim();
			return !string.IsNullOrEmpty(strAppend) ? str + (string.IsNullOrEmpty(str) ? "" : strSeparator) + strAppend : str;
		}

		public static string Repeat(this string str, int count) {
			string s = "";
			while (count-- >0)
				s += str;
			return s;
		}

		/// <summary>
		/// Collapses "&amp;&amp;" first so that text already doubled is not quadrupled:
		/// "a&amp;&amp;b&amp;c" becomes "a&amp;&amp;b&amp;&amp;c".
		/// </summary>
		public static string EscapeAmpersand(this string s) {
			return s.Replace("&&","&").Replace("&","&&");
		}

		public static string DescribeRange(int nMin, int nMax) {
			return string.Format(nMin==nMax ? "{0}" : "between {0} and {1}", nMin, nMax);
		}
		public static string DescribeRangeMin(int nMin, int nMax) {
			return string.Format(nMin==nMax ? "{0}" : "at least {0}", nMin, nMax);
		}
		/// <summary>
		/// The int.MaxValue test comes before the nMin==1 test, so the defaults give "at least 1"
		/// and (1,5) gives "at most 5".
		/// </summary>
		public static string DescribeRangeMinMaxOptional(int nMin=1, int nMax=int.MaxValue) {
			return string.Format(nMin==nMax ? "exactly {0}" : nMax==int.MaxValue ? "at least {0}" : (nMin==1 ? "at most {1}" : "between {0} and {1}"),
				nMin, nMax);
		}

		public static string ReplaceAll(this string str, char chWith, params char[] achReplace) {
			foreach (char ch in achReplace) {
				str = str.Replace(ch, chWith);
			}
			return str;
		}
		/// <summary>
		/// Parses with the current culture and then splits on its decimal separator. With MaxDigits
		/// 3, 999 passes and 1000 fails. An empty or sign-only integer part, as in ".5" or "-.5",
		/// skips that check. The fraction may have at most MaxDigitsAfterDP digits.
		/// </summary>
		public static bool CheckNumber(this string strNewText, int MaxDigits, int MaxDigitsAfterDP) {
			double val;
			if (double.TryParse(strNewText, out val)) {
				string[] strParts = (strNewText.Split(new string[] { System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator }
					, StringSplitOptions.None));

				if (!string.IsNullOrEmpty(strParts[0]) && strParts[0] != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NegativeSign && Math.Abs(double.Parse(strParts[0])) >= Math.Pow(10, MaxDigits))
					return false;
				else if ((strParts.Length == 2) && (!string.IsNullOrEmpty(strParts[1])) && (strParts[1].Length > MaxDigitsAfterDP))
					return false;
				else
					return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// Only null counts as missing; an empty string still gets the separator.
		/// </summary>
		public static string Join(string left, string right, string sep) {
			if (left!=null && right!=null)
				return left+sep+right;
			if (left!=null)
				return left;
			return right;
		}
	}

	/// <summary>
	/// Text runs arrive through the Text setter, and no-break items arrive through the wrapper
	/// returned by NoBreak. Both go into al in the order they come.
	/// </summary>
	public class FormattedStringDefinition {
		[System.Xml.Serialization.XmlText]
		public string Text {
			set {
				al.Add(new StringElement(value));
			}
			get {
				return null;
			}
		}

		protected readonly List<StringElementBase> al = new List<StringElementBase>();

		/// <summary>
		/// Caches the result of ToString. Setting StringOnly replaces it, and elements added after
		/// the first ToString are not reflected.
		/// </summary>
		string str = null;

		[CodeGenerator.Include]
		public string StringOnly {
			set {
				str = value;
			}
			get {
				return ToString();
			}
		}

		public override string ToString() {
			if (str==null) {
				if (al.Count>0) {
					// Strips leading and trailing newlines and tabs from the whole text only, not
					// between elements.
					al[0].TrimStart();
					al[al.Count-1].TrimEnd();
				}
				str = "";
				foreach (StringElementBase se in al) {
					str += se.ToString();
				}
				// Doubles every CRLF, including the one each no-break element appends.
				str = str.Replace("\r\n", "\r\n\r\n");
			}

			return str;
		}

		/// <summary>
		/// The trims do nothing by default, so only StringElement text is trimmed at the ends.
		/// </summary>
		public class StringElementBase {
			public virtual void TrimStart() {
			}
			public virtual void TrimEnd() {
			}
		}

		public class StringElement : StringElementBase {
			public string Text;

			public StringElement(string text) {
				// Tabs are removed as soon as the text is stored.
				Text = text.Replace("\t","");
			}

			public override string ToString() {
				return Text;
			}

			public override void TrimStart() {
				Text = Text.TrimStart('\n','\r','\t');
			}
			public override void TrimEnd() {
				Text = Text.TrimEnd('\n','\r','\t');
			}
		}

		/// <summary>
		/// Add wraps each nested definition in a new T and appends it to the owner's list. It needs
		/// the owner given to the second constructor, because _sb is otherwise null. Enumerating
		/// the wrapper throws.
		/// </summary>
		public class FormattedStringsDefinition<T> : IEnumerable<FormattedStringDefinition> where T: FormattedStringElement, new() {
			FormattedStringDefinition _sb;
			public FormattedStringsDefinition() {
			}
			public FormattedStringsDefinition(FormattedStringDefinition sb) {
				_sb = sb;
			}
			public void Add(FormattedStringDefinition se) {
				_sb.al.Add(new T { _sd = se });
			}

			#region IEnumerable<FormattedStringDefinition> Members

			public IEnumerator<FormattedStringDefinition> GetEnumerator() {
				throw new NotSupportedException();
			}

			#endregion

			#region IEnumerable Members

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
				return this.GetEnumerator();
			}

			#endregion
		}

		public class FormattedStringElement : StringElementBase {
			internal FormattedStringDefinition _sd;
		}

		public class NoBreakStringElement : FormattedStringElement {
			public override string ToString() {
				// Replaces spaces with U+00A0 no-break spaces so the item stays on one line, then
				// ends it with CRLF.
				return _sd.ToString().Replace(' ', (char)0x00A0) + "\r\n";
			}
		}

		[System.Xml.Serialization.XmlElement("nobreak")]
		public FormattedStringsDefinition<NoBreakStringElement> NoBreak {
			get {
				return new FormattedStringsDefinition<NoBreakStringElement>(this);
			}
		}
	}

	public class PropertyException : Exception {
		public object Context = null, SubContext = null;
		public readonly string PropertyName;
		public readonly object Object;

		/// <summary>
		/// The message is copied from inner, so inner must not be null. ToString also reads the
		/// type of Object.
		/// </summary>
		public PropertyException(object o, string property, Exception inner) : base(inner.Message, inner) {
			PropertyName = property;
			Object = o;
		}

		public override string ToString() {
			return string.Format("PropertyException on {0}.{1}\n{2}", Object.GetType().Name, PropertyName, base.Message);
		}
	}

	public class ValidationException : Exception {
		public ValidationException(string message) : base(message) {
		}
	}

	public class ErrorException : Exception {
		public readonly string ErrorFor;

		public ErrorException(string strErrorFor, string strMessage) : base(strMessage) {
			ErrorFor = strErrorFor;
		}
		/// <summary>
		/// ErrorFor is empty rather than null when it is not given.
		/// </summary>
		public ErrorException(string strMessage) : base(strMessage) {
			ErrorFor = "";
		}
	}
	public class CancelPropertyChangeException : Exception {
		public CancelPropertyChangeException() {
		}
		protected CancelPropertyChangeException(string strMessage) : base(strMessage) {
		}
	}
}
