/*
 * Enter returns the same instance, and Dispose does no work.
 */
using System;
using IxmeRa.Stdlib;

namespace IxmeRa.Stdlib
{
    public class PreventRecursion : IDisposable
    {
        public PreventRecursion()
        {
        }

        public PreventRecursion Enter()
        {
            return this;
        }
        void IDisposable.Dispose()
        {
        }
    }
}
