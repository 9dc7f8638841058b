using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Layouts
{
    /// <summary>
    /// A row whose first child stands at the left and the others against the right edge.
    /// </summary>
    public class HorizontalLeftRightAlignLayoutElement : HorizontalLayoutElement
    {
        public HorizontalLeftRightAlignLayoutElement(LayoutElement layout, HorizontalLeftRightAlignLayoutDefinition definition)
            : base(layout, definition)
        {
        }

        public HorizontalLeftRightAlignLayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value)
            : base(definition, visible, enabled, value)
        {
        }

        protected override Alignments Alignment
        {
            get { return Alignments.LeftRight; }
        }
    }
}
