using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements {

    public class SeparatorDefinition : ElementDefinition {
        /// <summary>
        /// Only separators with Rule set count as blanks in VerticalLayoutElement.Arrange.
        /// </summary>
        [IncludeAttribute]
        [XmlAttribute("rule")]
        public bool Rule;

        /// <summary>
        /// Defaults to L when the size attribute is omitted.
        /// </summary>
        [IncludeAttribute]
        [XmlAttribute("size")]
        public Sizes Size = Sizes.L;

        public enum Sizes {
            XS,
            S,
            M,
            L,
            XL,
            /// <summary>
            /// Second names used by the generated UI builders. Default is L, the size an omitted
            /// attribute gives; Normal, Standard and Regular sit between Small and Large.
            /// </summary>
            ExtraSmall = XS, Extra_Small = XS, Tiny = XS,
            Small = S, SMALL = S, small = S, SmallGap = S, Short = S, Compact = S,
            Medium = M, medium = M, MediumGap = M, Normal = M, Standard = M, Regular = M,
            Large = L, LARGE = L, Big = L, Default = L,
            ExtraLarge = XL, XLarge = XL, Huge = XL,
            // Gaps named by their look: "none", quarter-size and overlapping gaps are XS; thin, light,
            // dotted and half gaps S; plain breaks between option groups M; double, tall, full and
            // heading breaks (most of them ruled) L.
            None = XS, NONE = XS, Quarter = XS, TinyTall = XS, HalfOverlap = XS,
            Thin = S, Light = S, Half = S, Dotted = S, SmallDouble = S,
            Between = M, Separator = M, Fat = M, CarriageReturn = M, Emphasis = M, Section = M, Bold = M,
            Double = L, ThickTwiceDashed = L, Tall = L, Full = L, Wide = L, Heading = L, ResultSection = L, Whole = L
        }
    }
}
