/*
 * Elegant.Ui navigation bar group used as a collapsible panel, with no added behaviour.
 */
using System.ComponentModel;
using Elegant.Ui;

namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class CollapsiblePanel : NavigationBarGroup
	{
		public CollapsiblePanel()
		{
		}

	}
}
