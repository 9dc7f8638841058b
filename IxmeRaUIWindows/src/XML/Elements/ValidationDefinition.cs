/*
 * The XML form of a validation: a condition string, an immediate flag, an image, a severity and a
 * message read from a text element.
 */
using System.Xml.Serialization;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements
{
    public class ValidationDefinition : ElementDefinition
    {
        /// <summary>
        /// Not marked IncludeAttribute, unlike the other fields here.
        /// </summary>
        [XmlAttribute("condition")]
        public string Condition;

        [IncludeAttribute]
        [XmlAttribute("immediate")]
        public bool Immediate;

        [IncludeAttribute]
        [XmlAttribute("image")]
        public string Image;

        [IncludeAttribute]
        [XmlAttribute("severity")]
        public ValidationState Severity = ValidationState.advice;

        [IncludeAttribute]
        [XmlElement("text")]
        public FormattedStringDefinition Message;
    }
}
