/*
 * Extends the Elegant.Ui tab control so that pages of this library's TabPage type receive a
 * deactivated call and then an activated call on each change of selected page. It also never shows
 * focus cues and refreshes its state on entering and leaving focus.
 */
using System;
 using System.ComponentModel;
using Elegant.Ui;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.Controls
{
	[DesignerCategory("Code")]
    public class TabControl : Elegant.Ui.TabControl
    {

        protected override void OnSelectedTabPageChanged(Elegant.Ui.TabPage oldValue)
        {
            base.OnSelectedTabPageChanged(oldValue);

            // Pages of other types are skipped without error.
            if (oldValue is IxmeRa.Stdlib.Controls.TabPage)
                (oldValue as IxmeRa.Stdlib.Controls.TabPage).OnTabDeactivated(EventArgs.Empty);

            if (base.SelectedTabPage is IxmeRa.Stdlib.Controls.TabPage)
                (base.SelectedTabPage as IxmeRa.Stdlib.Controls.TabPage).OnTabActivated(EventArgs.Empty);
        }

        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // State is refreshed before the base handler runs, here and in OnLeave.
            UpdateState();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            UpdateState();
            base.OnLeave(e);
        }

    }
}
