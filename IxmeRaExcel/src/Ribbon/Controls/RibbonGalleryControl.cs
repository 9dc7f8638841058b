/*
 * Wraps a gallery definition as a ribbon control that writes a gallery element and passes the
 * user's choice to a selection target. The selection target (eSelected) is either a settable
 * expression or a method taking one argument. Gallery items and command children are created
 * lazily the first time the XML is appended. When an item is clicked, OnAction turns that item's
 * value into the type the target expects, via SelectionHandlerType, and either calls the method or
 * assigns the value.
 */
using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

public class RibbonGalleryControl: RibbonControl
{
	/// <summary>
	/// Constructor for RibbonGallery
	/// </summary>
	/// <param name="definition"> Ribbon definition </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	/// <param name="selected"> Property for selected state </param>
	public RibbonGalleryControl(RibbonGallery definition, Expression visible, Expression enabled, Expression selected) :base(definition, visible, enabled)
	{
		this.Definition = definition;
		eSelected = selected;
		if (VisibleExpression != null) {
			VisibleExpression.Changed += VisibleChanged;
		}
		if (EnabledExpression != null) {
			EnabledExpression.Changed += EnabledChanged;
		}
	}

	/// <summary>
	/// Constructor for RibbonGallery
	/// </summary>
	/// <param name="set"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon definition </param>
	public RibbonGalleryControl(RibbonSet set, RibbonControl parent, RibbonGallery definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
		EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
		// No change handler is passed, so changes to the selected-item expression do not refresh
		// the ribbon on their own.
		eSelected = GetProperty(Definition.Items?.SelectedItem, null);
		// OnAction invokes a method target with exactly one argument, and SelectionHandlerType
		// reads parameter [0], so any other arity is rejected here.
		Verify.Assert(eSelected == null || !(eSelected is MethodExpression) || ((MethodExpression) eSelected).Method.GetParameters().Length == 1, string.Format("{0} must be a property setter or a method with a single argument", Definition.Items?.SelectedItem));
	}

	/// <summary>
	/// Generates the gallery tag for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("gallery");
		xml.AppendAttribute("id", FormattedId);
		xml.AppendAttribute("label", Definition.Label);
		xml.AppendAttribute("image", ImageName(Definition.Image));
		xml.AppendAttribute("keytip", Definition.KeyTip);
		xml.AppendAttribute("supertip", Definition.SuperTip);
		xml.AppendAttribute("screentip", Definition.ScreenTip);
		xml.AppendAttribute("size", ImageSize);
		// A zero in rows, columns, itemHeight or itemWidth means the attribute is left out.
		if (Definition.Items != null) {
			if (Definition.Items.Rows != 0) {
				xml.AppendAttribute("rows", Definition.Items.Rows.ToString());
			}
			if (Definition.Items.Columns != 0) {
				xml.AppendAttribute("columns", Definition.Items.Columns.ToString());
			}
			if (Definition.Items.ItemHeight != 0) {
				xml.AppendAttribute("itemHeight", Definition.Items.ItemHeight.ToString());
			}
			if (Definition.Items.ItemWidth != 0) {
				xml.AppendAttribute("itemWidth", Definition.Items.ItemWidth.ToString());
			}
			// Large-icon galleries hide item labels; other styles leave the attribute unset.
			if (Definition.Items.GalleryItemStyle == RibbonGallery.RibbonGalleryItems.GalleryItemStyles.LargeIcons) {
				xml.AppendAttribute("showItemLabel", "false");
			}
		}
		if (HasVisible) {
			xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
		}
		if (HasEnabled) {
			xml.AppendAttribute("getEnabled", "Ribbon_GetEnabled");
		}
		// Without a selection target no onAction callback is emitted, so clicks are not routed
		// back to OnAction.
		if (eSelected != null) {
			xml.AppendAttribute("onAction", "Ribbon_OnActionWithIndex");
		}
		// append the children, they should always be defined
		if (!this.HasChildren) {
			// The HasChildren check keeps repeated renders from adding the children a second time;
			// gallery items are created before commands, and both exist before base.AppendXml
			// runs.
			if (Definition.Items != null) {
				foreach (var item in Definition.Items.GalleryItems) {
					this.Set.Create(this, item);
				}
			}

			if (Definition.Commands != null) {
				foreach (var item in Definition.Commands) {
					this.Set.Create(this, item);
				}
			}
		}

		base.AppendXml(xml);
		xml.CloseTag();
	}

	/// <summary>
	/// On clicked handler
	/// </summary>
	protected internal override bool OnAction(RibbonControl controlChild)
	{
		if (base.OnAction(controlChild)) {
			var retval = true;
			if (controlChild != null) {
				base.OnAction(controlChild);
				var item = (RibbonGalleryItemControl) controlChild;
				// The item value is resolved to the handler's type: the single parameter type of a
				// method target, or the Type of an expression target.
				var value = item.Definition.ResolveValue(SelectionHandlerType());

				if (eSelected is MethodExpression) {
					using (Verify.PushContext("Action", Definition.Items.SelectedItem)) {
						LogUsage(Definition.Items.SelectedItem, value == null ? "" : value.ToString());
						using (ActionScope.Begin()) {
							var result = ((MethodExpression) eSelected).Invoke(new object[] {value});
							// A boolean result from the method becomes the return value; any other
							// result leaves it true.
							if (result is System.Boolean) {
								retval = (System.Boolean) result;
							}
						}
					}
				}
				else {
					eSelected.Value = value;
				}
			}
			// The Activate target is applied after the selection has been handled.
			if (Definition.Items != null && !string.IsNullOrEmpty(Definition.Items.Activate)) {
				ApplicationBase.Instance.Activate(Definition.Items.Activate, true);
			}

			return retval;
		}

		return false;
	}

	internal System.Type SelectionHandlerType()
	{
		if (eSelected is MethodExpression) {
			return ((MethodExpression) eSelected).Method.GetParameters()[0].ParameterType;
		}
		else {
			return eSelected.Type;
		}
	}

	// public so it cane be used in the gallery control event
	public RibbonGallery Definition;
	[IxmeRa.Stdlib.CodeGenerator.Parameter(3)]
	public readonly Expression eSelected;
}
