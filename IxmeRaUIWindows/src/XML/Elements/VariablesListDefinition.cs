/*
 * The XML settings of a variables list: a variables binding string, a selection group, height
 * settings, type options, an optional menu and two display flags.
 */
using System.Xml.Serialization;
using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.UI.Windows.XML.Elements {

    public class VariablesListDefinition : ControlDefinition {
        [XmlAttribute("variables")]
        public string VariablesListBinding;

        [XmlAttribute("selectionGroup")]
        [IncludeAttribute]
        public string Group;

        [IncludeAttribute]
        [XmlAttribute("height")]
        public int Height;

        [IncludeAttribute]
        [XmlAttribute("heightScale")]
        public HeightScale HeightScale;
        
        [IncludeAttribute]
        [XmlAttribute("allowChangeType")]
        public bool AllowChangeType;

        [XmlAttribute("allowTypes")]
        public string ValidTypes;

        [XmlElement("menu")]
        public VariableMenuOptionsDefinition AdditionalMenuItems;

        [IncludeAttribute]
        [XmlAttribute("showCheckboxes")]
        public bool ShowCheckboxes = true;

        [IncludeAttribute]
        [XmlAttribute("shadeUnselectable")]
        public bool ShadeUnselectable = true;
    }
}
