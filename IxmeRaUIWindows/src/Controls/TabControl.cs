/*
 * Extends the Elegant.Ui tab control so that pages of the TabPage subclass below receive
 * TabActivated and TabDeactivated events whenever the selection moves, and turns off focus cues.
 * The owning control raises these events; a page never raises them by itself.
 */
using System;
using System.ComponentModel;
using Elegant.Ui;
using IxmeRa.Stdlib;

namespace IxmeRa.UI.Windows.Controls
{
    /// <summary>
    /// Represents a page in the IxmeRa tab control.
    /// </summary>
    [DesignerCategory("Code")]
    public class TabPage : Elegant.Ui.TabPage
    {
        /// <summary>
        /// Raised through OnTabActivated when the owning TabControl selects this page; pages of the
        /// plain base type get no such call.
        /// </summary>
        public event EventHandler TabActivated;
        public event EventHandler TabDeactivated;

        internal void OnTabActivated(EventArgs e)
        {
            if (TabActivated != null)
                TabActivated(this, e);
        }

        internal void OnTabDeactivated(EventArgs e)
        {
            if (TabDeactivated != null)
                TabDeactivated(this, e);
        }
    }


    /// <summary>
    /// Represents a the IxmeRa tab control.
    /// </summary>
    [DesignerCategory("Code")]
    public class TabControl : Elegant.Ui.TabControl
    {
        protected override void OnSelectedTabPageChanged(Elegant.Ui.TabPage oldValue)
        {
            base.OnSelectedTabPageChanged(oldValue);

            // This runs after the base handler and deactivates the old page before activating the
            // new one; either step is skipped when that page is null or is not of the derived
            // type.
            TabPage tp = oldValue as TabPage;
            if (tp != null)
                tp.OnTabDeactivated(EventArgs.Empty);

            tp = SelectedTabPage as TabPage;
            if (tp != null)
                tp.OnTabActivated(EventArgs.Empty);
        }


        /// <summary>
        /// Returning false stops focus rectangles from being drawn on the tabs.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }

        


        #region Stadnard tab behaviour patch
        protected override void OnEnter(EventArgs e)
        {
            UpdateState();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            UpdateState();
            base.OnLeave(e);
        }
        #endregion
    }
}
