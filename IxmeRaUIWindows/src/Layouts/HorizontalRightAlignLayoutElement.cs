using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.UI.Windows.Layouts
{
    /// <summary>
    /// A row of children pushed against the right edge (buttons such as Save as Defaults).
    /// </summary>
    public class HorizontalRightAlignLayoutElement : HorizontalLayoutElement
    {
        public HorizontalRightAlignLayoutElement(LayoutElement layout, HorizontalRightAlignLayoutDefinition definition)
            : base(layout, definition)
        {
        }

        public HorizontalRightAlignLayoutElement(LayoutDefinition definition, Expression visible, Expression enabled, Expression value)
            : base(definition, visible, enabled, value)
        {
        }

        protected override Alignments Alignment
        {
            get { return Alignments.Right; }
        }
    }
}
