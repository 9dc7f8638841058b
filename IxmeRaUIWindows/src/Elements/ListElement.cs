/*
 * Shows a multi-select list, either plain or with checkboxes, whose items, selection, visibility
 * and enabled state come from bound expressions. Item updates are coalesced and rebuilt later
 * through BeginInvoke, and the bound selection is then reapplied to the new items. Selection flows
 * both ways: the model's collection selects matching items, and user changes write the selected
 * items back as a list. A counter suppresses the echo between those two directions. Two lists can
 * be linked, so that a selection change made with Ctrl held also includes the other list's
 * selected items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.UI;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML.Elements;
using ListBox = IxmeRa.UI.Windows.Controls.ListBox;
using CheckedListBox = IxmeRa.UI.Windows.Controls.CheckedListBox;

namespace IxmeRa.UI.Windows.Elements
{
	/// <summary>
	/// Select one or more items from a list
	/// </summary>
	public class ListElement : Element
	{
		public ListElement(ListDefinition definition, Expression visible, Expression enabled, Expression value, Expression items, Expression showSelected)
			: base(definition)
		{
			_visibleExpression		= visible;
			_enabledExpression		= enabled;
			_valueExpression		= value;
			_itemsExpression		= items;
			_showSelectionExpression= showSelected;
		}

		public ListElement(LayoutElement elements, ListDefinition definition)
			: base(elements, definition)
		{
		}

		public ListDefinition Definition
		{
			get { return (ListDefinition)_definition; }
		}

		protected internal override void ResolveBindings(Expression expression)
		{
			base.ResolveBindings(expression);
			_itemsExpression		= expression.ParseOrNull(Definition.ItemsBinding);
			_valueExpression		= expression.ParseOrNull(Definition.ValueBinding);
			_showSelectionExpression= expression.ParseOrNull(Definition.ShowSelectionBinding);
			_visibleExpression		= expression.ParseOrNull(Definition.VisibleBinding);
			_enabledExpression		= expression.ParseOrNull(Definition.EnabledBinding);
		}

		protected internal override void CreateControls()
		{
			CreateLabel(Definition, null);
			// Only the plain ListBox takes suffix and variable members, and only it supports
			// ShowSelection later.
			if(!Definition.ShowCheckboxes)
			{
				_control			= new ListBox
				{
					Name			= Definition.Id,
					DisplayMember	= Definition.ItemTextProperty,
					MultipleSelection = true,
					UserDefinedFixedHeight = 19.ScaleFrom96DPI(),
					Margin			= new Padding(1, 0, 1, 1),
					Suffix			= Definition.SuffixText,
					SuffixMember	= Definition.ShowSuffixTextProperty,
					VariablesMember	= Definition.ShowVariableProperties,
					TabIndex		= iTabIndex++,
					TabStop			= true,
				};
			}
			else
			{
				_control			= new CheckedListBox
				{
					Name			= Definition.Id,
					DisplayMember	= Definition.ItemTextProperty,
					ShowCheckBoxes	= true,
					MultipleSelection = true,
					UserDefinedFixedHeight = 19.ScaleFrom96DPI(),
					Margin			= new Padding(1, 0, 1, 1),
					TabIndex		= iTabIndex++,
					TabStop			= true,
				};
			}
			if(Definition.LinkedToListId != null)
			{
				// The id must name a ListElement reachable from RootContainer. The link is set on
				// both sides, so either list can pull in the other's selection.
				linkedList			= (ListElement)RootContainer.FindById(Definition.LinkedToListId);
				linkedList.linkedList = this;
			}
			Add(_control, true);
			_listbox				= (IListBox)_control;
			SetScreenTip(Definition, _control);

			if(_itemsExpression != null)
			{
				Bind<IEnumerable>(_itemsExpression, delegate(IEnumerable items) { QueueBuildItemList(items); });
			}
			if(_valueExpression != null)
			{
				Bind<object>(_valueExpression, GetValueBinding);
				// Selection is only written back when a value binding exists, because
				// StoreSelectedItems writes to _valueExpression.
				_listbox.SelectedItemIndicesChanged += OnSelectionChanged;
			}
			if(_showSelectionExpression != null)
			{
				Bind<bool>(_showSelectionExpression, GetShowSelectionBinding);
			}
			if(_visibleExpression != null)
			{
				Bind<bool>(_visibleExpression, delegate(bool value) { Visible = value; });
			}
			if(_enabledExpression != null)
			{
				Bind<bool>(_enabledExpression, delegate(bool value) { _control.Enabled = value; });
			}
		}
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			// get the if the control key is pressed to determine if the same selection on the linked list should also take place
			bool controlPressed = (Control.ModifierKeys & Keys.Control) == Keys.Control;
			HandleExceptions(delegate { StoreSelectedItems(controlPressed); }, false);
		}
		private void GetShowSelectionBinding(bool showSelection)
		{
			if(_listbox is ListBox)
			{
				((ListBox)_listbox).ShowSelection = showSelection;
			}
		}
		private void GetValueBinding(object value)
		{
			// A non-zero counter means this change came from this element's own write-back, so
			// reapplying it is skipped. The counter is incremented here so that the
			// SelectedItemIndicesChanged events raised below do not write back either.
			if(_ignoreSelectionChanges == 0)
			{
				try
				{
					++_ignoreSelectionChanges;
					_listbox.ClearSelection();
					// Reads the expression rather than the parameter, and treats its value as a
					// collection. Items that are not present in the current list are skipped.
					if(_valueExpression.Value != null)
					{
						foreach(object item in (IEnumerable)_valueExpression.Value)
						{
							int index = _listbox.Items.IndexOf(item);
							if(index >= 0)
							{
								_listbox.SetItemSelection(index, true);
							}
						}
					}
					_listbox.ScrollSelectionIntoView();
					_control.Invalidate();
				}
				finally
				{
					--_ignoreSelectionChanges;
				}
			}
		}

		private void StoreSelectedItems(bool includeLinked)
		{
			if(_ignoreSelectionChanges == 0)
			{
				try
				{
					++_ignoreSelectionChanges;
					// The list is copied so that the value handed to the expression is a new
					// collection each time.
					List<object> items = new List<object>(GetSelectedItems());
					if(includeLinked && linkedList != null)
					{
						items.AddRange(linkedList.GetSelectedItems());
					}
					_valueExpression.Value = items;
					_listbox.ScrollSelectionIntoView();
				}
				finally
				{
					--_ignoreSelectionChanges;
				}
			}
		}
		private IEnumerable<object> GetSelectedItems()
		{
			return _listbox.Selected.Select(i => _listbox.Items[i]);
		}
		/// <summary>
		/// Rebuild the list later asynchronously so that the update is as fast possible
		/// </summary>
		private void QueueBuildItemList(IEnumerable items)
		{
			_rebuildItems			= items;
			// Repeated updates before the queued call runs only replace _rebuildItems, so one
			// rebuild uses the latest items.
			if(!_rebuildPending)
			{
				_rebuildPending		= true;
				BeginInvoke(BuildItemList);
			}
		}
		/// <summary>
		/// Suspend layout and drawing while rebuilding the list
		/// </summary>
		private void BuildItemList()
		{
			using(_control.SuspendDrawing())
			{
				using(_control.SuspendLayouts(true))
				{
					IEnumerable items	= _rebuildItems;
					_rebuildItems		= null;
					// The pending flag is cleared before rebuilding, so an update that arrives
					// during the rebuild queues another pass.
					_rebuildPending		= false;
					_listbox.Items.Clear();
					if(items != null)
					{
						foreach(object o in items)
						{
							_listbox.Items.Add(o);
						}
					}

					// the list contents may affect which items are actually selected: re-evaluate the selection
					if(_valueExpression != null)
					{
						GetValueBinding(_valueExpression.Value);
					}
				}
				_control.PerformLayout();
			}
		}

		protected internal override Size Measure(LayoutArgs layout, bool resized)
		{
			if(_requiresMeasure | resized)
			{
				// Defaults to 88px high when the definition gives no positive height, and fills
				// the available width.
				_measuredSize = layout.MeasureWithLabel(_labelControl, _control, -1, LayoutArgs.SizeSpecification.Fill, Definition.Height <= 0 ? 88 : Definition.Height);
			}
			return base.Measure(layout, resized);
		}

		protected internal override bool Arrange(LayoutArgs layout)
		{
			if(base.Arrange(layout))
			{
				layout.ArrangeWithLabel(_labelControl, _control, 0, 0);
				return true;
			}
			return false;
		}

		public override int ProportionalHeight
		{
			get
			{
				if(Definition.HeightScale != HeightScale.proportional)
				{
					return base.ProportionalHeight;
				}
				// In proportional mode, the definition's Height is returned as this element's
				// proportional height instead of the base value.
				return Definition.Height;
			}
		}

		internal IListBox						_listbox;

		private Elegant.Ui.Control				_control;
		private ListElement						linkedList;
		/// <summary>
		/// A nesting counter rather than a flag, so nested suppressions unwind correctly in the
		/// finally blocks.
		/// </summary>
		private int							_ignoreSelectionChanges;
		private bool							_rebuildPending;
		private IEnumerable						_rebuildItems;

		[Parameter(4)] protected Expression		_itemsExpression;
		[Parameter(1)] protected Expression		_visibleExpression;
		[Parameter(2)] protected Expression		_enabledExpression;
		[Parameter(5)] protected Expression		_showSelectionExpression;
		[Parameter(3)] protected Expression		_valueExpression;
	}
}
