/*
 * A panel definition that adds the active attribute, which FixedPanelElement parses into its
 * active expression.
 */
using System.Xml.Serialization;

namespace IxmeRa.UI.Windows.XML.Elements {

    public class FixedPanelDefinition : PanelDefinition {
        [XmlAttribute("active")]
        public string Active;
    }
}
