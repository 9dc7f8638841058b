/*
 * Extension methods that return a shifted copy of a RectangleF, with the same size, moved by
 * separate x and y amounts or by a PointF.
 */
using System.Drawing;

namespace IxmeRa.Stdlib.GDI
{
    public static class GraphicsHelpers
    {
        #region public methods

        public static RectangleF OffsetBy(this RectangleF rc, float x, float y)
        {
            // RectangleF is a struct, so the caller's rectangle is not changed.
            return new RectangleF(rc.X + x, rc.Y + y, rc.Width, rc.Height);
        }

        public static RectangleF OffsetBy(this RectangleF rc, PointF xy)
        {
            return OffsetBy(rc, xy.X, xy.Y);
        }
        #endregion
    }
}
