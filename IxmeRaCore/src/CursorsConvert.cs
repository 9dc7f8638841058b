/*
 * Lazily converts each cursor from a wrapped iterator into the given hierarchy as it is
 * enumerated.
 */
namespace IxmeRa.Core
{
    public class CursorsConvert : CursorIterator
    {
        internal CursorsConvert(ICursors iterator, Hierarchy h)
            : base(iterator, h)
        {
        }

        public override System.Collections.Generic.IEnumerable<Cursor> Iterate(Cursor c)
        {
            // Shared by ref across all Convert calls in one enumeration.
            CursorIndex.Converter val = null;

            foreach (var item in _cursorsBase.Iterate(c))
            {
                yield return item.Convert(Hierarchy, ref val);
            }
        }
    }
}
