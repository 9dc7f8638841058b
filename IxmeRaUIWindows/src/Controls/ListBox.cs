/*
 * Owner-drawn list box with fixed 17-pixel rows. Each row's text comes from DisplayMember through
 * reflection. Optional variable adornments come from VariablesMember, and a gray italic Suffix is
 * drawn at the right when the SuffixMember flag is true. Hover and focus changes repaint the
 * non-client border drawn by ActiveBorderHelpers. Selection changes are re-raised as
 * SelectedItemIndicesChanged. The IListBox members forward to the base list.
 */
using System;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using Elegant.Ui;

namespace IxmeRa.UI.Windows.Controls
{
	public class ListBox : Elegant.Ui.ListBox, IListBox
	{
		public string Suffix;

		public ListBox()
		{
			ItemDrawMode = ListBoxItemDrawMode.OwnerDrawFixedHeight;
			UserDefinedFixedHeight = 17;
		}

		public override string GetItemText(int itemIndex)
		{
			var o = Items[itemIndex];
			// With no DisplayMember the item itself is shown; a null value gives an empty string.
			var v = DisplayMember != null ? Reflection.Get(o, DisplayMember) : o;
			if (v != null)
			{
				return v.ToString();
			}
			return "";
		}

		public string SuffixMember { get; set; }
		public string VariablesMember { get; set; }

		protected override void PaintBorder(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
		{
			base.PaintBorder(g, rect);
			ActiveBorderHelpers.PaintBorder(g, rect, this);
		}

		protected override void OnHoveredChanged(EventArgs e)
		{
			// The border lives in the non-client area, so an ordinary Invalidate would not repaint
			// it.
			InvalidateNonClientArea();
			base.OnHoveredChanged(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			// Hover is driven by mouse enter and leave.
			SetHovered(true);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			SetHovered(false);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			InvalidateNonClientArea();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			InvalidateNonClientArea();
		}

		protected override void OnSelectionChanged()
		{
			base.OnSelectionChanged();
			if (SelectedItemIndicesChanged != null)
			{
				SelectedItemIndicesChanged(this, EventArgs.Empty);
			}
		}

		public event EventHandler SelectedItemIndicesChanged;

		public int[] Selected
		{
			get { return SelectedItemIndices; }
		}

		public void ScrollSelectionIntoView()
		{
			int min = SelectedItemIndices.Min();
			int max = SelectedItemIndices.Max();
			if (max >= 0)
			{
				// The last selected item is scrolled to first and the first one second. When the
				// selection is taller than the view, the first item is the one left visible.
				ScrollControlIntoView(GetItemControlByItemIndex(max));
			}
			if (min >= 0)
			{
				ScrollControlIntoView(GetItemControlByItemIndex(min));
			}
		}

		/// <summary>
		/// Shared static glyphs and font used by every list box and by PaintItemBackground callers.
		/// </summary>
		public static readonly Glyph glyphSelected = SkinManager.GetGlyph("ComboBoxDropDownList.ListItem.Selection");
		public static readonly Glyph glyphHovered = SkinManager.GetGlyph("ComboBoxDropDownList.Hovered.Background");
		static readonly System.Drawing.Font fontMissing = new System.Drawing.Font("Segoe UI", 9, System.Drawing.FontStyle.Italic);

		public static void PaintItemBackground(ListBoxItemControl itemControl, bool selected, bool hovered, System.Drawing.Graphics g, System.Drawing.Rectangle rect)
		{
			if (selected || hovered)
			{
				var glyph = (selected ? glyphSelected : glyphHovered);
				glyph.Render(itemControl, g, itemControl.ClientRectangle);
			}
		}

		protected override void UserDefinedDrawItem(ListBoxItemControl itemControl, System.Drawing.Graphics g)
		{
			base.UserDefinedDrawItem(itemControl, g);

			var item = itemControl.DataItem;
			var plainPaintManager = PaintManager;
			// With ShowSelection off, selected rows are drawn like unselected ones.
			bool selected = ShowSelection && itemControl.IsSelected;
			bool hovered = itemControl.IsItemHovered;

			PaintItemBackground(itemControl, selected, hovered, g, itemControl.ClientRectangle);

			var text = GetItemText(itemControl.ItemIndex);
			// Color precedence is selected, then hovered, then normal.
			var c = selected ? plainPaintManager.ItemSelectedTextColor : hovered ? plainPaintManager.ItemHoveredTextColor : plainPaintManager.ItemNormalTextColor;
			IxmeRa.Stdlib.GDI.FormattedTextNativeRenderer.Render(g, text, Font, new System.Drawing.Point(0, 1), c);

			if (this.VariablesMember != null)
			{
				// VariablesMember must name a member holding a Variables value; other types fail
				// the cast.
				var variables = (Variables)Reflection.Get(item, this.VariablesMember);
				if (variables != null)
				{
					VariableControlHelpers.PaintAdornments(g, variables, itemControl.ClientRectangle, showAllVariableScales: true, includeTransformDescription: true);
				}
			}

			// SuffixMember must name a bool member; the unboxing cast throws on null or any other
			// type.
			if (this.SuffixMember != null && (bool)Reflection.Get(item, this.SuffixMember))
			{
				TextRenderer.DrawText(g, Suffix, fontMissing,
					itemControl.ClientRectangle,
					System.Drawing.Color.FromArgb(128, 128, 128),
					TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPrefix |
					TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.SingleLine);
			}
		}

		private bool _showSelection = true;
		public bool ShowSelection
		{
			get { return _showSelection; }
			set
			{
				if (_showSelection != value)
				{
					_showSelection = value;
					// Toggling ShowSelection either way drops the current selection.
					ClearSelection();
					Invalidate(true);
				}
			}
		}

		void IListBox.ClearSelection()
		{
			base.ClearSelection();
		}

		ListWithEvents<object> IListBox.Items
		{
			get { return base.Items; }
		}

		void IListBox.SetItemSelection(int o, bool b)
		{
			base.SetItemSelection(o, b);
		}
	}
}
