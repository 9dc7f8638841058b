using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Container that lays out its children; only visibility is bound, there is no enabled state.
/// </summary>
public class RibbonBoxControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonBox
	/// </summary>
	/// <param name="definition"> Ribbon definition </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonBoxControl(RibbonBox definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
	{
		this.Definition = definition;
		if (this.VisibleExpression != null) {
			this.VisibleExpression.Changed += this.VisibleChanged;
		}
	}

	/// <summary>
	/// Constructor for the RibbonBox
	/// </summary>
	/// <param name="set"> RibbonSet intance </param>
	/// <param name="parent"> parentRibbonControl </param>
	/// <param name="definition"> Ribbon definition </param>
	public RibbonBoxControl(RibbonSet set, RibbonControl parent, RibbonBox definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
	}

	/// <summary>
	/// Renders the box for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("box");
		xml.AppendAttribute("id", FormattedId);
		// Only Vertical gives a vertical box; any other layout gives a horizontal one.
		xml.AppendAttribute("boxStyle", Definition.Layout == RibbonBox.Layouts.Vertical? "vertical" : "horizontal");
		if (HasVisible) {
			xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
		}

		// Children are created once, on the first render.
		if (!this.HasChildren && Definition.Items != null) {
			foreach (IxmeRa.XML.RibbonDefinition.RibbonControl item in Definition.Items) {
				this.Set.Create(this, item);
			}
		}

		base.AppendXml(xml);
		xml.CloseTag();
	}

	public RibbonBox Definition;
}
