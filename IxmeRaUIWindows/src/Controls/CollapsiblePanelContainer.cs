/*
 * Grouped navigation bar that holds collapsible panels. It works out how much height is left for
 * the expanded content and validates the content of every group.
 */
using System.ComponentModel;
using Elegant.Ui;
using IxmeRa.Stdlib;
namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class CollapsiblePanelContainer : GroupedNavigationBar
	{
		public CollapsiblePanelContainer()
		{
			SetStyleEx(Elegant.Ui.ControlStylesEx.OpaqueMarginArea, true);
		}
		public int ExpandedPanelHeight()
		{
			// Starts from the content height and subtracts each visible group's header; for
			// example, 400 with two visible 30-pixel headers gives 340.
			int height = ContentRectangle.Height;
			for (int g = 0; g < Groups.Count; g++)
			{
				if (Groups[g].Visible)
					height -= GetHeaderByGroup(Groups[g]).PreferredSize.Height;
			}
			return height;
		}
		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			// The same CancelEventArgs goes to every group's content, so any one of them can
			// cancel validation.
			foreach (NavigationBarGroup g in Groups)
				Reflection.Validate(g.ContentControl, e);
		}
	}
}
