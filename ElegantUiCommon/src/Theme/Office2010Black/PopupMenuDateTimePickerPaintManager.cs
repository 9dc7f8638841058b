/*
 * Gives a date-time picker in the black Office 2010 theme its fill, text color and border from
 * DateTimePickerState. The border is a plain colored Glyph with an empty name. Each one is created
 * once per color and kept in a per-instance dictionary for later paints.
 */
using Elegant.Ui.CommonFiles;

using System.Collections.Generic;
using Elegant.Ui.Properties;
using System.Windows.Forms;
using System.Drawing;

namespace Elegant.Ui.Common.Theme.Office2010Black
{
    public class PopupMenuDateTimePickerPaintManager : PopupMenuDateTimePickerPaintManagerBase
    {
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            // Control must be a DateTimePicker for the cast to succeed; only the Disabled state
            // gets the gray fill.
            var state = ((DateTimePicker)control).State;
            switch (state)
            {
                case DateTimePickerState.Disabled:
                    return Color.FromArgb(235, 236, 237);

                default:
                    return Color.White;
            }
        }

        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            var state = ((DateTimePicker)control).State;
            switch (state)
            {
                case DateTimePickerState.Disabled:
                    return Color.FromArgb(160, 160, 160);

                default:
                    return Color.Black;
            }
        }

        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
            var state = ((DateTimePicker)control).State;
            Color color;

            // Focused, CalendarOpened and Pressed share the orange highlight, so the border stays
            // highlighted while the calendar is open; everything else draws gray.
            switch (state)
            {
                case DateTimePickerState.Focused:
                case DateTimePickerState.CalendarOpened:
                case DateTimePickerState.Pressed:
                    color = Color.FromArgb(255, 199, 105);
                    break;

                default:
                    color = Color.FromArgb(132, 132, 132);
                    break;
            }

            Glyph glyph;
            // Only two colors reach this lookup, so at most two glyphs are ever cached.
            if (!_glyphsByColor.TryGetValue(color, out glyph))
            {
                glyph = new Glyph(color, string.Empty);
                _glyphsByColor[color] = glyph;
            }

            return glyph;
        }

        protected override Padding ImageBoxGlyphLayoutPadding
        {
            get { return new Padding(0, 0, 2, 0); }
        }

        private readonly Dictionary<Color, Glyph> _glyphsByColor = new Dictionary<Color, Glyph>();
    }
}
