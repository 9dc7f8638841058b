using System;
using System.Windows.Forms;
using System.Drawing;
using Elegant.Ui;
using IxmeRa.Stdlib;
using Control = System.Windows.Forms.Control;
using Form = System.Windows.Forms.Form;

namespace IxmeRa.UI.Windows.Controls
{
    /// <summary>
    /// Provides helper methods for showing the IxmeRa skinned standard screen tips.
    /// </summary>
    public static class ScreenTip
    {
        /// <summary>
        /// One timer serves both the delayed show and the delayed hide; fHideOnTick says which one
        /// the next tick performs.
        /// </summary>
        static Timer timer;
        private static bool fHideOnTick = false;
        static string strTooltip;
        static Control ctrlTooltip;

        // Current screen tip info
        static ScreenTipPopup CurrentScreenTip;
        static ScreenTipSkin _skin;

        private static IntPtr hFontCaption;
        private static IntPtr hFont;

        /// <summary>
        /// Initialisaes the <see cref="ScreenTip"/> class.
        /// </summary>
        static ScreenTip()
        {
            // Create and setup the screen tips timer
            timer = new Timer();
            timer.Interval = 300;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        /// <summary>
        /// Handles the Tick event of the timer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        static void timer_Tick(object sender, EventArgs e)
        {
            if (!timer.Enabled)
                return;

            // Disabled before acting so each scheduled show or hide runs once; Show and Hide also
            // stop the timer themselves.
            timer.Enabled = false;
            if (fHideOnTick)
                ScreenTip.Hide();
            else
                ScreenTip.Show(strTitleShowShortly, strShowShortly, ctrlShowShortly, xyShowShortly, fWrapContentsShowShortly);

        }

        /// <summary>
        /// Hide the currently visible screen tip, if any, after 1500ms.
        /// </summary>
        public static void HideShortly()
        {
            HideShortly(1500);

        }

        /// <summary>
        /// Hide the currently visible screen tip, if any, after the specified 
        /// number of milliseconds.
        /// </summary>
        /// <param name="ms">The ms.</param>
        public static void HideShortly(int ms)
        {
            // A hide already pending is not rescheduled, so repeated calls keep the first deadline
            // instead of pushing it back.
            if (timer.Enabled && fHideOnTick)
                return;

            // Any pending delayed show is cancelled here even when no tip is visible to hide.
            timer.Enabled = false;
            if (CurrentScreenTip == null)
                return;

            fHideOnTick = true;
            timer.Interval = ms;
            timer.Enabled = true;
        }


        /// <summary>
        /// Hides the visible screen tip, if any.
        /// </summary>
        public static void Hide()
        {
            // Cancels any pending delayed show or hide as well.
            timer.Enabled = false;

            if (CurrentScreenTip == null)
                return;

            // Unhooked before disposal so the shared static handler holds no reference to the dead
            // popup.
            CurrentScreenTip.VisibleChanged -= new EventHandler(CurrentScreenTip_VisibleChanged);
            CurrentScreenTip.Child = null;
            CurrentScreenTip.Dispose();
            CurrentScreenTip = null;
            // Clearing the remembered text and control lets the same tip be shown again by the
            // next Show call.
            strTooltip = null;
            ctrlShowShortly = null; 
            ctrlTooltip = null;
        }

        /// <summary>
        /// The screen tip skin for the IxmeRa standard skin.
        /// </summary>
        /// <value>The screen tip skin for the IxmeRa standard skin.</value>
        public static ScreenTipSkin Skin
        {
            get
            {
                if (_skin != null)
                    return _skin;

                // Looked up once and cached; Show changes TextAreaWidth on this shared instance
                // and then restores it.
                return _skin = (ScreenTipSkin)SkinManager.GetSkin("ScreenTip", typeof(ScreenTipSkin));
            }
        }

        /// <summary>
        /// Measures the length given the specified font, string, and maximum length.
        /// </summary>
        /// <param name="font">The font.</param>
        /// <param name="str">The string.</param>
        /// <param name="max">The max.</param>
        /// <returns></returns>
        private static Size MeasureText(IntPtr font, string str, int max)
        {
            // A zero height with WordBreak lets the width limit the lines and the height come out
            // of the measurement.
            return GdiUtilities.MeasureText(new Rectangle(0, 0, max, 0), 
                font, (int)(TextFormatFlags.WordBreak | TextFormatFlags.LeftAndRightPadding), str);
        }

        /// <summary>
        /// Arguments kept for the deferred Show that timer_Tick performs.
        /// </summary>
        static string strTitleShowShortly, strShowShortly;
        static Control ctrlShowShortly;
        static Point xyShowShortly;
        static bool fWrapContentsShowShortly;

        /// <summary>
        /// Shows screen tip shortly, i.e. in 500ms.
        /// </summary>
        /// <param name="strTitle">The str title.</param>
        /// <param name="str">The string.</param>
        /// <param name="ctrl">The CTRL.</param>
        /// <param name="xy">The xy.</param>
        public static void ShowShortly(string strTitle, string str, Control ctrl, Point xy, bool fWrapContents)
        {
            // Subsequent attempts to show identical screen tips does not restart the timer,
            // provided the screen tip is not scheduled to be hidden shortly.
            if (timer.Enabled && !fHideOnTick &&
                strTitleShowShortly == strTitle && strShowShortly == str && ctrlShowShortly == ctrl) return;

            // Any pending hide is replaced by this show, and the 500ms delay restarts.
            timer.Enabled = false;
            fHideOnTick = false;
            strTitleShowShortly = strTitle;
            strShowShortly = str;
            ctrlShowShortly = ctrl;
            xyShowShortly = xy;
            fWrapContentsShowShortly = fWrapContents;
            timer.Interval = 500;
            timer.Enabled = true;
        }

        
        /// <summary>
        /// Show the specified screen tip.
        /// </summary>
        /// <param name="strTitle">The screen tip caption.</param>
        /// <param name="_str">The s.</param>
        /// <param name="ctrl">The CTRL.</param>
        /// <param name="xy">The xy.</param>
        /// <param name="fWrapContents">if set to <c>true</c> contents may wrap onto anoher if necessary.</param>
        public static void Show(string strTitle, string _str, Control ctrl, Point xy, bool fWrapContents)
        {
            // Don't show the screen tip if our window isn't active
            if (Form.ActiveForm == null)
                return;

            // Don't show the screen tip if nothing is different, i.e. it is already being shown.
            if (strTooltip == _str && ctrl == ctrlTooltip && (CurrentScreenTip == null || CurrentScreenTip.Visible))
                return;

            // Escapes are substituted only for display; the raw _str is what gets remembered for
            // the duplicate check.
            string str = _str.SubstituteEscapeSequences();

            timer.Enabled = false;

            Hide();

            // xy arrives in ctrl's client coordinates; everything below works in screen
            // coordinates, so ctrl must not be null.
            xy = ctrl.PointToScreen(xy);

            int nExtraForBorderAndShadow = Skin.DefaultPadding.Horizontal + Skin.TextPadding.Horizontal;

            Rectangle rectScreen = Screen.GetBounds(ctrl);

            // Room to the right edge of ctrl's screen, but never below 300: with the right edge at
            // 1920 and X at 1800, 120 becomes 300.
            int nMaxAvailableForText = Math.Max(minTooltipWidthIfNearEdge, rectScreen.Right - xy.X);

            // Wrapped tips are capped at 290 pixels of text width.
            if (fWrapContents)
                nMaxAvailableForText = Math.Min(nMaxAvailableForText, 290);

            // Each GDI font handle is created on first use and then reused by every later tip.
            Size size = MeasureText(hFont == IntPtr.Zero ? (hFont = Skin.TextFont.ToHfont()) : hFont,
                str, nMaxAvailableForText);
            Size sizeCaption = MeasureText(hFontCaption == IntPtr.Zero ?
                (hFontCaption = Skin.CaptionFont.ToHfont()) : hFontCaption, strTitle ?? "", nMaxAvailableForText);

            // The popup sizes itself from the skin, so the measured width is set just for this
            // Show and restored afterwards.
            int nOldTextAreaWidth = Skin.TextAreaWidth;
            Skin.TextAreaWidth = Math.Max(size.Width, sizeCaption.Width);

            // Make sure tooltip fits, inside window if necessary.
            if (xy.X > rectScreen.Right - Skin.TextAreaWidth - nExtraForBorderAndShadow)
                xy.X -= (xy.X - (rectScreen.Right - Skin.TextAreaWidth - nExtraForBorderAndShadow)) + 20;
            // Moves up just far enough for caption and text to end at the bottom edge, with no
            // extra margin.
            if (xy.Y + size.Height + sizeCaption.Height > rectScreen.Bottom - nExtraForBorderAndShadow)
                xy.Y -= (xy.Y - (rectScreen.Bottom - (size.Height + sizeCaption.Height) - nExtraForBorderAndShadow));

            CurrentScreenTip = Elegant.Ui.ScreenTip.Show(new ScreenTipData(ctrl)
            {
                Caption = strTitle,
                Text = str
            }, xy);
            CurrentScreenTip.VisibleChanged += new System.EventHandler(CurrentScreenTip_VisibleChanged);

            Skin.TextAreaWidth = nOldTextAreaWidth;

            // Save control and text to avoid showing identical screen tips.
            ctrlTooltip = ctrl;
            strTooltip = _str;
        }

        /// <summary>
        /// Lower bound on the text width even when the anchor point is close to the screen's right
        /// edge.
        /// </summary>
        const int minTooltipWidthIfNearEdge = 300;

        /// <summary>
        /// Handles the VisibleChanged event of the CurrentScreenTip control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        static void CurrentScreenTip_VisibleChanged(object sender, EventArgs e)
        {
        }
    }
}
