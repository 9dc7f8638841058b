using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Static text with bindable visibility only; it has no enabled state or action.
/// </summary>
public class RibbonLabelControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonLabel
	/// </summary>
	/// <param name="definition"> Ribbon definition </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonLabelControl(RibbonLabel definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
	{
		this.Definition = definition;
		if (VisibleExpression != null) {
			VisibleExpression.Changed += VisibleChanged;
		}
	}

	/// <summary>
	/// Cosntructor for the RibbonLabel
	/// </summary>
	/// <param name="rm"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon definition </param>
	public RibbonLabelControl(RibbonSet rm, RibbonControl parent, RibbonLabel definition) :base(rm, definition)
	{
		this.Definition = definition;
		Parent = parent;
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
	}

	/// <summary>
	/// Renders the labelcontrol for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("labelControl");
		xml.AppendAttribute("id", FormattedId);
		xml.AppendAttribute("label", Definition.Label);
		if (HasVisible) {
			xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
		}
		xml.CloseTag();
	}

	public RibbonLabel Definition;
}
