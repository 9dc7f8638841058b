/*
 * Animates scrolling of WinForms scrollable controls and IScrollable objects from their current
 * position to a target along an eased curve. Each SmoothScroll call adds a ScrollWindow holding
 * the start and target points to a shared list and starts one shared timer. On each tick,
 * AnimateScroll moves every entry one step and drops any entry that has arrived or run out of
 * steps.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace IxmeRa.Stdlib
{
    public static class AnimatedSmoothScroll
    {
        public class ScrollWindow
        {
            public ScrollableControl Control;
            public IScrollable ScrollableControl;
            public Point scrollTo;
            public Point scrollFrom;
            /// <summary>
            /// Position along the curve in degrees. It rises by 6 per step and stops at 180, so a
            /// scroll takes at most 30 steps.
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

            public Point CurrentScroll
            {
                get
                {
                    if(ScrollableControl==null)
                    {
                        Point pt = Control.AutoScrollPosition;
                        // AutoScrollPosition reads back negated, so the signs are flipped to give
                        // a positive offset comparable with scrollTo.
                        return new Point(-pt.X, -Control.AutoScrollPosition.Y);
                    }
                    else
                        return ScrollableControl.ScrollPosition;
                    
                }
                set
                {
                    if(ScrollableControl != null)
                    {
                        ScrollableControl.ScrollPosition = value;
                    }
                    else
                        Control.AutoScrollPosition = value;
                }
            }
            public void Update()
            {
                if(Control != null)
                    Control.Update();
                else
                    ScrollableControl.Update();
            }
        }
        static readonly Timer timer;
        static readonly List<ScrollWindow> alScrolling;

        static AnimatedSmoothScroll()
        {
            alScrolling = new List<ScrollWindow>();
            // A Forms timer raises Tick through the message loop, on the thread that owns it.
            timer = new Timer { Interval = 10 };
            timer.Tick += AnimateScroll;
        }

        static void AnimateScroll(object sender, EventArgs e)
        {
            for(int a = 0; a < alScrolling.Count; a++ )
            {
                ScrollWindow scroll = alScrolling[a];
                if(scroll.CurrentScroll != scroll.scrollTo && scroll.iStep < 180)
                {
                    Point pt;
                    // Steps that would not change the position are skipped, so each tick makes a
                    // visible move unless the curve runs out.
                    do
                    {
                        // The eased fraction is 0 at 0°, 0.5 at 90° and 1 at 180°. For example, a
                        // move from Y 0 to 400 lands at 200 when iStep reaches 90.
                        double db = (1-Math.Cos((scroll.iStep+=6)*Math.PI/180))/2;
                        pt = new
                            Point(scroll.scrollFrom.X+(int)(db*(scroll.scrollTo.X-scroll.scrollFrom.X)),
                            scroll.scrollFrom.Y+(int)(db*(scroll.scrollTo.Y-scroll.scrollFrom.Y)));

                    } while(scroll.CurrentScroll == pt && scroll.iStep<180);
                    scroll.CurrentScroll = pt;
                    scroll.Update();
                }
                else
                {
                    EndScroll(scroll);
                    // Removing the entry shifts the later entries down, so the index steps back.
                    a--;
                }
            }
        }

        public static void SmoothScroll(this ScrollableControl sc, Point to)
        {
            // Any running scroll of this control ends first, so the new scroll starts from
            // wherever the old one had got to.
            EndScroll(alScrolling.Find(window=>window.Control==sc));

            alScrolling.Add(new ScrollWindow(sc, to));
            timer.Start();
        }
        public static Point ScrollDestination(this IScrollable sc, Point ptCurrent)
        {
            // Returns the pending target while sc is animating, otherwise ptCurrent.
            ScrollWindow w = alScrolling.Find(window=>window.ScrollableControl==sc);
            if(w==null)
                return ptCurrent;
            else if(w.scrollTo==ptCurrent)
                return ptCurrent;
            else
                return w.scrollTo;
        }
        public static void SmoothScroll(this IScrollable sc, Point to)
        {
            EndScroll(alScrolling.Find(window=>window.ScrollableControl==sc));

            alScrolling.Add(new ScrollWindow(sc, to));
            timer.Start();
        }

        static void EndScroll(ScrollWindow sc)
        {
            if(sc != null)
            {
                alScrolling.Remove(sc);
                if(alScrolling.Count==0)
                {
                    // The timer stops once no scrolls remain, and the next SmoothScroll call
                    // starts it again.
                    timer.Stop();
                }
            }
        }
    }

}
