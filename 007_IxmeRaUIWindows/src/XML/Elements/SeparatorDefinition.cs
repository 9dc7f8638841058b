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
            XL
        }
    }
}
