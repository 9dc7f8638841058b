/*
 * Draws a stack of icons and images at fixed offsets inside one control that takes no tab stop and
 * may have a transparent background. Add registers an item and returns its CompositeImage handle,
 * and switching that handle's Visible repaints the owning control. Painting does the background
 * first, copying the parent and overlapping siblings when BackColor is transparent, then draws
 * every visible item in the order added, so later items cover earlier ones.
 */
using Elegant.Ui;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;

namespace IxmeRa.Stdlib.Controls
{
    [DesignerCategory("Code")]
    public class ImageControl : Elegant.Ui.Control
    {

        public ImageControl()
        {
            TabStop = false;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>
        /// The control takes the icon's size and draws the icon at its top-left corner.
        /// </summary>
        public ImageControl(Icon icon)
            : this()
        {
            TabStop = false;
            Add(icon, Point.Empty);
            Size = icon.Size;
        }

        /// <summary>
        /// Add sets either Icon or Image; if both were set, painting uses the icon.
        /// </summary>
        public class CompositeImage
        {
            /// <summary>
            /// Assigning Icon, Image or Offset directly does not trigger a repaint; only Visible
            /// does.
            /// </summary>
            public Icon Icon;
            public Image Image;
            public Point Offset;
            /// <summary>
            /// Kept so that a visibility change can invalidate the owning control.
            /// </summary>
            private readonly ImageControl Parent;

            private bool _visible = true;
            public CompositeImage(ImageControl container)
            {
                Parent = container;
            }
            public bool Visible
            {
                get
                {
                    return _visible;
                }
                set
                {
                    // Invalidates only on a real change, so setting the same value again causes no
                    // repaint.
                    if (_visible != value)
                    {
                        _visible = value;
                        Parent.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Items in paint order, which is also the index order used by the indexer.
        /// </summary>
        List<CompositeImage> alImages = new List<CompositeImage>();

        public CompositeImage Add(Icon icon, Point offset)
        {
            CompositeImage ci = new CompositeImage(this) { Icon = icon, Offset = offset };
            alImages.Add(ci);
            return ci;

        }
        public CompositeImage Add(Image image, Point offset)
        {
            CompositeImage ci = new CompositeImage(this) { Image = image, Offset = offset };
            alImages.Add(ci);
            return ci;

        }

        public CompositeImage this[int i]
        {
            get
            {
                return alImages[i];
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Transparent backgrounds are filled from what lies behind the control, making it look
            // see-through.
            if (BackColor == Color.Transparent)
                ControlPaint.PaintTransparentBackgroundWithOverlappingSiblings(e.Graphics, this, new ControlPaint.InvokePaintBackground(InvokePaintBackground));
            else
                base.OnPaintBackground(e);

        }

        protected override void OnPaintForeground(PaintEventArgs e)
        {
            base.OnPaintForeground(e);

            foreach (CompositeImage ci in alImages)
            {
                if (ci.Visible)
                {
                    // Both kinds are drawn at their own size from the offset; an item without an
                    // icon is drawn as an image.
                    if (ci.Icon != null)
                        e.Graphics.DrawIconUnstretched(ci.Icon, new Rectangle(ci.Offset, ci.Icon.Size));
                    else
                        e.Graphics.DrawImageUnscaled(ci.Image, new Rectangle(ci.Offset, ci.Image.Size));
                }
            }


        }
    }
}
