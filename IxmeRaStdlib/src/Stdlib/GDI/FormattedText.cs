/*
 * Splits text marked with @sub@...@/sub@ and @super@...@/super@ into runs that carry subscript or
 * superscript flags, and can strip that markup to plain text. Tokenise cuts the string with one
 * regex. Parse walks those tokens with a stack, so formatting nests and each closing token
 * restores the state from before its opening token. StripFormatting joins the text of the parsed
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Data;

namespace IxmeRa.Stdlib.GDI
{
	public static class FormattedText
	{
		// Parse tokens:
		// . Sub/superscript: @sub@, @/sub@, @super@, 
		// . Literal @: do not escape when followed by sub/super

		private static readonly Regex _tokeniser = new Regex(_regexOperator + "|" + _regexText, RegexOptions.Compiled);

		const string _regexText = @"(@)*[^@]+";
		const string _regexOperator = @"(@(sub|super)@)|(@/(sub|super)@)";

		public struct Substring
		{
			public bool Superscript;
			public bool Subscript;
			public string Text;
			public string Command;
		}

		public static string StripFormatting(string str)
		{
			bool fContainsCommands;
			return StripFormatting(str, out fContainsCommands);
		}

		public static string StripFormatting(string str, out bool fContainsCommands)
		{
			string strStripped = "";

			if (!string.IsNullOrEmpty(str))
			{
				// Any @, even a literal one, sets the flag.
				fContainsCommands = str.Contains("@");
				foreach (Substring substr in Parse(str))
				{
					strStripped += substr.Text;
				}
			}
			else
			{
				fContainsCommands = false;
			}

			return strStripped;
		}

		public static string ParseString(string str, out bool fContainsCommands)
		{
			return StripFormatting(str, out fContainsCommands);
		}

		public static IEnumerable<Substring> Parse(string str)
		{
			// Each opening token pushes a copy of the current run state, and the matching closing
			// token pops it back, so text after @/sub@ regains the flags it had before @sub@.
			Stack<Substring> prev = new Stack<Substring>();
			Substring ss = new Substring();

			foreach (string strToken in Tokenise(str))
			{
				if (strToken.StartsWith("@") && strToken.EndsWith("@"))
				{
					if (strToken.StartsWith("@/"))
					{
						// Substring(2) of "@/sub@" and Substring(1) of "@sub@" both give "sub@",
						// so a closing token must match the innermost open command.
						if (strToken.Substring(2) != ss.Command.Substring(1))
						{
							throw new SyntaxErrorException(string.Format("Expected closing token for {0}, not {1}", ss.Command, strToken));
						}
						ss = prev.Pop();
					}
					else
					{
						prev.Push(ss);
						ss.Command = strToken;

						switch (strToken)
						{
							case "@sub@":
								ss.Subscript = true;
								ss.Superscript = false;
								break;
							case "@super@":
								ss.Subscript = false;
								ss.Superscript = true;
								break;

							default:
								throw new SyntaxErrorException(string.Format("Unknown token {0}", strToken));
						}
					}
				}
				else
				{
					// Text is yielded in pieces that each end at, and include, a newline, so
					// "a\nb" yields "a\n" then "b", both with the same flags.
					for (int i = 0; i < strToken.Length; )
					{
						int iEnd = strToken.IndexOf('\n', i);

						if (iEnd == -1)
						{
							iEnd = strToken.Length;
						}
						else
						{
							iEnd++; // Include the newline
						}

						ss.Text = strToken.Substring(i, iEnd-i);
						yield return ss;

						i = iEnd;
					}
				}
			}
		}

		public static IEnumerable<string> Tokenise(string str)
		{
			if (str != null)
			{
				Match m;
				for (m = _tokeniser.Match(str);m.Success;m=m.NextMatch())
				{
					yield return m.Value;
				}
			}
		}
	}
}
