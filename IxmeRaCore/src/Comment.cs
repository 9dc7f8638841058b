/*
 * Holds one piece of persisted free text, and ToString turns a null text into an empty string.
 */
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Core
{
    [DebuggerDisplay("Comment {ToString()}")]
    [Persist]
    public class Comment
    {
        #region Props
        [PersistMember("Text")]
        string _text;
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        public override string ToString ()
        {
            return Text ?? "";
        }
    }
}
