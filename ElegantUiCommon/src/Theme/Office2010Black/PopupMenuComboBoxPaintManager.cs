/*
 * Gives a combo box in the black Office 2010 theme its fill, text color and border, each chosen
 * from ComboBoxState. Borders are flat colored glyphs cached per color, and the image box gets
 * extra padding on the right.
 */
using Elegant.Ui.CommonFiles;
using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui.Properties;
using System.Drawing;

namespace Elegant.Ui.Common.Theme.Office2010Black
{
	public class PopupMenuComboBoxPaintManager : PopupMenuComboBoxPaintManagerBase
	{
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            // The cast requires control to be a ComboBox; only Disabled changes the fill from
            // white.
            var state = ((ComboBox)control).State;
            switch (state)
            {
                case ComboBoxState.Disabled:
                    return Color.FromArgb(235, 236, 237);

                default:
                    return Color.White;
            }
        }

        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            var state = ((ComboBox) control).State;
            switch (state)
            {
                case ComboBoxState.Disabled:
                    return Color.FromArgb(160, 160, 160);

                default:
                    return Color.Black;
            }
        }

        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
	        var state = ((ComboBox) control).State;
            Color color;

            // Focused and DropDown give the orange highlight border; all other states use the gray
            // one.
            switch (state)
            {
                case ComboBoxState.Focused:
                case ComboBoxState.DropDown: 
                    color = Color.FromArgb(255, 199, 105);
                    break;

                default:
                    color = Color.FromArgb(132, 132, 132);
                    break;
            }

            Glyph glyph;
            // Since only two colors can reach here, the cache holds at most two glyphs per manager
            // instance.
            if (!_glyphsByColor.TryGetValue(color, out glyph))
            {
                glyph = new Glyph(color, string.Empty);
                _glyphsByColor[color] = glyph;
            }

            return glyph;
        }

        protected override Padding ImageBoxGlyphLayoutPadding
        {
            // Two units of padding on the right only.
            get { return new Padding(0, 0, 2, 0); }
        }

        private readonly Dictionary<Color, Glyph> _glyphsByColor = new Dictionary<Color, Glyph>();
	}
}
