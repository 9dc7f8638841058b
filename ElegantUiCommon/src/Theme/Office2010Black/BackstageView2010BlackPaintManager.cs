/*
 * Picks text colors for backstage-view tabs and buttons in the black Office 2010 theme, overriding
 * the base manager's two color methods. Tab color depends first on the enabled state, then on
 * whether a toggle tab is pressed. Only a pressed tab consults the backstage view's style.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;

#pragma warning disable 1591

namespace Elegant.Ui.Common.Theme.Office2010Black
{
    public class BackstageView2010BlackPaintManager : BackstageView2010PaintManager
    {   
        #region GetBackstageViewTabTextColor

        public override Color GetBackstageViewTabTextColor(BackstageView backstageView, Control backstageViewTab)
        {
            var button = backstageViewTab as ToggleButton;
            // Tabs that are not ToggleButtons have no pressed state, so only Enabled decides their
            // color.
            if (button == null)
                return backstageViewTab.Enabled ? Color.White : Color.FromArgb(167, 167, 167);

            if (!button.Enabled)
                return Color.FromArgb(167, 167, 167);

            if (!button.Pressed)
                return Color.White;

            var backstageViewStyle = backstageView.Style;
            // Default is treated as Style8, so a pressed tab in a Default-styled view comes out
            // white.
            if (backstageViewStyle == BackstageViewStyle.Default)
                backstageViewStyle = BackstageViewStyle.Style8;

            // A style not listed in the switch leaves this as Color.Empty, which is returned
            // unchanged.
            var color = Color.Empty;

            switch (backstageViewStyle)
            {
                case BackstageViewStyle.Style1:
                case BackstageViewStyle.Style2:
                case BackstageViewStyle.Style3:
                case BackstageViewStyle.Style4:
                case BackstageViewStyle.Style6:
                case BackstageViewStyle.Style7:
                case BackstageViewStyle.Style8:
                case BackstageViewStyle.Style9:
                case BackstageViewStyle.Style11:
                    color = Color.White;
                    break;

                // Only these two styles give the pressed tab dark text.
                case BackstageViewStyle.Style5:
                case BackstageViewStyle.Style10:
                    color = Color.FromArgb(38, 38, 37);
                    break;
            }

            return color;
        }

        #endregion

        #region GetBackstageViewButtonTextColor

        public override Color GetBackstageViewButtonTextColor(BackstageView backstageView, BackstageViewButton backstageViewButton)
        {
            return backstageViewButton.Enabled
                ? Color.White
                : Color.FromArgb(167, 167, 167);
        }

        #endregion
    }
}
