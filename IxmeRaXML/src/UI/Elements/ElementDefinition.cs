/*
 * Plain data classes that XmlSerializer fills from element XML. ElementDefinition holds the id,
 * visibility text and layout setting. ControlDefinition adds label, tips, width, value and enabled
 * bindings, plus custom value/binding pairs. ButtonDefinition and CheckBoxDefinition add actions
 * and menu items. Apart from the HasValueBinding check nothing runs here, and binding strings stay
 * raw attribute text.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

using IxmeRa.Stdlib.CodeGenerator;

namespace IxmeRa.XML.UI.Elements
{
    public class ElementDefinition
    {

        [Include]
        [XmlAttribute("id")]
        public string Id;

        [XmlAttribute("visible")]
        public string VisibleBinding;

        [XmlAttribute("includeInLayout")]
        public IncludeInLayouts IncludeInLayout;
    }

    public class ControlDefinition : ElementDefinition
    {
        public enum LabelPlacements
        {
            left,
            above
        }

        [Include]
        [XmlAttribute("label")]
        public string Label;

        [XmlAttribute("required")]
        [Include(DefaultValue = false)]
        public bool Required;

        [Include]
        [XmlElement("supertip")]
        public FormattedStringDefinition SuperTip;

        [XmlElement("supertipTitle")]
        [Include]
        public string SuperTipTitle;

        /// <summary>
        /// Keeps 0 when the width attribute is absent.
        /// </summary>
        [XmlAttribute("width")]
        [Include(DefaultValue = 0)]
        public int Width;

        [XmlAttribute("value")]
        [Include]
        public string ValueBinding;

        /// <summary>
        /// Each custombinding child becomes one Value/Binding pair, kept in document order.
        /// </summary>
        [XmlElement("custombinding", typeof(CustomBinding))]
        public CustomBinding[] CustomBindings;

        [XmlAttribute("enabled")]
        public string EnabledBinding;

        /// <summary>
        /// False for a missing or empty value attribute.
        /// </summary>
        public bool HasValueBinding => !string.IsNullOrEmpty(ValueBinding);

        public class CustomBinding
        {
            [XmlAttribute("value")]
            public string Value;

            [XmlAttribute("binding")]
            public string Binding;
        }
    }

    /// <summary>
    /// Debugger windows show the label, for example "Button Save".
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Button {Label}")]
    public class ButtonDefinition : ControlDefinition
    {
        [XmlAttribute("action")]
        public string OnAction;

        /// <summary>
        /// menuItem, separator and checkItem children share one array in document order, and the
        /// element name picks the subclass.
        /// </summary>
        [XmlElement("menuItem", typeof(ButtonMenuItemDefinition))]
        [XmlElement("separator", typeof(SeparatorMenuItemDefinition))]
        [XmlElement("checkItem", typeof(CheckMenuItemDefinition))]
        public MenuItemDefinition[] MenuItems;

        [XmlAttribute("labelBinding")]
        public string LabelBinding;
        public class MenuItemDefinition
        {
            [XmlAttribute("visible")]
            public string Visible;

            [XmlAttribute("enabled")]
            public string Enabled;
        }

        /// <summary>
        /// Adds nothing beyond visible and enabled; its type alone marks a separator entry.
        /// </summary>
        public class SeparatorMenuItemDefinition : MenuItemDefinition { }

        public class CheckMenuItemDefinition : MenuItemDefinition
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;

            [XmlAttribute("checked")]
            public string IsChecked;

            [XmlElement("supertip")]
            [Include]
            public FormattedStringDefinition SuperTip;
        }

        public class ButtonMenuItemDefinition : MenuItemDefinition
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;

            [XmlAttribute("action")]
            public string OnAction;

            [Include]
            [XmlElement("supertip")]
            public FormattedStringDefinition SuperTip;
        }
    }

    public class CheckBoxDefinition : ControlDefinition
    {
        [XmlAttribute("action")]
        public string Action;

        /// <summary>
        /// Keeps false when the attribute is absent.
        /// </summary>
        [Include(DefaultValue = false)]
        [XmlAttribute("checkboxRight")]
        public bool checkboxRight;
    }
}
