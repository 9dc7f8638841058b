/*
 * Rescales a container and its nested controls from a snapshot of their original bounds, sizes and
 * fonts, taken once in the constructor. Rescale turns UI.DPI into a factor relative to 96. It then
 * sets the container's size limits and client size, walks the child tree recursively, and finally
 * sets the container font. Every step multiplies the cached originals rather than the current
 * values, so repeated calls don't compound. A call with the same factor as the last one does
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace IxmeRa.Stdlib.UI
{
    public class ContainerScaling
    {
        readonly ContainerControl Container;

        /// <summary>
        /// Set while a rescale runs, so a nested call returns without doing any work.
        /// </summary>
        private bool rescaling;

        private readonly Dictionary<Control, Properties> cache = new Dictionary<Control, Properties>();

        private class Properties
        {
            public Rectangle Bounds;
            public Font Font;
            public Size Min;
            public Size Max;
            public Size ClientSize;
        }

        /// <summary>
        /// Starts at 1, so a first call at 96 DPI changes nothing.
        /// </summary>
        float _lastScale = 1;
        public ContainerScaling(ContainerControl cc)
        {
            Container = cc;
            CacheControlProperties();
        }

        void CacheControlProperties()
        {
            // Filled only once, so the cache holds only the controls that were present at
            // construction.
            if (cache.Count == 0)
            {
                foreach (Control c in UI.IterateNestedControls(Container, true))
                {
                    cache.Add(c, new Properties() { Bounds = c.Bounds, ClientSize = c.ClientSize, Font = c.Font, Min=c.MinimumSize, Max=c.MaximumSize});
                }
            }
        }

        #region Rescaling
        public void Rescale()
        {
            // Example: 144 DPI gives 1.5, and 120 DPI gives 1.25.
            Rescale(UI.DPI.Width / 96f);
        }
        void Rescale(float scale)
        {
            if (!rescaling && scale != _lastScale)
            {
                try
                {
                    rescaling = true;
                    Container.SuspendLayout();
                    // The container must be in the cache, or this indexer throws.
                    Properties p = cache[Container];

                    Size sz = Rescale(p.ClientSize, scale);
                    Size min = Rescale(p.Min, scale);
                    Size max = Rescale(p.Max, scale);

                    Container.MaximumSize = max;
                    Container.MinimumSize = min;
                    Container.ClientSize = sz;

                    foreach (Control c in Container.Controls)
                    {
                        Rescale(c, scale);
                    }

                    // Uses the cached original point size, but the container's current family and
                    // style.
                    Container.Font = new Font(Container.Font.FontFamily, p.Font.SizeInPoints * scale, Container.Font.Style,
                                              GraphicsUnit.Point);

                    _lastScale = scale;
                }
                finally
                {
                    // Runs even if a step throws, so the flag is cleared and layout resumes;
                    // ResumeLayout(false) skips an immediate layout pass.
                    rescaling = false;
                    Container.Invalidate(true);
                    Container.ResumeLayout(false);
                }
            }
        }

        /// <summary>
        /// A control missing from the cache keeps its bounds and font, but its children are still
        /// visited.
        /// </summary>
        void Rescale(Control control, float scale)
        {
            Properties p;
            cache.TryGetValue(control, out p);

            control.SuspendLayout();

            if (p != null)
            {
                control.Bounds = Rescale(p.Bounds, scale);
            }

            foreach (Control ctrl in control.Controls)
            {
                Rescale(ctrl, scale);
            }

            if (p != null)
                control.Font = new Font(p.Font.FontFamily, p.Font.SizeInPoints * scale, p.Font.Style, GraphicsUnit.Point);

            control.ResumeLayout(false);
        }

        /// <summary>
        /// Rounds up: a width of 75 at 1.25 becomes 94, not 93.
        /// </summary>
        static Size Rescale(Size sf, float scale)
        {
            return new Size(
                (int)Math.Ceiling(sf.Width * scale),
                (int)Math.Ceiling(sf.Height * scale));
        }

        /// <summary>
        /// Position and size are each rounded up separately, so a right edge can land one pixel
        /// away from the scaled original.
        /// </summary>
        static Rectangle Rescale(Rectangle sf, float scale)
        {
            return new Rectangle(
                (int)Math.Ceiling(sf.X * scale),
                (int)Math.Ceiling(sf.Y * scale),
                (int)Math.Ceiling(sf.Width * scale),
                (int)Math.Ceiling(sf.Height * scale));
        }

        #endregion
    }
}
