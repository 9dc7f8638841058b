/*
 * A radio group definition whose option elements are read into the Controls array, in document
 * order.
 */
using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements {

    public class RadioGroupDefinition : ControlDefinition {
        
        [IncludeAttribute]
        [XmlElement("option", typeof(RadioButtonDefinition))]
        public RadioButtonDefinition[] Controls;

        public class RadioButtonDefinition : ControlDefinition {
            /// <summary>
            /// Kept as the raw attribute string; nothing here parses it.
            /// </summary>
            [XmlAttribute("enum")]
            public string Enum;
        }
    }
}
