/*
 * Builds the ribbon XML for a "box" element from its definition. The box's layout becomes the
 * boxStyle attribute, and a getVisible callback is added only when a visible expression exists.
 * Child controls are created from the definition's items the first time the box is written. The
 * first constructor subscribes to expressions passed in by the caller; the second builds them from
 * the definition's visible and enabled strings.
 */
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Excel.Ribbon.Controls
{
    public class RibbonBoxControl : RibbonControl
    {
    	public RibbonDefinition.RibbonBox Definition;

        /// <summary>
        /// Only non-null expressions are subscribed, so a box built without an enabled expression
        /// never reacts to enabled changes.
        /// </summary>
        public RibbonBoxControl(RibbonDefinition.RibbonBox definition, Expression visible, Expression enabled = null)
            : base(definition, visible, enabled)
		{
		    Definition = definition;
			
            if (VisibleExpression != null)
		        VisibleExpression.Changed += VisibleChanged;

            if (EnabledExpression != null)
                EnabledExpression.Changed += EnabledChanged;
		}

        public RibbonBoxControl(RibbonSet set, RibbonControl parent, RibbonDefinition.RibbonBox definition)
            : base(set, parent, definition)
		{
			Definition = definition;
		    // When the definition has no visible property of its own, the inherited Expression is
		    // used instead.
		    VisibleExpression = GetProperty(Definition.Visible, VisibleChanged) ?? Expression;
            EnabledExpression = GetProperty(Definition.Enabled, EnabledChanged);
		}

		protected internal override void AppendXml(RibbonSet.Builder xml)
		{
            xml.OpenTag("box");
            xml.AppendAttribute("id", FormattedId);

			// Every Layouts alias shares the value of vertical or horizontal, so "Column" also
			// gives "vertical". An unset layout is value 0, vertical.
			if (Definition.Layout == RibbonDefinition.RibbonBox.Layouts.vertical)
				   xml.AppendAttribute("boxStyle", "vertical");
			else xml.AppendAttribute("boxStyle", "horizontal");            

			if (HasVisible)
				xml.AppendAttribute("getVisible", "IxmeRaRibbon_GetVisible");

            // Children are created from Definition.Items only while the control has none, so a box
            // that already has children does not create them again.
            if (!HasChildren && Definition.Items != null)
            {
                foreach (var item in Definition.Items)
                {
                    Set.Create(this, item);
                }
            }

            base.AppendXml(xml);
            xml.CloseTag();//!box
		}
    }
}
