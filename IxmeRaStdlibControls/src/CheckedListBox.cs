/*
 * Extends the Elegant.Ui checked list box in two ways. With checkboxes hidden, the check state
 * follows the selection and is drawn as the item highlight. With checkboxes shown, each item draws
 * a skin glyph for its check state. Hover and focus changes invalidate the non-client area, so
 * PaintBorder redraws through ActiveBorderHelpers, which picks the hovered border glyph while the
 * control is hovered or holds focus. A right click first moves focus and selection to the clicked
 * item before the base handler sees the event.
 */
namespace IxmeRa.Stdlib.Controls
{
	using System.Windows.Forms;
	using System.Drawing;
    using IxmeRa.Stdlib.Collections;
    using Elegant.Ui;

    public class CheckedListBox : Elegant.Ui.CheckedListBox
    {
        /// <summary>
        /// Draws the base border first, then paints the skin's textbox border glyph over the same
        /// rectangle, so the visible border reflects hover and focus.
        /// </summary>
        protected override void PaintBorder(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
        {
            base.PaintBorder(g, rect);

            ActiveBorderHelpers.PaintBorder(g, rect, this);
        }

        /// <summary>
        /// The border lives in the non-client area, so it must be invalidated on every hover,
        /// focus-in and focus-out change for PaintBorder to run again with the new state.
        /// </summary>
        protected override void OnHoveredChanged(System.EventArgs e)
        {
            InvalidateNonClientArea();
            base.OnHoveredChanged(e);
        }

        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            SetHovered(true);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHovered(false);
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            InvalidateNonClientArea();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            InvalidateNonClientArea();
        }



        /// <summary>
        /// With checkboxes hidden, the check state is forced to mirror the selection. Example: with
        /// items 0 to 4 and indices 1 and 2 selected, items 0, 3 and 4 end Unchecked and items 1
        /// and 2 end Checked. With checkboxes shown, selection and checks stay independent.
        /// </summary>
        protected override void OnSelectionChanged()
        {
            // uncheck everything not in the selected range
            if (ShowCheckBoxes == false)
            {
                var selected = SelectedItemIndices;
                for (int i = 0; i < Items.Count; ++i)
                {
                    if (System.Array.IndexOf(selected, i) < 0)
                    {
                        SetItemCheckState(i, System.Windows.Forms.CheckState.Unchecked);
                    }
                }	// for(i)

                // check everything in the selected range
                for (int i = 0; i < Items.Count; ++i)
                {
                    if (System.Array.IndexOf(selected, i) >= 0)
                    {
                        SetItemCheckState(i, System.Windows.Forms.CheckState.Checked);
                    }
                }	// for(i)
            }

            base.OnSelectionChanged();
        }


        /// <summary>
        /// Scrolls to the highest checked index first and the lowest last. If the range is taller
        /// than the view, the lowest checked item is the one left visible. An index below zero is
        /// skipped.
        /// </summary>
        public void ScrollSelectionIntoView()
        {
            int min = CheckedItemIndices.Min();
            int max = CheckedItemIndices.Max();

            if (max >= 0)
            {
                ScrollControlIntoView(GetItemControlByItemIndex(max));
            }

            if (min >= 0)
            {
                ScrollControlIntoView(GetItemControlByItemIndex(min));
            }
        }


        protected override void UserDefinedDrawItem(Elegant.Ui.ListBoxItemControl itemControl, System.Drawing.Graphics g)
        {
            PaintBackground(itemControl, g, ShowCheckBoxes);
        }


        /// <summary>
        /// With checkboxes shown, the background follows focus and selection, and a glyph shows the
        /// check state; the Indeterminate glyph ignores canSelect. With checkboxes hidden, a
        /// Checked item is painted as selected, which together with OnSelectionChanged makes the
        /// check state act as the highlight.
        /// </summary>
        protected void PaintBackground(Elegant.Ui.ListBoxItemControl itemControl, System.Drawing.Graphics g, bool canSelect)
        {
            if (ShowCheckBoxes)
            {
                // paint normal background
                PaintItemBackground(itemControl, Focused && itemControl.IsSelected, itemControl.IsItemHovered, g, itemControl.ClientRectangle);

                // paint the checkbox
                var checkedListBoxItemControl = (Elegant.Ui.CheckedListBoxItemControl)itemControl;

                string glyphName;

                switch (checkedListBoxItemControl.CheckState)
                {
                    case CheckState.Unchecked:
                    default:
                        // UserDefinedDrawItem passes ShowCheckBoxes as canSelect, and that is true
                        // whenever this branch runs.
                        glyphName =
                        (
                            canSelect == false ? "CheckBox.SmallImage.Disabled.Check" :
                            (itemControl.Hovered ? "CheckBox.SmallImage.Hovered.Check" : "CheckBox.SmallImage.Normal.Check")
                        );
                        break;

                    case CheckState.Indeterminate:
                        glyphName = (itemControl.Hovered ? "CheckBox.SmallImage.IndeterminatedHovered.Check" : "CheckBox.SmallImage.Indeterminated.Check");
                        break;

                    case CheckState.Checked:
                        glyphName =
                        (
                            canSelect == false ? "CheckBox.SmallImage.CheckedDisabled.Check" :
                            (itemControl.Hovered ? "CheckBox.SmallImage.CheckedHovered.Check" : "CheckBox.SmallImage.Checked.Check")
                        );

                        break;
                }

                var glyph = SkinManager.GetGlyph(glyphName);

                glyph.Render(itemControl, g, checkedListBoxItemControl.GetCheckRectangle());
            }
            else
            {
                PaintItemBackground(itemControl, ((CheckedListBoxItemControl)itemControl).CheckState == CheckState.Checked, itemControl.IsItemHovered, g, itemControl.ClientRectangle);
            }
        }

        /// <summary>
        /// Space taken by the checkbox before the text: the checkbox width plus the gap plus one
        /// pixel, or zero when checkboxes are hidden.
        /// </summary>
        protected int GetLeftMargin()
        {
            if (ShowCheckBoxes == false)
                return 0;

            return PaintManager.GetItemCheckBoxSize(this).Width + PaintManager.DistanceBetweenCheckBoxAndText + 1;
        }

        /// <summary>
        /// A right click on an item first moves focus and selection to that item. A right click on
        /// empty space is dropped without reaching the base handler. Other buttons go straight to
        /// the base.
        /// </summary>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // pass a click on the item to select it
                var index = GetItemIndexAtPoint(new System.Drawing.Point(e.X, e.Y));
                if (index == -1)
                {
                    return;
                }

                FocusedItemIndex = index;
                ResetSelectionToFocus();

                // The forwarded event keeps X but moves Y to the last pixel row of the clicked
                // item's bounds, which is still inside that item.
                base.CallBaseOnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X, GetItemControlByItemIndex(index).Bounds.Bottom - 1, e.Delta));
            }
            else
            {
                base.OnMouseDown(e);
            }
        }


        public void SetItemChecked(int index, bool f)
        {
            SetItemCheckState(index, f ? CheckState.Checked : CheckState.Unchecked);
        }
    }


    public static class ActiveBorderHelpers
    {
        /// <summary>
        /// A control counts as active while it is hovered or while it or a child holds focus.
        /// </summary>
        public static void PaintBorder(Graphics g, Rectangle rect, Elegant.Ui.Control c)
        {
            bool active = c.Hovered || c.ContainsFocus;
            PaintBorder(g, rect, c, active);
        }

        public static void PaintBorder(Graphics g, Rectangle rect, Elegant.Ui.Control c, bool active)
        {
            (active ? glyphHoveredBorder : glyphNormalBorder).Render(c, g, rect);
        }

        /// <summary>
        /// Both border glyphs are fetched from the skin once, when the class is first used, and are
        /// shared by every control.
        /// </summary>
        private static readonly Elegant.Ui.Glyph glyphNormalBorder =
            Elegant.Ui.SkinManager.GetGlyph("TextBox.Normal.Border");

        private static readonly Elegant.Ui.Glyph glyphHoveredBorder =
            Elegant.Ui.SkinManager.GetGlyph("TextBox.Hovered.Border");
    }
}
