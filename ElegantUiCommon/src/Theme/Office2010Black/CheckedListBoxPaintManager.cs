/*
 * Paints the check box beside each item of a checked list box by looking up a named glyph in
 * SkinManager. It also reports the check box size and its gap from the item text.
 */
using System.Windows.Forms;
using Elegant.Ui.CommonFiles;
using System.Drawing;

#pragma warning disable 1591

namespace Elegant.Ui.Common.Theme.Office2010Black
{
    public class CheckedListBoxPaintManager : ListBoxPaintManager, ICheckedListBoxPaintManager
    {
        public void PaintItemCheckBox(CheckedListBox listBox, CheckedListBoxItemControl itemControl, object item, int itemIndex, bool isSelected, bool isHovered, CheckState checkState, Graphics g, Rectangle rect)
        {
            string glyphName;

            // The glyph name combines check state and hover; for example, an unchecked, hovered
            // item renders CheckBox.SmallImage.Hovered.Check.
            if (checkState == CheckState.Checked)
            {
                glyphName = isHovered ? "CheckBox.SmallImage.CheckedHovered.Check" : "CheckBox.SmallImage.Checked.Check";
            }
            else if (checkState == CheckState.Indeterminate)
            {
                glyphName = isHovered ? "CheckBox.SmallImage.IndeterminatedHovered.Check" : "CheckBox.SmallImage.Indeterminated.Check";
            }
            else
            {
                glyphName = "CheckBox.SmallImage.Normal.Check";
                if (isHovered)
                {
                    glyphName = "CheckBox.SmallImage.Hovered.Check";
                }
            }

            SkinManager.GetGlyph(glyphName).Render(itemControl, g, rect);
        }

        public Size GetItemCheckBoxSize(CheckedListBox listBox)
        {
            // The size comes from the CheckBox.SmallImage skin, which must be a CheckBoxSkin for
            // the cast to succeed.
            return ((CheckBoxSkin)SkinManager.GetSkin("CheckBox.SmallImage")).CheckSize;
        }

        /// <summary>
        /// Fixed spacing of 2, the same for every list box.
        /// </summary>
        public int DistanceBetweenCheckBoxAndText
        {
            get { return 2; }
        }
    }
}
