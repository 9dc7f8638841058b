/*
 * Ribbon control for a task definition: its child groups are built from the definition when XML is
 * first produced, and a change in its visibility invalidates its children.
 */
using IxmeRa.XML.RibbonDefinition;

namespace IxmeRa.Excel.Ribbon.Controls
{
    public class RibbonTaskControl : RibbonControl
    {
        public RibbonTask Definition;

        public RibbonTaskControl(RibbonTask definition, Stdlib.Expression visible, Stdlib.Expression enabled)
            : base(definition, visible, enabled)
        {
            Definition = definition;
            if (VisibleExpression != null)
                VisibleExpression.Changed += (s, e) => VisibleChangedInvalidateChildren(null, null);
        }

        public RibbonTaskControl(RibbonSet set, RibbonControl parent, RibbonTask definition) :
            base(set, definition)
        {
            Parent = parent;
            Definition = definition;
            if (!string.IsNullOrEmpty(definition.Value))
                Expression = Stdlib.Expression.Parse(definition.Value);
            
            VisibleExpression = GetProperty(Definition.Visible, VisibleChangedInvalidateChildren);
        }

        protected internal override void AppendXml(Ribbon.Builder xml)
        {
            // Children are created from Definition.Groups only while this control has none; the
            // base then appends the XML of each child.
            if (!HasChildren && Definition.Groups != null)
                foreach (IxmeRa.XML.RibbonDefinition.RibbonControl child in Definition.Groups)
                    Set.Create(this, child);

            base.AppendXml(xml);
        }
    }
}
