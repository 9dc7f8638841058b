/*
 * Supplies the colors, border images and spacing used to paint a text input in the backstage-view
 * style, each chosen from the control's current TextBoxState. GetBorderGlyph maps the state to one
 * of five bitmap resources. It wraps that bitmap in a TextureGlyph and caches the wrapper in a
 * per-instance dictionary, so repeated paints reuse it. The 3-pixel padding given to each glyph
 * matches the thickness reported by GetBorderThickness.
 */
using Elegant.Ui.CommonFiles;

using System.Collections.Generic;
using System.Windows.Forms;
using Elegant.Ui.Properties;
using System.Drawing;

#pragma warning disable 1591

namespace Elegant.Ui.Common
{
    public class BackstageViewTextBoxPaintManager : TextBoxPaintManagerBase
    {
        /// <summary>
        /// Only Disabled and Readonly get the gray fill; every other state, including the read-only
        /// hover, focus and press states, falls through to white.
        /// </summary>
        public override Color GetEditorAreaBackColor(InputControlWithLabel control)
        {
            switch (control.State)
            {
                case TextBoxState.Disabled:
                case TextBoxState.Readonly:
                    return Color.FromArgb(235, 236, 237);
                case TextBoxState.Normal:
                case TextBoxState.Focused:
                case TextBoxState.Hovered:
                case TextBoxState.ReadonlyFocused:
                case TextBoxState.ReadonlyHovered:
                case TextBoxState.ReadonlyPressed:
                case TextBoxState.Pressed:
                default:
                    return Color.White;
            }
        }

        /// <summary>
        /// The cast means control must be an InputControlWithLabel, or InvalidCastException is
        /// thrown. Disabled gives the lightest gray, the four read-only states give a mid gray, and
        /// anything else gets dark text.
        /// </summary>
        public override Color GetTextColor(System.Windows.Forms.Control control)
        {
            switch (((InputControlWithLabel)control).State)
            {
                case TextBoxState.Disabled:
                    return Color.FromArgb(160, 160, 160);
                case TextBoxState.Readonly:
                case TextBoxState.ReadonlyFocused:
                case TextBoxState.ReadonlyHovered:
                case TextBoxState.ReadonlyPressed:
                    return Color.FromArgb(141, 141, 141);
            }

            return Color.FromArgb(38, 38, 38);
        }

        public override Glyph GetBorderGlyph(InputControlWithLabel control)
        {
            Bitmap image;
            switch (control.State)
            {
                case TextBoxState.Hovered:
                case TextBoxState.Focused:
                case TextBoxState.Pressed:
                    image = Resources.BVTextBoxHoveredBackground;
                    break;

                case TextBoxState.Readonly:
                    image = Resources.BVTextBoxReadonlyBackground;
                    break;

                case TextBoxState.ReadonlyHovered:
                case TextBoxState.ReadonlyFocused:
                case TextBoxState.ReadonlyPressed:
                    image = Resources.BVTextBoxReadonlyHoveredBackground;
                    break;

                case TextBoxState.Disabled:
                    image = Resources.BVTextBoxDisabledBackground;
                    break;

                default:
                    image = Resources.BVTextBoxNormalBackground;
                    break;
            }

            // The dictionary is keyed by the Bitmap object, so a glyph is built once per distinct
            // image instance and then reused.
            Glyph glyph; 
            if (!_glyphs.TryGetValue(image, out glyph))
            {
                glyph = new TextureGlyph(image, new Padding(3));
                _glyphs[image] = glyph;
            }
            return glyph;
        }

        public override Padding GetBorderThickness(InputControlWithLabel control)
        {
            return new Padding(3);
        }

        /// <summary>
        /// One unit of space above and below the editor area, none at the sides.
        /// </summary>
        public override Padding GetEditorAreaSpace(InputControlWithLabel control)
        {
            return new Padding(0, 1, 0, 1);
        }

        private readonly Dictionary<Bitmap, Glyph> _glyphs = new Dictionary<Bitmap, Glyph>();
    }
}
