using IxmeRa.XML.RibbonDefinition;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel.Ribbon.Controls;

/// <summary>
/// Stands in for another control defined by id, and renders that control in its place.
/// </summary>
public class RibbonPlaceHolderControl: RibbonControl
{
	/// <summary>
	/// Constructor for the RibbonPlaceholder
	/// </summary>
	/// <param name="definition"> Ribbon defintion </param>
	/// <param name="visible"> Property for visibility </param>
	/// <param name="enabled"> Property for enable state </param>
	public RibbonPlaceHolderControl(RibbonPlaceHolder definition, Expression visible, Expression enabled) :base(definition, visible, enabled)
	{
		this.Definition = definition;
	}

	/// <summary>
	/// Constructor for the RibbonPlaceholder
	/// </summary>
	/// <param name="set"> RibbonSet instance </param>
	/// <param name="parent"> Parent RibbonControl </param>
	/// <param name="definition"> Ribbon defintion </param>
	public RibbonPlaceHolderControl(RibbonSet set, RibbonControl parent, RibbonPlaceHolder definition) :base(set, definition)
	{
		this.Parent = parent;
		this.Definition = definition;
	}

	protected internal override void AppendXml(Builder xml)
	{
		if (!this.HasChildren) {
			// The referenced control is created as this control's child. Because HasChildren is
			// then true, later renders go through the base path instead of creating it again.
			var subDef = ((IxmeRa.XML.RibbonDefinition.RibbonControl) Definition).RibbonDefinition.GetControlById(Definition.Content);
			var subCtrl = this.Set.Create(this, subDef);
			// Visible, Enabled and Value set on the placeholder replace the ones on the referenced
			// control, and are evaluated in the placeholder's context.
			if (!string.IsNullOrEmpty(((IxmeRa.XML.RibbonDefinition.RibbonControl) this.Definition).Visible)) {
				subCtrl.VisibleExpression = this.GetProperty(((IxmeRa.XML.RibbonDefinition.RibbonControl) this.Definition).Visible, subCtrl.VisibleChanged);
			}
			if (!string.IsNullOrEmpty(this.Definition.Enabled)) {
				subCtrl.EnabledExpression = this.GetProperty(this.Definition.Enabled, subCtrl.EnabledChanged);
			}
			if (!string.IsNullOrEmpty(this.Definition.Value)) {
				subCtrl.Expression = IxmeRa.Stdlib.Expression.Parse(this.Definition.Value);
			}
			subCtrl.AppendXml(xml);
		}
		else {
			base.AppendXml(xml);
		}
	}

	/// <summary>
	/// Image size is taken from the parent, since the placeholder has no size of its own.
	/// </summary>
	protected internal override bool UseLargeImage
	{
		get
		{
				return Parent.UseLargeImage;
			}
	}

	public RibbonPlaceHolder Definition;
}
