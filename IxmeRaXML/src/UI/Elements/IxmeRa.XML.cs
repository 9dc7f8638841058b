/*
 * Describes a UI as a tree of plain XML-mapped classes. A "ui" root holds task groups, collapsible
 * panels and one fixed panel. Panels are vertical layouts whose Controls array takes child
 * elements in document order, and the element name picks each child's class. When the XML is read,
 * attributes fill the matching fields, and a missing attribute leaves the field at its
 * initialiser, which is how the defaults below take effect. Most "Binding" and "Property" strings
 * are stored verbatim and are not parsed here. DropdownDefinition.Item carries the only behaviour,
 * caching an enum lookup and keeping a link back to its dropdown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;

using Stdlib = IxmeRa.Stdlib;
using XML = IxmeRa.XML;

namespace IxmeRa.XML.UI.Elements
{
  public partial class VariablesListDefinition : ControlDefinition
  {
    /// <summary>
    /// Stored exactly as written in the "variables" attribute, and null when the attribute is
    /// absent.
    /// </summary>
    [XmlAttribute("variables")]
    public string VariablesListBinding;

    /// <summary>
    /// Null when selectionGroup is omitted.
    /// </summary>
    [XmlAttribute("selectionGroup")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public string Group;

    /// <summary>
    /// With no height attribute this stays 0, and HeightScale stays absolute, the first member of
    /// its enum.
    /// </summary>
    [XmlAttribute("height")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public int Height;

    /// <summary>
    /// An omitted heightScale gives absolute, because it is HeightScale's first member and so its
    /// zero value.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("heightScale")]
    public HeightScale HeightScale;

    /// <summary>
    /// Defaults to false here too, but unlike VariableDropdownDefinition this Include marker states
    /// no DefaultValue.
    /// </summary>
    [XmlAttribute("allowChangeType")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public bool AllowChangeType = false;

    /// <summary>
    /// Defaults to true, so checkboxes are hidden only when the XML gives showCheckboxes="false"
    /// (or "0").
    /// </summary>
    [XmlAttribute("showCheckboxes")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public bool ShowCheckboxes = true;

    /// <summary>
    /// The allowTypes text is kept as one unsplit string; any list format inside it is left to the
    /// code that reads it.
    /// </summary>
    [XmlAttribute("allowTypes")]
    public string ValidTypes;

    /// <summary>
    /// Defaults to true when shadeUnselectable is omitted.
    /// </summary>
    [XmlAttribute("shadeUnselectable")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public bool ShadeUnselectable = true;

    /// <summary>
    /// A single optional menu element, null when absent; it uses the same menu type as
    /// VariableDropdownDefinition.
    /// </summary>
    [XmlElement("menu", typeof(VariableMenuOptionsDefinition))]
    public VariableMenuOptionsDefinition AdditionalMenuItems;

  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class VariableDropdownDefinition : ControlDefinition
  {
    /// <summary>
    /// Shares its attribute names (variables, selectionGroup, allowChangeType, allowTypes, menu)
    /// with VariablesListDefinition, so the same XML attributes work on both elements.
    /// </summary>
    [XmlAttribute("variables")]
    public string VariablesListBinding;

    [XmlAttribute("selectionGroup")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public string Group;

    /// <summary>
    /// The DefaultValue false in the marker matches the initialiser; the two must agree if either
    /// changes.
    /// </summary>
    [XmlAttribute("allowNone")]
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = false)]
    public bool AllowNone = false;

    /// <summary>
    /// A string, not a bool, so any attribute text is accepted unchanged and nothing here checks
    /// it.
    /// </summary>
    [XmlAttribute("allowReplicates")]
    public string AllowReplicates;

    [XmlAttribute("allowChangeType")]
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = false)]
    public bool AllowChangeType = false;

    [XmlAttribute("allowTypes")]
    public string ValidTypes;

    /// <summary>
    /// Null when the dropdown has no menu child.
    /// </summary>
    [XmlElement("menu", typeof(VariableMenuOptionsDefinition))]
    public VariableMenuOptionsDefinition AdditionalMenuItems;

  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class VariableMenuOptionsDefinition
  {
    /// <summary>
    /// Each item child becomes one entry, in document order. With no item children the array stays
    /// null rather than empty.
    /// </summary>
    [XmlElement("item", typeof(VariableMenuOptionDefinition))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public VariableMenuOptionDefinition[] Items;
  }

  public partial class VariableMenuOptionDefinition
  {
    /// <summary>
    /// The text shown for the menu entry.
    /// </summary>
    [XmlAttribute("label")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public string Label;

    [XmlAttribute("value")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public string Value;

    /// <summary>
    /// Kept as raw text together with Set; neither carries the Include marker that Label and Value
    /// have.
    /// </summary>
    [XmlAttribute("get")]
    public string Get;

    [XmlAttribute("set")]
    public string Set;

    /// <summary>
    /// Null when the visible attribute is omitted.
    /// </summary>
    [XmlAttribute("visible")]
    public string VisibleBinding;
  }
}

namespace IxmeRa.XML.UI.Elements
{
  [DebuggerDisplay("Dropdown {Label}")]
  public partial class DropdownDefinition : ControlDefinition
  {
    /// <summary>
    /// Raw text of the items attribute; the fixed Items array below is filled separately from item
    /// child elements.
    /// </summary>
    [XmlAttribute("items")]
    public string ItemBinding;

    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("itemLabel")]
    public string ItemLabel;

    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("itemSupertip")]
    public string ItemSupertip;

    /// <summary>
    /// Without itemSize this is normal, the first member of ItemSizes.
    /// </summary>
    [XmlAttribute("itemSize")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public ItemSizes ItemSize;
    /// <summary>
    /// Attribute text must match a member name exactly, so "normal" and "large" are accepted but
    /// "Large" is not.
    /// </summary>
    public enum ItemSizes
    {
      normal,
      large
    }

    /// <summary>
    /// Inline item children, in document order; null when there are none.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlElement("item", typeof(Item))]
    public Item[] Items;

    public partial class Item
    {
      /// <summary>
      /// Null when the item has no id attribute.
      /// </summary>
      [XmlAttribute("id")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string Id;

      [XmlAttribute("label")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string Label;

      /// <summary>
      /// A nested supertip element rather than an attribute, so it can hold a
      /// FormattedStringDefinition.
      /// </summary>
      [XmlElement("supertip", typeof(FormattedStringDefinition))]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public FormattedStringDefinition SuperTip;

      [XmlAttribute("image")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string Image;

      /// <summary>
      /// Both this and EnabledBinding are kept as raw strings and are null when omitted.
      /// </summary>
      [XmlAttribute("visible")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string VisibleBinding;

      [XmlAttribute("enabled")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string EnabledBinding;

      /// <summary>
      /// The name handed to the enum lookup in GetEnumValue; when it is null or empty, no lookup
      /// happens.
      /// </summary>
      [XmlAttribute("enum")]
      public string EnumName;

      /// <summary>
      /// Cache for GetEnumValue. Null means the value is unresolved. If a lookup returns null, the
      /// next call tries again.
      /// </summary>
      [Stdlib.CodeGenerator.Include()]
      public object _enumValue;

      /// <summary>
      /// Internal, so the XML reader, which works only on public members, leaves it null. Only
      /// Initialise sets it.
      /// </summary>
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      internal DropdownDefinition Definition;


      /// <summary>
      /// Returns object, so callers cast it to the type they passed. For example, a first call with
      /// type A caches A's member, and a later call with type B still gets A's member.
      /// </summary>
      public object GetEnumValue(Type t)
      {
        // The enum value is resolved once and cached. Later calls return the cached value even
        // when a different Type is passed.
        if (!string.IsNullOrEmpty(EnumName) && _enumValue == null)
          _enumValue = Stdlib.Reflection.GetEnumValue<object>(EnumName, t);
        // This is null when EnumName is empty, or when the lookup produced nothing.
        return _enumValue;
      }

      /// <summary>
      /// Links the item to its owning dropdown, so code holding only the item can reach settings
      /// such as ItemSize or Height. A repeat call overwrites the link.
      /// </summary>
      internal void Initialise(DropdownDefinition t)
      {
        Definition = t;
      }
    }

    public partial class DropdownItemAttribute : Attribute { }

    public partial class DropdownItemTitleAttribute : Attribute { }

    public partial class DropdownItemDescriptionAttribute : Attribute { }

    /// <summary>
    /// The default of 1 here matches the code generator's DefaultValue. Keep the two in step so
    /// that generated code can omit the default.
    /// </summary>
    [Stdlib.CodeGenerator.Include(DefaultValue=1)]
    [XmlAttribute("height")]
    public int Height = 1;


  }
}


namespace IxmeRa.XML.UI.Elements
{
  public partial class EditDefinition : ControlDefinition
  {

    /// <summary>
    /// Defaults to false when readonly is absent; the marker's DefaultValue matches.
    /// </summary>
    [XmlAttribute("readonly")]
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = false)]
    public bool Readonly=false;

    /// <summary>
    /// One line high by default; the Include DefaultValue of 1 matches this initialiser.
    /// </summary>
    [XmlAttribute("height")]
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = 1)]
    public int Height = 1;

    /// <summary>
    /// MaxLength defaults to 255 characters. The value 255 appears both in the attribute and in the
    /// initialiser, and the two must agree.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = 255)]
    [XmlAttribute("maxLength")]
    public int MaxLength = 255;
  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class EditNumericDefinition : EditDefinition
  {
    /// <summary>
    /// Raw format text, null when omitted; it carries no Include marker.
    /// </summary>
    [XmlAttribute("format")]
    public string FormatBinding;

    /// <summary>
    /// The '@' lets the C# keyword double be a member name; the XML text is plain "double", and it
    /// is also the default when numbertype is omitted.
    /// </summary>
    [XmlAttribute("numbertype")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public NumberTypes NumberType=NumberTypes.@double;

    /// <summary>
    /// Negative input is allowed unless the XML gives allowNegative="false".
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = true)]
    [XmlAttribute("allowNegative")]
    public bool AllowNegative = true;

    
    /// <summary>
    /// Attribute text must match these names exactly, for example numbertype="doubleOrPercent".
    /// </summary>
    public enum NumberTypes
    {
      integer,
      @double,
      percent,
      doubleOrPercent
    }
  }
}


namespace IxmeRa.XML.UI.Elements
{
  public partial class EditNumericSpinDefinition : EditDefinition
  {
    /// <summary>
    /// Stays null when max is omitted, unlike the min and increment defaults below.
    /// </summary>
    [XmlAttribute("max")]
    public string MaximumBinding;

    /// <summary>
    /// The minimum defaults to "0" and the increment to "1" when the attributes are omitted.
    /// Maximum has no default and stays null.
    /// </summary>
    [XmlAttribute("min")]
    public string MinimumBinding = "0";

    /// <summary>
    /// Stored as text, so "1" is a string and is not parsed into a number here.
    /// </summary>
    [XmlAttribute("increment")]
    public string IncrementBinding = "1";

  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class GridDefinition : ControlDefinition
  {
    /// <summary>
    /// Together with HeightScale, this works as in VariablesListDefinition and ListDefinition: 0
    /// and absolute when omitted.
    /// </summary>
    [XmlAttribute("height")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public int Height;

    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("heightScale")]
    public HeightScale HeightScale;

    /// <summary>
    /// int.MaxValue means the grid has no row limit unless maxItems is given.
    /// </summary>
    [XmlAttribute("maxItems")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public int MaxItems = int.MaxValue;

    /// <summary>
    /// Rows cannot be added unless allowAdd="true"; AllowRemove behaves the same way.
    /// </summary>
    [XmlAttribute("allowAdd")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public bool AllowAdd = false;

    [XmlAttribute("allowRemove")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public bool AllowRemove = false;

    /// <summary>
    /// Unlike the bool AllowAdd and AllowRemove, reordering is given as raw text.
    /// </summary>
    [XmlAttribute("allowReorder")]
    public string AllowReorderBinding;

    /// <summary>
    /// SelectedBinding and ChangedBinding are stored as raw strings, null when omitted.
    /// </summary>
    [XmlAttribute("selected")]
    public string SelectedBinding;

    [XmlAttribute("changed")]
    public string ChangedBinding;

    /// <summary>
    /// Columns are kept in document order, with mixed element kinds in one array. The element name
    /// picks the concrete subclass.
    /// </summary>
    [XmlElement("textColumn", typeof(TextGridColumnDefinition))]
    [XmlElement("numericColumn", typeof(NumericGridColumnDefinition))]
    [XmlElement("numericOrPercentColumn", typeof(NumericOrPercentGridColumnDefinition))]
    [XmlElement("comboColumn", typeof(ComboGridColumnDefinition))]
    [XmlElement("percentColumn", typeof(PercentGridColumnDefinition))]
    [XmlElement("checkboxColumn", typeof(CheckboxGridColumnDefinition))]
    [XmlElement("listColumn", typeof(ListGridColumnDefinition))]
    [XmlElement("dateColumn", typeof(DateGridColumnDefinition))]
    [XmlElement("popupColumn", typeof(PopupColumnDefinition))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public GridColumnDefinition[] ColumnsDefinition;

    public partial class GridColumnDefinition : ElementDefinition
    {
      /// <summary>
      /// These names are the text a "type" attribute must use. Note the all-lowercase
      /// "numericorpercent", while its element is numericOrPercentColumn.
      /// </summary>
      public enum Types
      {
        checkbox,
        text,
        numeric,
        numericorpercent,
        numericCombo,
        percent,
        list,
        date,
        popup
      }

      /// <summary>
      /// The XML calls this attribute "label", although the field is named Title.
      /// </summary>
      [XmlAttribute("label")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string Title;

      /// <summary>
      /// The supertip attribute fills ScreenTip, while screentip fills ScreenTipCaption; the
      /// pairing follows the attribute names, not the field names.
      /// </summary>
      [XmlAttribute("supertip")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string ScreenTip;

      [XmlAttribute("screentip")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string ScreenTipCaption;

      [XmlAttribute("format")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string Format;

      /// <summary>
      /// Width and FillWeight stay 0 when omitted; only MinWidth has a non-zero default.
      /// </summary>
      [XmlAttribute("width")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public int Width;

      /// <summary>
      /// Columns default to a minimum width of 20 when minWidth is absent.
      /// </summary>
      [XmlAttribute("minWidth")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public int MinWidth = 20;

      [XmlAttribute("fillweight")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public int FillWeight;

      [XmlAttribute("value")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string Value;

      /// <summary>
      /// A fixed flag. ReadOnlyProperty is a separate string, and both can be set on one column.
      /// </summary>
      [XmlAttribute("readonly")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public bool ReadOnly;

      [XmlAttribute("readonlyproperty")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string ReadOnlyProperty;

      /// <summary>
      /// Raw text of the items attribute, null when omitted.
      /// </summary>
      [XmlAttribute("items")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public string ItemsProperty;

      /// <summary>
      /// The only column attribute here without the Include marker; stored as raw text.
      /// </summary>
      [XmlAttribute("repeatFor")]
      public string RepeatProperty;

      /// <summary>
      /// Same 255 default as EditDefinition.MaxLength, but this marker gives no DefaultValue.
      /// </summary>
      [XmlAttribute("maxLength")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public int MaxLength = 255;

      [XmlAttribute("allowNegative")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public bool AllowNegative = true;

      /// <summary>
      /// False unless required="true".
      /// </summary>
      [XmlAttribute("required")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public bool Required;

      /// <summary>
      /// Defaults to text for the base class. Each subclass constructor then sets its own value
      /// before any attribute is applied.
      /// </summary>
      [XmlAttribute("type")]
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      public Types Type=Types.text;
    }

    public partial class CheckboxGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// Each column subclass fixes Type in its constructor, so the XML element name decides the
      /// column type. An explicit "type" attribute is applied after construction and would override
      /// it.
      /// </summary>
      public CheckboxGridColumnDefinition() { Type = Types.checkbox; }
    }
    public partial class ComboGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// A comboColumn element maps to numericCombo.
      /// </summary>
      public ComboGridColumnDefinition() { Type = Types.numericCombo; }
    }
    public partial class TextGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// The text column sets the same value as the base default; it is repeated so that each
      /// subclass states its own type.
      /// </summary>
      public TextGridColumnDefinition() { Type = Types.text; }
    }
    public partial class NumericGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// For example, a numericColumn element creates this class, so Type becomes numeric without
      /// any type attribute.
      /// </summary>
      public NumericGridColumnDefinition() { Type = Types.numeric; }
    }
    public partial class NumericOrPercentGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// Maps to the lowercase numericorpercent member.
      /// </summary>
      public NumericOrPercentGridColumnDefinition() { Type = Types.numericorpercent; }
    }
    public partial class PercentGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// A percentColumn element gives Type percent.
      /// </summary>
      public PercentGridColumnDefinition() { Type = Types.percent; }
    }
    public partial class ListGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// A listColumn element gives Type list.
      /// </summary>
      public ListGridColumnDefinition() { Type = Types.list; }
    }
    public partial class DateGridColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// A dateColumn element gives Type date.
      /// </summary>
      public DateGridColumnDefinition() { Type = Types.date; }
    }
    public partial class PopupColumnDefinition : GridColumnDefinition
    {
      /// <summary>
      /// The only column subclass that adds its own attribute, editor, below.
      /// </summary>
      public PopupColumnDefinition() { Type = Types.popup; }

      /// <summary>
      /// Raw editor text, null when omitted.
      /// </summary>
      [XmlAttribute("editor")]
      public string EditorControl;
    }
  }

}

namespace IxmeRa.XML.UI.Elements
{
  [DebuggerDisplay("Layout {ValueBinding}")]
  public partial class LayoutDefinition : ControlDefinition
  {
    /// <summary>
    /// A value of -1 marks a left margin that the XML did not set.
    /// HorizontalDistributeLayoutDefinition hides this property and defaults to 0 instead.
    /// </summary>
    private int _leftMargin=-1;

    /// <summary>
    /// An explicit public parameterless constructor, which the XML reader needs to create the
    /// object before it sets attributes.
    /// </summary>
    public LayoutDefinition() { }

    /// <summary>
    /// Reads and writes _leftMargin directly, so an omitted leftMargin reads back as -1.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("leftMargin")]
    public int LeftMargin
    {
      get { return _leftMargin; }
      set { _leftMargin=value; }
    }

    /// <summary>
    /// An auto-property that is false by default; HorizontalLayoutDefinition sets it to true in its
    /// constructor.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("showErrorsAfter")]
    public bool ShowErrorsAfter { get; set; }

    /// <summary>
    /// Child controls keep the order they have in the XML. Each element name maps to one concrete
    /// type, and "option" creates a radio button outside any RadioGroupDefinition.
    /// </summary>
    [XmlElement("verticalLayout", typeof(VerticalLayoutDefinition))]
    [XmlElement("horizontalLayout", typeof(HorizontalLayoutDefinition))]
    [XmlElement("horizontalDistributeLayout", typeof(HorizontalDistributeLayoutDefinition))]
    [XmlElement("horizontalLeftRightLayout", typeof(HorizontalLeftRightAlignLayoutDefinition))]
    [XmlElement("horizontalRightLayout", typeof(HorizontalRightAlignLayoutDefinition))]
    [XmlElement("grid", typeof(GridDefinition))]
    [XmlElement("list", typeof(ListDefinition))]
    [XmlElement("variablesList", typeof(VariablesListDefinition))]
    [XmlElement("edit", typeof(EditDefinition))]
    [XmlElement("editNumeric", typeof(EditNumericDefinition))]
    [XmlElement("editNumericSpin", typeof(EditNumericSpinDefinition))]
    [XmlElement("button", typeof(ButtonDefinition))]
    [XmlElement("checkBox", typeof(CheckBoxDefinition))]
    [XmlElement("dropdown", typeof(DropdownDefinition))]
    [XmlElement("variableDropdown", typeof(VariableDropdownDefinition))]
    [XmlElement("separator", typeof(SeparatorDefinition))]
    [XmlElement("option", typeof(RadioGroupDefinition.RadioButtonDefinition))]
    [XmlElement("validation", typeof(ValidationDefinition))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public ElementDefinition[] Controls;
  }

  public partial class VerticalLayoutDefinition : LayoutDefinition
  {
    /// <summary>
    /// Zero spacing by default; the Include DefaultValue of 0 matches an unset int property.
    /// </summary>
    [XmlAttribute("gap")]
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue=0)]
    public int Gap { get; set; }
  }

  public partial class HorizontalLayoutDefinition : LayoutDefinition
{
  public HorizontalLayoutDefinition()
  {
    // Horizontal layouts default to showing errors after the controls. The XML attribute can still
    // override this, because the serialiser assigns attributes after the constructor runs.
    ShowErrorsAfter = true;
  }
    /// <summary>
    /// Declared separately from VerticalLayoutDefinition.Gap, because the two classes do not share
    /// a base that holds it.
    /// </summary>
    [XmlAttribute("gap")]
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = 0)]
    public int Gap { get; set; }
  }

  public partial class HorizontalRightAlignLayoutDefinition : LayoutDefinition { }

  public partial class HorizontalLeftRightAlignLayoutDefinition : LayoutDefinition { }

  public partial class HorizontalDistributeLayoutDefinition : LayoutDefinition
  {
    /// <summary>
    /// Even is the first member, so an omitted distributionType gives Even.
    /// </summary>
    public enum DistributionTypes
    {
      Even,
      Proportional
    }

    /// <summary>
    /// A separate field from the base's private _leftMargin; the two values are stored
    /// independently.
    /// </summary>
    private int _leftMargin=0;

    /// <summary>
    /// Because of 'new', the property read depends on the reference type. Through a
    /// LayoutDefinition reference, the base getter returns the base field, -1 unless set that way.
    /// Through this type, the result is this field, 0 by default.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include(DefaultValue = 0)]
    [XmlAttribute("leftMargin")]
    public new int LeftMargin
    {
      get { return _leftMargin; }
      set { _leftMargin=value; }
    }

    private DistributionTypes _distributionType;
    /// <summary>
    /// A plain backing-field property, with no validation of the enum value.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("distributionType")]
    public DistributionTypes DistributionType
    {
      get { return _distributionType; }
      set { _distributionType=value; }
    }
  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class ListDefinition : ControlDefinition
  {
    /// <summary>
    /// Raw text of the items attribute, null when omitted.
    /// </summary>
    [XmlAttribute("items")]
    public string ItemsBinding;

    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("itemText")]
    public string ItemTextProperty;

    /// <summary>
    /// Stored as raw text, unlike the bool flags on other controls.
    /// </summary>
    [XmlAttribute("showSelection")]
    public string ShowSelectionBinding;

    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("suffixText")]
    public string SuffixText;

    /// <summary>
    /// The name suggests a property, but this is stored as raw text exactly like SuffixText.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("showSuffixText")]
    public string ShowSuffixTextProperty;

    /// <summary>
    /// Height and HeightScale behave as in GridDefinition, with 0 and absolute when omitted.
    /// </summary>
    [XmlAttribute("height")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public int Height;

    [XmlAttribute("heightScale")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public HeightScale HeightScale;
  }
}


namespace IxmeRa.XML.UI.Elements
{
  public partial class PanelDefinition : VerticalLayoutDefinition
  {
    /// <summary>
    /// Null when help is omitted. Subclasses inherit it along with all vertical-layout settings,
    /// such as Gap and Controls.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("help")]
    public string Help;
  }

  public partial class CollapsiblePanelDefinition : PanelDefinition
  {
    /// <summary>
    /// Null when no caption is given.
    /// </summary>
    [XmlAttribute("caption")]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public string Caption;
  }

  public partial class FixedPanelDefinition : PanelDefinition
  {
    /// <summary>
    /// Raw text of the active attribute, with no Include marker.
    /// </summary>
    [XmlAttribute("active")]
    public string Active;
  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class RadioGroupDefinition : ControlDefinition
  {

    public partial class RadioButtonDefinition : ControlDefinition
    {
      /// <summary>
      /// Raw enum text for this option, null when omitted.
      /// </summary>
      [XmlAttribute("enum")]
      public string Enum;
    }

    /// <summary>
    /// Takes only option children. A stray option placed directly in a layout is read into
    /// LayoutDefinition.Controls instead.
    /// </summary>
    [XmlElement("option", typeof(RadioButtonDefinition))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public RadioButtonDefinition[] Controls;


  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class SeparatorDefinition : ElementDefinition
  {
    public enum Sizes
    {
      XS,
      S,
      M,
      L,
      XL
    }

    /// <summary>
    /// Defaults to L when size is omitted. Member names are upper-case, so the XML must write, for
    /// example, "XS".
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("size")]
    public Sizes Size = Sizes.L;

    /// <summary>
    /// No rule unless rule="true".
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("rule")]
    public bool Rule;
  }
}

namespace IxmeRa.XML.UI.Elements
{
  public partial class ValidationDefinition : ElementDefinition
  {
    /// <summary>
    /// Defaults to error, the last member of ValidationState.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("severity")]
    public ValidationState Severity = ValidationState.error;

    /// <summary>
    /// Raw condition text, not evaluated here.
    /// </summary>
    [XmlAttribute("condition")]
    public string Condition;

    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("message")]
    public string Message;

    /// <summary>
    /// False by default.
    /// </summary>
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    [XmlAttribute("immediate")]
    public bool Immediate = false;
  }
}

namespace IxmeRa.XML.UI.Elements
{
  /// <summary>
  /// absolute is the zero value, so every height-scale field that is not set falls back to it.
  /// </summary>
  public enum HeightScale
  {
    absolute,
    proportional
  }

  public enum IncludeInLayouts
  {
    OmitIfNotVisible,
    ReserveSpace
  }

  public enum LayoutDirections
  {
    vertical,
    horizontal,
    horizontalRightAlign,
    horizontalDistribute,
    horizontalFill
  }

  /// <summary>
  /// The underlying values follow declaration order, from ok as 0 to error as 3, so reordering the
  /// members changes those numbers.
  /// </summary>
  public enum ValidationState
  {
    ok,
    advice,
    warning,
    error
  }
}


namespace IxmeRa.XML.UI
{
  [XmlRoot(ElementName = "ui")]
  public partial class UIDefinition
  {
    public partial class _Tasks
    {
      /// <summary>
      /// Raw value text for the task group.
      /// </summary>
      [XmlAttribute("value")]
      public string Value;

      /// <summary>
      /// Panels nested inside a tasks element, separate from the root-level CollapsiblePanels.
      /// </summary>
      [IxmeRa.Stdlib.CodeGenerator.Include()]
      [XmlElement("panel", typeof(Elements.CollapsiblePanelDefinition))]
      public Elements.CollapsiblePanelDefinition[] CollapsiblePanels;
    }

    /// <summary>
    /// This shared reader loads the "ui" root.
    /// </summary>
    public static readonly Stdlib.ValidatingXMLReader<UIDefinition> XML = new Stdlib.ValidatingXMLReader<UIDefinition>();

    /// <summary>
    /// Each tasks element becomes one _Tasks entry, in document order; null when there are none.
    /// </summary>
    [XmlElement("tasks", typeof(_Tasks))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public _Tasks[] Tasks;

    /// <summary>
    /// Root-level panel elements, in document order.
    /// </summary>
    [XmlElement("panel", typeof(XML.UI.Elements.CollapsiblePanelDefinition))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public XML.UI.Elements.CollapsiblePanelDefinition[] CollapsiblePanels;

    /// <summary>
    /// At most one fixed panel is kept; it is null when the root has no fixed element.
    /// </summary>
    [XmlElement("fixed", typeof(XML.UI.Elements.FixedPanelDefinition))]
    [IxmeRa.Stdlib.CodeGenerator.Include()]
    public XML.UI.Elements.FixedPanelDefinition Fixed;
  }
}

