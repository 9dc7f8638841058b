using System;

namespace IxmeRa.Stdlib
{
    /// <summary>
    /// Guards a handler against re-entering itself: code run through PreventRecursionOn sees
    /// IsRecursive set until it returns. A struct, so a field needs no initialising.
    /// </summary>
    public struct RecursionPrevention
    {
        int _depth;

        public bool IsRecursive
        {
            get { return _depth > 0; }
        }

        public void PreventRecursionOn(Action action)
        {
            ++_depth;
            try
            {
                action();
            }
            finally
            {
                --_depth;
            }
        }
    }
}
