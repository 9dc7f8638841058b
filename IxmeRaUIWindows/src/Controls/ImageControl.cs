/*
 * Control that paints a list of icons and images at their own offsets, in the order they were
 * added, so later entries draw over earlier ones. Add returns a CompositeImage handle. Setting
 * that handle's Visible to a new value repaints the owner; changing its Icon, Image or Offset
 * fields does not. With a transparent BackColor, the parent and overlapping siblings are painted
 * behind the images first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class ImageControl : Elegant.Ui.Control
	{
		private List<CompositeImage> alImages = new List<CompositeImage>();

		public ImageControl()
		{
			TabStop = false;
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public ImageControl(Icon icon)
			: this()
		{
			TabStop = false;
			Add(icon, Point.Empty);
			// The icon's size becomes the control's size, so the icon fills it exactly.
			Size = icon.Size;
		}

		public CompositeImage Add(Icon icon, Point offset)
		{
			CompositeImage z = new CompositeImage(this) { Icon = icon, Offset = offset };
			alImages.Add(z);
			return z;
		}

		public CompositeImage Add(Image image, Point offset)
		{
			CompositeImage z = new CompositeImage(this) { Image = image, Offset = offset };
			alImages.Add(z);
			return z;
		}

		public CompositeImage this[int i]
		{
			get { return alImages[i]; }
		}

		public class CompositeImage
		{
			public Icon Icon;
			public Image Image;
			public Point Offset;
			readonly ImageControl Parent;

			public CompositeImage(ImageControl container)
			{
				Parent = container;
			}

			private bool _visible = true;
			public bool Visible
			{
				get
				{
					return _visible;
				}
				set
				{
					// Repaint only on a real change.
					if (_visible != value)
					{
						_visible = value;
						Parent.Invalidate();
					}
				}
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			if (BackColor == Color.Transparent)
			{
				ControlPaint.PaintTransparentBackgroundWithOverlappingSiblings(e.Graphics, this, InvokePaintBackground);
			}
			else
			{
				base.OnPaintBackground(e);
			}
		}

		protected override void OnPaintForeground(PaintEventArgs e)
		{
			base.OnPaintForeground(e);
			foreach (CompositeImage z in alImages)
			{
				if (z.Visible)
				{
					// Icon wins when both Icon and Image are set; neither is stretched or scaled.
					if (z.Icon != null)
						e.Graphics.DrawIconUnstretched(z.Icon, new Rectangle(z.Offset, z.Icon.Size));
					else
						e.Graphics.DrawImageUnscaled(z.Image, new Rectangle(z.Offset, z.Image.Size));
				}
			}

		}
	}
}
