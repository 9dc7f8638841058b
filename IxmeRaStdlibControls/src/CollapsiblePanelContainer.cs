/*
 * Wraps the Elegant.Ui grouped navigation bar as a stack of collapsible panels. It reports the
 * height left for an expanded panel and passes its own validation on to the content control of
 * every group.
 */
using System.ComponentModel;
using Elegant.Ui;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls
{
    [DesignerCategory("Code")]
    public class CollapsiblePanelContainer : GroupedNavigationBar
    {
        public CollapsiblePanelContainer()
        {
            SetStyleEx(ControlStylesEx.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Content height minus the header of each visible group; for example, 400 pixels with two
        /// visible 25-pixel headers leaves 350.
        /// </summary>
        public int ExpandedPanelHeight()
        {
            int h = ContentRectangle.Height;
            for (int ii = 0; ii < Groups.Count; ii++)
            {
                if (Groups[ii].Visible)
                    h -= GetHeaderByGroup(Groups[ii]).PreferredSize.Height;
            }

            return h;
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);

            foreach (NavigationBarGroup g in Groups)
            {
                Reflection.Validate(g.ContentControl, e);
            }

        }
    }

    [DesignerCategory("Code")]
    public class CollapsiblePanel : NavigationBarGroup
    {
    }
}
