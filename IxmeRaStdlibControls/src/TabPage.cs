/*
 * Adds TabActivated and TabDeactivated events to the Elegant.Ui tab page, raised through internal
 * methods that TabControl calls when the page gains or loses selection.
 */
using System;
 using System.ComponentModel;
using Elegant.Ui;

namespace IxmeRa.Stdlib.Controls
{
	[DesignerCategory("Code")]
    public class TabPage : Elegant.Ui.TabPage
    {

        public event EventHandler TabActivated;
        public event EventHandler TabDeactivated;

        internal void OnTabActivated(EventArgs e)
        {
            if (TabActivated != null) TabActivated(this, e);
        }

        internal void OnTabDeactivated(EventArgs e)
		{
            if (TabDeactivated != null) TabDeactivated(this, e);
        }
		
    }
}
