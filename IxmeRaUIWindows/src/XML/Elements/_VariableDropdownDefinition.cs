/*
 * The XML settings of a variable dropdown, along with the menu classes that the list definition
 * uses too. A menu element holds item elements, each with a label and a value plus get, set and
 * visible strings.
 */
using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements {

    public class VariableDropdownDefinition : ControlDefinition {
        [XmlAttribute("variables")]
        public string VariablesListBinding;

        [IncludeAttribute]
        [XmlAttribute("selectionGroup")]
        public string Group;

        [IncludeAttribute(DefaultValue = false)]
        [XmlAttribute("allowNone")]
        public bool AllowNone;

        [XmlAttribute("allowReplicates")]
        public string AllowReplicates;

        [XmlAttribute("allowChangeType")]
        [IncludeAttribute(DefaultValue = false)]
        public bool AllowChangeType;

        [XmlAttribute("allowTransform")]
        public string AllowTranform;

        [XmlAttribute("allowTypes")]
        public string ValidTypes;

        [XmlElement("menu", typeof(VariableMenuOptionsDefinition))]
        public VariableMenuOptionsDefinition AdditionalMenuItems;
    }
    /// <summary>
    /// Wraps the item array of a menu element; it is null when the menu has no items.
    /// </summary>
    public class VariableMenuOptionsDefinition {
        [IncludeAttribute]
        [XmlElement("item", typeof(VariableMenuOptionDefinition))]
        public VariableMenuOptionDefinition[] Items;
    }

    /// <summary>
    /// One extra menu entry. Only label and value are marked IncludeAttribute; get, set and visible
    /// are kept as strings.
    /// </summary>
    public class VariableMenuOptionDefinition {
        [IncludeAttribute]
        [XmlAttribute("label")]
        public string Label;

        [IncludeAttribute]
        [XmlAttribute("value")]
        public string Value;

        [XmlAttribute("get")]
        public string Get;

        [XmlAttribute("set")]
        public string Set;

        [XmlAttribute("visible")]
        public string VisibleBinding;
    }
}
