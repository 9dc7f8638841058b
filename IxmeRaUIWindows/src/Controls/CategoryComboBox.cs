/*
 * Combo box that lists each entry of a Codings collection as text and auto-completes from that
 * list. The chosen coding is never stored: it is parsed from Text by Observation.ParseCategory on
 * every read. SelectedCodingOrCreateNew can produce a coding for typed text that matches no listed
 * entry. Selection changes and such creations raise SelectedCategoryChanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using IxmeRa.Core;
using System.Xml.Serialization;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;
namespace IxmeRa.UI.Windows.Controls
{
	[DesignerCategory("Code")]
	public class CategoryComboBox : ComboBox
	{
		private Codings _codings;
		private int _maxCategories = int.MaxValue;
		public CategoryComboBox()
			: base()
		{
			AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			AutoCompleteSource = AutoCompleteSource.ListItems;
			AllowCreateNewCategory = true;
		}

		[Category("Ixmera")]
		public bool AllowCreateNewCategory
		{
			get
			{
				// Whether new categories may be typed is simply whether the box is editable.
				return Editable;
			}
			set
			{
				Editable = value;
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int MaxCategories
		{
			get
			{
				return _maxCategories;
			}
			set
			{
				_maxCategories = value;
			}
		}
		public Codings Codings
		{
			get
			{
				return _codings;
			}
			set
			{
				// Null is rejected. Assigning the instance already held does not rebuild the list.
				Verify.Assert(value != null);
				if (_codings != value)
				{
					_codings = value;
					SetupCategoriesList();
				}
			}
		}
		void SetupCategoriesList()
		{
			// The null check guards the whole try/finally, so layout is only suspended and resumed
			// when there are codings.
			if (Codings != null)
			try
			{
				SuspendLayout();
				// The list is rebuilt from scratch, so entries removed from Codings disappear from
				// it.
				Items.Clear();
				foreach (var d in Codings)
					Items.Add(d.ToString());
			}
			finally
			{
				ResumeLayout();
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Coding SelectedCoding
		{
			get
			{
				// Passes false, while SelectedCodingOrCreateNew passes true for the same text.
				return Observation.ParseCategory(Codings, Text, false);
			}
			set
			{
				Text = value == null ? "" : value.ToString();
			}
		}
		protected override void OnSelectedIndexChanged()
		{
			base.OnSelectedIndexChanged();
			OnSelectedCategoryChanged(EventArgs.Empty);
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Coding SelectedCodingOrCreateNew
		{
			get
			{
				// The text is parsed here without creating anything; the creating parse runs only
				// when this gives null.
				if (SelectedCoding != null)
					return SelectedCoding;
				var c = Observation.ParseCategory(Codings, Text, true);
				// Listeners are told of the change, because a coding that the plain parse did not
				// find has just been produced.
				OnSelectedCategoryChanged(EventArgs.Empty);
				return c;
			}
		}
		[Category("Ixmera")]
		public event EventHandler SelectedCategoryChanged;
		protected void OnSelectedCategoryChanged(EventArgs e)
		{
			if (SelectedCategoryChanged != null)
				SelectedCategoryChanged(this, e);
		}

	}
}
