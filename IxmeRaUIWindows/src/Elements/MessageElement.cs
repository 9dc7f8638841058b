/*
 * Provides the base for hidden-by-default message boxes that show a message label, an optional
 * icon and a background panel that can flash. Subclasses must create _message, and optionally
 * _image, before calling CreateControls, because Measure and Arrange use _message without checking
 * it. When flashing is enabled, the background spans from the top of the previous element to below
 * the message. The previous element is made transparent while the message is shown, so the block
 * appears to wrap both.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Properties;
using Resources = IxmeRa.UI.Windows.Properties.Resources;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.GDI;

namespace IxmeRa.UI.Windows.Elements
{
	/// <summary>
	/// An error or warning message box that is normally hidden: created at 16px high by default
	/// </summary>
	public abstract class MessageElement : Element
	{
		protected MessageElement(LayoutElement layout, ElementDefinition definition)
			: base(layout, definition)
		{}

		protected MessageElement(ElementDefinition definition)
			: base(definition)
		{}

		public override bool SetControlVisibility()
		{
			if(base.SetControlVisibility())
			{
				// Child controls follow the element's visibility, and showing or hiding runs the
				// same Added or Removing steps as insertion and removal.
				_message.Visible	= Visible;
				if(_image != null)
				{
					_image.Visible	= Visible;
				}
				if(Visible)
				{
					Added();
				}
				else
				{
					Removing();
				}
				return true;
			}
			return false;
		}

		protected internal override void CreateControls()
		{
			_background				= new PanelControl { UseVisualThemeForBackground = false };
			Add(_background, true);
			Added();
		}
		protected internal override void Added()
		{
			base.Added();
			if((_message != null) && FlashBackground)
			{
				// UseDarkTheme picks the glyph each time the message is shown, so a theme change
				// takes effect on the next display.
				_background.backgroundGlyph		= UseDarkTheme ? _backgroundGlyphDark : _backgroundGlyph;
				_message.BackColor				= Color.Transparent;
				_message.UseVisualThemeForBackground = false;
				if(_image != null)
				{
					_image.BackColor			= Color.Transparent;
				}
				if(FlashBackground)
				{
					PreviousElement.SetToTransparent(true);
				}
				Flash();
			}
		}
		protected virtual bool FlashBackground
		{
			get { return true; }
		}
		protected void Flash()
		{
			if(FlashBackground && Visible)
			{
				_background.FlashBackground();
			}
		}
		protected internal override void Removing()
		{
			base.Removing();
			// Restores the previous element's own background, undoing the transparency set in
			// Added.
			if(FlashBackground)
			{
				PreviousElement.SetToTransparent(false);
			}
		}

		protected internal override Size Measure(LayoutArgs layout, bool resized)
		{
			if(_requiresMeasure | resized)
			{
				int cx				= layout.Bounds.Width;
				if(_image != null)
				{
					// Leaves room for the icon plus the 4px gap before wrapping the message text.
					cx				-= 4 + _image.Width;
				}
				_message.Size		= _message.GetPreferredSize(new Size(cx, 0));
				if(_message.Height < 16)
				{
					_message.Height	= 16;
				}
				// The height is the taller of icon and message, plus 4, plus 11 below, unless
				// another message follows directly. For example, a 16px message with a 16px icon
				// measures 31.
				_measuredSize = new Size(layout.Bounds.Width, Math.Max(_image != null ? _image.Height : 0, _message.Height) + 4 + (NextElement is MessageElement ? 0 : spaceBelow));
			}
			return base.Measure(layout, resized);
		}

		protected internal override bool Arrange(LayoutArgs layout)
		{
			if(base.Arrange(layout))
			{
				Element			element = PreviousElement;
				Rectangle		bounds	= layout.BoundsWithRightMargin;
				if(_image != null)
				{
					_image.Location = bounds.Location.OffsetBy(1, 6);
					// A single-line message is pushed down 3px so its text lines up with the icon.
					_message.Location = bounds.Location.OffsetBy(_image.Width + 4, 4 + (_message.Height <= 16 ? 3 : 0));
				}
				else
				{
					_message.Location = bounds.Location.OffsetBy(0, 4);
				}
				if(FlashBackground)
				{
					// The background reaches up to one pixel above the previous element and 2px
					// below the message, and is 3px wider on each side.
					_bounds = new Rectangle(bounds.X - 3, element.Bounds.Y - 1, bounds.Width + 6, _message.Bounds.Bottom - element.Bounds.Top + 2);
					_background.Bounds = _bounds;
				}
				return true;
			}
			return false;
		}
		public static bool					UseDarkTheme;
		private static readonly Elegant.Ui.TextureGlyph _backgroundGlyph = new Elegant.Ui.TextureGlyph(Resources.ErrorBlock, new Padding(8));
		private static readonly Elegant.Ui.TextureGlyph _backgroundGlyphDark = new Elegant.Ui.TextureGlyph(Resources.ErrorBlockDark, new Padding(8));

		internal LabelControl					_message;
		internal Control						_image;
		private PanelControl					_background;
		private const int						labelImageSpace = 4;
		private const int						spaceAbove = 4;
		private const int						spaceBelow = 11;
	}
}
