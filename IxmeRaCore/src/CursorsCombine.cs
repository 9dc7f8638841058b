/*
 * Lazily combines each cursor from a wrapped iterator with a fixed default cursor, producing
 * cursors in that default's hierarchy.
 */
namespace IxmeRa.Core
{
    public class CursorsCombine : CursorIterator
    {
        readonly Cursor CursorDefault;

        internal CursorsCombine(ICursors iterator, Cursor cursorDefault)
            : base(iterator, cursorDefault.Hierarchy)
        {
            CursorDefault = cursorDefault;
        }

        public override System.Collections.Generic.IEnumerable<Cursor> Iterate(Cursor c)
        {
            // Passed by ref to every Combine call, so its contents persist across items.
            CursorIndex.Converter val = null;
            foreach (var item in _cursorsBase.Iterate(c))
            {
                yield return CursorDefault.Combine(item, ref val);
            }
        }
    }
}
