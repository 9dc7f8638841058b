/*
 * Shows one screen tip at a time for the whole application through static state and a single
 * WinForms timer. ShowShortly stores a request and arms the timer for 500 ms, HideShortly arms it
 * to hide instead, and fHideOnTick tells the tick handler which of the two to do. Show measures
 * title and text, sizes and shifts the tip to stay on the control's screen, and remembers the text
 * and control, so a repeated call for the same target does nothing while the tip stays visible.
 * Hide disposes the tip and clears that memory.
 */
using System;
using Elegant.Ui;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeRa.Stdlib.Controls
{
    static public class ScreenTip
    {

        /// <summary>
        /// Smallest width limit used when measuring text near the right screen edge; also the
        /// timer's first interval.
        /// </summary>
        const int minTooltipWidthIfNearEdge = 300;
        /// <summary>
        /// Win32 DrawText flags combined in MeasureText to wrap at word breaks the way a multiline
        /// edit control does.
        /// </summary>
        const int DT_WORDBREAK = 0x0010;
        const int DT_EDITCONTROL = 0x2000;
        /// <summary>
        /// Shared by both the delayed show and the delayed hide; fHideOnTick picks the action.
        /// </summary>
        static Timer timer;
        static bool fHideOnTick;

        static string strTooltip;
        static Control ctrlTooltip;

        static Elegant.Ui.ScreenTipPopup CurrentScreenTip;

        /// <summary>
        /// Starts enabled at 300 ms, so an untouched first tick calls Show with nothing stored;
        /// Show then sees no change against its own empty memory and does nothing.
        /// </summary>
        static ScreenTip()
        {
            timer = new Timer();
            timer.Interval = minTooltipWidthIfNearEdge;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        static private void timer_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer is switched off before acting, so each arming fires once.
            if (timer.Enabled)
            {
                timer.Enabled = false;
                if (fHideOnTick)
                {
                    Hide();
                }
                else
                {
                    Show(strTitleShowShortly, strShowShortly, ctrlShowShortly, xyShowShortly, fWrapContentsShowShortly);
                }
            }
        }

        static public void HideShortly()
        {
            HideShortly(1500);
        }

        static public void HideShortly(int ms)
        {
            // Ignored while a hide is already pending, so repeated calls do not push it later; a
            // pending show is cancelled, and nothing is armed when no tip is showing.
            if (!timer.Enabled || !fHideOnTick)
            {
                timer.Enabled = false;
                if (CurrentScreenTip != null)
                {
                    fHideOnTick = true;
                    timer.Interval = ms;
                    timer.Enabled = true;
                }
            }
        }

        static public void Hide()
        {
            timer.Enabled = false;
            if (CurrentScreenTip != null)
            {
                CurrentScreenTip.VisibleChanged -= new EventHandler(CurrentScreenTip_VisibleChanged);
                CurrentScreenTip.Child = null;
                CurrentScreenTip.Dispose();
                CurrentScreenTip = null;
                // Clearing the remembered text and control lets the next Show for the same target
                // display again.
                strTooltip = null;
                ctrlShowShortly = null;
                ctrlTooltip = null;
            }
        }
        static public Elegant.Ui.ScreenTipSkin Skin
        {
            // Fetched from SkinManager on first use and cached afterwards.
            get { return _skin ?? (_skin = (Elegant.Ui.ScreenTipSkin)SkinManager.GetSkin("ScreenTip", typeof(Elegant.Ui.ScreenTipSkin))); }
        }
        static Elegant.Ui.ScreenTipSkin _skin;
        /// <summary>
        /// GDI font handles created from the skin fonts on the first Show and reused for later
        /// ones.
        /// </summary>
        static IntPtr hFontCaption, hFont;

        static Size MeasureText(IntPtr font, string str, int max)
        {
            // Width is fixed at max and height left open, so the returned height grows as the text
            // wraps.
            return GdiUtilities.MeasureText(new Rectangle(0, 0, max, 0), font, DT_EDITCONTROL | DT_WORDBREAK, str);
        }

        static string strTitleShowShortly;
        static string strShowShortly;
        static Control ctrlShowShortly;
        static Point xyShowShortly;
        static bool fWrapContentsShowShortly;

        static public void ShowShortly(string strTitle, string str, Control ctrl, Point xy, bool fWrapContents)
        {
            // A new request replaces a pending one only if the title, text or control differ, or
            // the timer is idle or set to hide; repeating the same request keeps the running 500
            // ms countdown and the first position.
            if (!timer.Enabled || fHideOnTick || strTitleShowShortly != strTitle || strShowShortly != str || ctrlShowShortly != ctrl)
            {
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
        }

        static public void Show(string strTitle, string _str, Control ctrl, Point xy, bool fWrapContents)
        {
            // No tip is shown unless a form of this application is active.
            if (Form.ActiveForm != null)
            {
                if (strTooltip != _str || ctrl != ctrlTooltip || (CurrentScreenTip != null && !CurrentScreenTip.Visible))
                {
                    string str = StringHelpers.SubstituteEscapeSequences(_str);

                    timer.Enabled = false;
                    ScreenTip.Hide();
                    // The given point is relative to ctrl and is turned into screen coordinates
                    // here.
                    xy = ctrl.PointToScreen(xy);
                    int pad = Skin.DefaultPadding.Horizontal + Skin.TextPadding.Horizontal;

                    Rectangle rScreen = Screen.GetBounds(ctrl);
                    // Limit is the room left before the right screen edge, but at least 300;
                    // wrapped tips are capped at 290. With 120 pixels left, the limit is 300, or
                    // 290 when wrapping.
                    int maxTooltipWidth = Math.Max(minTooltipWidthIfNearEdge, rScreen.Right - xy.X);
                    if (fWrapContents) maxTooltipWidth = Math.Min(maxTooltipWidth, 290);
                    Size sizeText = MeasureText(hFont == IntPtr.Zero ? hFont = Skin.TextFont.ToHfont() : hFont, str, maxTooltipWidth);
                    Size sizeTitle = MeasureText(hFontCaption == IntPtr.Zero ? hFontCaption = Skin.CaptionFont.ToHfont() : hFontCaption, strTitle ?? "", maxTooltipWidth);
                    // The shared skin's text width is changed only for this call and restored once
                    // the tip exists.
                    int backupTextAreaWidth = Skin.TextAreaWidth;
                    Skin.TextAreaWidth = Math.Max(sizeText.Width, sizeTitle.Width);

                    // Moves the tip left so its right side meets the edge, then 20 more; with
                    // right edge 1920, width 400, pad 20 and X 1700, X becomes 1480.
                    if (xy.X > (rScreen.Right - Skin.TextAreaWidth) - pad)
                        xy.X -= xy.X - ((rScreen.Right - Skin.TextAreaWidth) - pad) + 20; // space for ArrowX

                    // Likewise moves up so title and text end pad pixels above the bottom; with
                    // bottom 1080, total height 100 and pad 20, Y becomes 960.
                    if ((xy.Y + sizeText.Height + sizeTitle.Height) > (rScreen.Bottom - pad))
                        xy.Y -= xy.Y - ((rScreen.Bottom - (sizeText.Height + sizeTitle.Height)) - pad);

                    CurrentScreenTip = Elegant.Ui.ScreenTip.Show(new ScreenTipData(ctrl) { Caption = strTitle, Text = str }, xy);
                    CurrentScreenTip.VisibleChanged += new EventHandler(CurrentScreenTip_VisibleChanged);
                    Skin.TextAreaWidth = backupTextAreaWidth;
                    ctrlTooltip = ctrl;
                    // Remembers the text as passed, before escape substitution, since later calls
                    // are compared in that form.
                    strTooltip = _str;
                }
            }
        }

        static void CurrentScreenTip_VisibleChanged(object sender, EventArgs e)
        {
        }
    }
}
