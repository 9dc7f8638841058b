/*
 * Splits text containing inline markers @sub@…@/sub@ and @super@…@/super@ into runs flagged as
 * subscript or superscript. Tokenise cuts the string into marker and text tokens with a regular
 * expression. Parse walks those tokens, keeping the enclosing style on a stack so that a closing
 * marker restores it, and yields one run per line of text. ParseString joins the run texts back
 * into plain text without markers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;

namespace IxmeRa.Stdlib
{
    public static class FormattedText
    {
        public struct Substring
        {
            public bool Superscript;
            public bool Subscript;
            public string Text;
            public string Command;
        }

        const string _regexText = @"(@)*[^@]+";
        const string _regexOperator = @"(@(sub|super)@)|(@/(sub|super)@)";
        /// <summary>
        /// The marker pattern comes first in the alternation, so a marker is matched before it
        /// could be taken as text.
        /// </summary>
        static readonly Regex _tokeniser = new Regex(_regexOperator + '|' + _regexText, RegexOptions.Compiled);

        public static IEnumerable<string> Tokenise(string str)
        {
            if (str != null)
            {
                Match m = _tokeniser.Match(str);
                while (m.Success)
                {
                    yield return m.Value;
                    m = m.NextMatch();
                }
            }
        }

        public static IEnumerable<Substring> Parse(string str)
        {
            Stack<Substring> stack = new Stack<Substring>();
            Substring ss = new Substring();

            foreach (string token in Tokenise(str))
            {
                // Only marker tokens both start and end with '@'; any other token is text.
                if (token.StartsWith("@") && token.EndsWith("@"))
                {
                    if (token.StartsWith("@/"))
                    {
                        // Ending token
                        if (ss.Command == null || token.Substring(2) != ss.Command.Substring(1))
                        {
                            throw new SyntaxErrorException(String.Format("Expected closing token for {0}, not {1}", ss.Command,token));
                        }
                        // Restores the style that was in effect before the matching opening
                        // marker.
                        ss = stack.Pop();
                    }
                    else
                    {
                        // Starting token
                        stack.Push(ss);
                        ss.Command = token;
                        switch (token)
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
                                throw new SyntaxErrorException(String.Format("Unknown token {0}", token));
                        }
                    }
                }
                else
                {
                    // Regular token, could span multi-lines, break up individually now so it's easier to build up native rendering support
                    for (int i = 0; i < token.Length; )
                    {
                        int iNext = token.IndexOf('\n', i);
                        if (iNext == -1)
                        {
                            iNext = token.Length;
                        }
                        else
                        {
                            ++iNext;
                        }
                        ss.Text = token.Substring(i, iNext - i);
                        yield return ss;
                        i = iNext;
                    }
                }
            }
        }

        public static string ParseString(string str, out bool fContainsCommands)
        {
            string strResult = "";
            if (!String.IsNullOrEmpty(str))
            {
                // True for any '@', even one that is not a valid marker. The parse below throws
                // SyntaxErrorException on mismatched markers.
                fContainsCommands = str.Contains("@");

                foreach (Substring ss in Parse(str))
                {
                    strResult += ss.Text;
                }
            }
            else
            {
                fContainsCommands = false;
            }

            return strResult;
        }
    }
}
