using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Groups buttons into a single strip; only visibility is bound and rendered.
/// </summary>
public class RibbonButtonGroupControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonButtonGroup
	/// </summary>
	/// <param name="definition"> Ribbon definition </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonButtonGroupControl(RibbonButtonGroup definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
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
	/// Constructor for the RibbonButtonGroup
	/// </summary>
	/// <param name="set"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon definition </param>
	public RibbonButtonGroupControl(RibbonSet set, RibbonControl parent, RibbonButtonGroup definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
	}

	/// <summary>
	/// Renders the buttongrouop for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("buttonGroup");
		xml.AppendAttribute("id", FormattedId);
		if (HasVisible) {
			xml.AppendAttribute("getVisible", "Ribbon_GetVisible");
		}
		// append the children, they should always be defined
		if (!this.HasChildren && Definition.Items != null) {
			foreach (IxmeRa.XML.RibbonDefinition.RibbonControl item in Definition.Items) {

				this.Set.Create(this, item);
			}
		}

		base.AppendXml(xml);
		xml.CloseTag();
	}

	public RibbonButtonGroup Definition;
}
