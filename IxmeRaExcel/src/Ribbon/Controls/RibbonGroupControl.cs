using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Ribbon group; enabled is bound but not rendered, and only getVisible is emitted.
/// </summary>
public class RibbonGroupControl: RibbonControl
{
/// <summary>
	/// Constructor for the RibbonGroup
	/// </summary>
	/// <param name="definition"> Ribbon definition </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonGroupControl(RibbonGroup definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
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
	/// Constructor for the RibbonGroup
	/// </summary>
	/// <param name="set"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon definition </param>
	public RibbonGroupControl(RibbonSet set, RibbonControl parent, RibbonGroup definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
		// An optional Value expression is parsed here and exposed to child controls.
		if (!string.IsNullOrEmpty(definition.Value)) {
			Expression = Expression.Parse(definition.Value);
		}
		VisibleExpression = GetProperty(Definition.Visible, VisibleChanged);
		EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
	}

	/// <summary>
	/// Renders the group for embassy
	/// </summary>
	protected internal override void AppendXml(Builder xml)
	{
		xml.OpenTag("group");
		xml.AppendAttribute("id", FormattedId);
		if (Definition.AutoScale) {
			xml.AppendAttribute("autoScale", "true");
		}
		// When the group has no label, the parent's label is used. In that case the parent must be
		// a RibbonTaskControl.
		xml.AppendAttribute("label", Definition.Label ?? ((RibbonTaskControl) Parent).Definition.Label);
		xml.AppendAttribute("image", ImageName(Definition.Image));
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

	public RibbonGroup Definition;
}
