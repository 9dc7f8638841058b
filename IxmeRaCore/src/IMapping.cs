/*
 * Declares a mapping that translates a cursor index and exposes the hierarchies and the
 * within-cell index and count that go with it.
 */
namespace IxmeRa.Core
{
    public interface IMapping
    {
        Hierarchy Hierarchy { get; }

        Hierarchy HierarchyBase { get; }

        Hierarchy WithinCellHierarchy { get; }

        IDimension WithinCellIndex { get; }

        CursorIndex Map(CursorIndex c);

        int WithinCellCount(CursorIndex ci);
    }
}
