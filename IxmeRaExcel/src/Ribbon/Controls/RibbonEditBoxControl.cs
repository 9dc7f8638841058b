using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Text input; visibility and enabled state are bound, but the control has no action handler.
/// </summary>
public class RibbonEditBoxControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonEditBox
	/// </summary>
	/// <param name="definition"> Ribbon definition </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonEditBoxControl(RibbonEditBox definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
	{
		this.Definition = definition;
		if (VisibleExpression != null) {
			VisibleExpression.Changed += VisibleChanged;
		}
		if (EnabledExpression != null) {
			EnabledExpression.Changed += EnabledChanged;
		}
	}

	/// <summary>
	/// Constructor for the RibbonEditBox
	/// </summary>
	/// <param name="rm"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon definition </param>
	public RibbonEditBoxControl(RibbonSet rm, RibbonControl parent, RibbonEditBox definition) :base(rm, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
		EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
	}

	/// <summary>
	/// Renders the editbox for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("editBox");
		xml.AppendAttribute("id", FormattedId);
		xml.AppendAttribute("label", Definition.Label);
		// maxLength is emitted even when Length is 0.
		xml.AppendAttribute("maxLength", Definition.Length.ToString());
		// The width is approximated by a string of 'w' characters, one per 10 units, using integer
		// division. Width 85 gives 8 'w's, and a width below 10 gives an empty string.
		xml.AppendAttribute("sizeString", new string('w', Definition.Width / 10));
		if (HasVisible) {
			xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
		}
		if (HasEnabled) {
			xml.AppendAttribute("getEnabled", "Ribbon_GetEnabled");
		}
		xml.CloseTag();
	}

	public RibbonEditBox Definition;
}
