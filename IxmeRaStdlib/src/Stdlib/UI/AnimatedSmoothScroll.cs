/*
 * Animates scrolling of WinForms scrollable controls or IScrollable objects toward a target point
 * along an eased cosine curve. SmoothScroll drops any running animation for the same target, adds
 * a new ScrollWindow to a shared list and starts one shared timer. Each tick advances every listed
 * window by one step and removes the windows that have arrived or run out of steps. EndScroll
 * stops the timer once the list is empty, and ScrollDestination reports where a running
 * IScrollable animation is heading. The list and timer are static, so every control shares them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxmeRa.Stdlib.UI
{
    public static class AnimatedSmoothScroll
    {
        #region ScrollWindow class

        /// <summary>
        /// One running animation. The constructor sets only one of Control or ScrollableControl,
        /// and captures scrollFrom once so that every step interpolates from the same start.
        /// </summary>
        public class ScrollWindow
        {
            public ScrollableControl Control;

            public IScrollable ScrollableControl;

            public Point scrollTo;

            public Point scrollFrom;

            /// <summary>
            /// Angle in degrees along the cosine curve. It advances by 6 for each attempt, and the
            /// animation ends at 180, so it takes at most 30 steps.
            /// </summary>
            public int iStep;

            public ScrollWindow(ScrollableControl sc, Point to)
            {
                Control = sc;
                scrollTo = to;
                scrollFrom = CurrentScroll;
            }
            public ScrollWindow(IScrollable sc, Point to)
            {
                ScrollableControl = sc;
                scrollTo = to;
                scrollFrom = CurrentScroll;
            }

            /// <summary>
            /// AutoScrollPosition reads back as negative offsets but is set with positive ones, so
            /// the getter negates it to match the setter; the IScrollable path passes through
            /// unchanged.
            /// </summary>
            public Point CurrentScroll
            {
                get
                {
                    if (ScrollableControl == null)
                    {
                        return new Point(-Control.AutoScrollPosition.X, -Control.AutoScrollPosition.Y);
                    }
                    else
                    {
                        return ScrollableControl.ScrollPosition;
                    }
                }
                set
                {
                    if (ScrollableControl != null)
                    {
                        ScrollableControl.ScrollPosition = value;
                    }
                    else
                    {
                        Control.AutoScrollPosition = value;
                    }
                }
            }

            /// <summary>
            /// Repaints the target right away, so each step is visible before the next tick.
            /// </summary>
            public void Update()
            {
                if (Control != null)
                {
                    Control.Update();
                }
                else { ScrollableControl.Update(); }
            }
        }

        #endregion

        private static readonly Timer timer;
        private static readonly List<ScrollWindow> alScrolling;
        static AnimatedSmoothScroll()
        {
            alScrolling = new List<ScrollWindow>();
            timer = new Timer();
            timer.Interval = 10;
            timer.Tick += new EventHandler(AnimateScroll);
        }

        private static void AnimateScroll(object sender, EventArgs e)
        {
            for (int i = 0; i < alScrolling.Count; i++)
            {
                ScrollWindow window = alScrolling[i];
                // A window stays in the list only while it is off target and has steps left.
                if (window.CurrentScroll != window.scrollTo && window.iStep < 180)
                {
                    Point ptCurrentScroll;
                    // Keeps advancing the angle while the rounded point equals the current
                    // position, so each tick moves at least one pixel. Example: for a 100-pixel
                    // scroll, iStep 6 gives 0.27, which rounds to 0, so the loop goes on; iStep 12
                    // gives about 1.09, which is 1.
                    do
                    {
                        // fraction = (1 - cos θ) / 2 rises from 0 to 1, slowly at both ends: about
                        // 0.0027 at 6, 0.5 at 90 and exactly 1 at 180, so the last step lands on
                        // scrollTo.
                        double fraction = (1 - Math.Cos((window.iStep += 6) * Math.PI / 180)) / 2;
                        ptCurrentScroll = new Point(
                            window.scrollFrom.X + (int)(fraction * (window.scrollTo.X - window.scrollFrom.X)),
                            window.scrollFrom.Y + (int)(fraction * (window.scrollTo.Y - window.scrollFrom.Y)));
                    }
                    while (window.CurrentScroll == ptCurrentScroll && window.iStep < 180);

                    window.CurrentScroll = ptCurrentScroll;


                    window.Update();

                }
                else
                {
                    EndScroll(window);
                    // Removing the window shifts later entries down one index, so i steps back and
                    // no entry is skipped.
                    i--;
                }
            }
        }

        /// <summary>
        /// A new scroll on a control that is already animating replaces the old animation and
        /// starts from the current, partly scrolled position.
        /// </summary>
        public static void SmoothScroll(this ScrollableControl sc, Point to)
        {
            EndScroll(alScrolling.Find(window => window.Control == sc));
            alScrolling.Add(new ScrollWindow(sc, to));
            timer.Start();
        }

        /// <summary>
        /// Returns the target of the running animation for sc, or ptCurrent when none is running.
        /// </summary>
        public static Point ScrollDestination(this IScrollable sc, Point ptCurrent)
        {
            ScrollWindow w = alScrolling.Find(window => window.ScrollableControl == sc);
            if (w == null || w.scrollTo == ptCurrent) return ptCurrent;

            return w.scrollTo;
        }

        public static void SmoothScroll(this IScrollable sc, Point to)
        {
            EndScroll(alScrolling.Find(window => window.ScrollableControl == sc));
            alScrolling.Add(new ScrollWindow(sc, to));
            timer.Start();
        }

        /// <summary>
        /// A null argument is ignored, so a Find call that matches nothing can be passed straight
        /// in.
        /// </summary>
        private static void EndScroll(ScrollWindow sc)
        {
            if (sc != null)
            {
                alScrolling.Remove(sc);

                if (alScrolling.Count == 0)
                    timer.Stop();
            }
        }
    }
}
