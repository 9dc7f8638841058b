/*
 * Panel that handles Tab by itself. An unshifted Tab moves the panel's own ActiveControl to the
 * next child in tab order and wraps around to the first one. Setting ActiveControl gives keyboard
 * focus to that control, unless it is a container.
 */
using Elegant.Ui;
using System.Windows.Forms;

namespace IxmeRa.UI.Windows.Controls
{
	public class BackstageControl : Elegant.Ui.Panel
	{
		private System.Windows.Forms.Control _ActiveControl;
		public BackstageControl()
		{
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
		}
		protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData)
		{
			var k = new System.Windows.Forms.KeyEventArgs(keyData);
			// Only an unshifted Tab is handled here; every other key goes to the base class.
			if (k.KeyCode == System.Windows.Forms.Keys.Tab && k.Shift == false && GetNextControl(null, true) != null)
			{
				// GetNextControl returns null after the last child, so the fallback wraps to the
				// first; with children A and B and B active, Tab selects A.
				ActiveControl = GetNextControl(ActiveControl, true) ?? GetNextControl(null, true);
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}
		public bool ActivateControl(System.Windows.Forms.Control active)
		{
			return true;
		}
		public System.Windows.Forms.Control ActiveControl
		{
			get
			{
				return _ActiveControl;
			}
			set
			{
				_ActiveControl = value;
				// The field is stored even when it is null or a container; only controls that are
				// not containers are given focus.
				if (_ActiveControl != null && !(_ActiveControl is IContainerControl))
				{
					Elegant.Ui.Control.Focus(_ActiveControl);
				}
			}
		}
	}
}
