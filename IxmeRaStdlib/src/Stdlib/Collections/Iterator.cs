using System.Collections;
using System.Collections.Generic;

namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// Steps several sequences together. Enumerating it gives the step numbers 0, 1, 2, ... for as
    /// long as every one of its sequences has another item; each sequence's Current is then its
    /// item at that step. For example, x {a, b, c} with y {1, 2} gives steps 0 and 1, where x is a
    /// then b and y is 1 then 2.
    /// </summary>
    public class Iterator : IEnumerable<int>
    {
        private readonly Sequence[] _sequences;

        public Iterator(params Sequence[] sequences)
        {
            _sequences = sequences;
        }

        public IEnumerator<int> GetEnumerator()
        {
            for (int i = 0; ; i++)
            {
                foreach (var sequence in _sequences)
                {
                    if (!sequence.MoveNext())
                        yield break;
                }
                yield return i;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// One of the sequences an Iterator steps.
        /// </summary>
        public abstract class Sequence
        {
            internal abstract bool MoveNext();
        }

        /// <summary>
        /// The items of a sequence, one a step; Current is the item of the latest step.
        /// </summary>
        public class For<T> : Sequence
        {
            private readonly IEnumerator<T> _items;

            public For(IEnumerable<T> items)
            {
                _items = items.GetEnumerator();
            }

            public T Current
            {
                get { return _items.Current; }
            }

            internal override bool MoveNext()
            {
                return _items.MoveNext();
            }
        }
    }
}
