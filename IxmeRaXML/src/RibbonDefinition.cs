/*
 * Maps a ribbon XML document onto a tree of nested control classes and indexes the controls by id
 * once loading is done. LoadFromFile and LoadXML deserialise through the shared XML reader, then
 * run Initialise. Initialise handles child definitions first, then the task, the controls box and
 * each tab. Each control's Initialise adds its non-empty id to the owning definition's dictionary
 * and stores a back-reference before moving on to its children. GetControlById then looks ids up
 * in that dictionary, or in a child definition's dictionary for qualified ids. XmlSerializer picks
 * each concrete control class from the element names listed on the collection fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.XML.UI.Elements;

namespace IxmeRa.XML
{
    [XmlRoot(ElementName = "ribbon")]
    public class RibbonDefinition
    {
        /// <summary>
        /// Both load methods deserialise through this one static reader instance.
        /// </summary>
        public static readonly ValidatingXMLReader<RibbonDefinition> XML = new ValidatingXMLReader<RibbonDefinition>();

        /// <summary>
        /// Only RibbonControl.Initialise fills this; nested classes can reach the private field. It
        /// holds this definition's controls alone, not those of child definitions. Dictionary.Add
        /// throws ArgumentException on a repeated id, so ids must be unique within one definition
        /// and Initialise should run once per instance.
        /// </summary>
        private Dictionary<string, RibbonControl> dctControlById = new Dictionary<string, RibbonControl>();

        [Include]
        [XmlAttribute("id")]
        public string Id;
        [Include]
        [XmlElement("controls")]
        public RibbonBox Controls;
        [Include]
        [XmlElement("task")]
        public RibbonTask Task;


        [Include]
        [XmlElement("tab", typeof(RibbonTab))]
        public RibbonTab[] Tabs;

        /// <summary>
        /// Child definitions each keep their own id dictionary, which is why GetControlById needs a
        /// qualified id to reach their controls.
        /// </summary>
        private readonly List<RibbonDefinition> _ribbonDefinitions = new List<RibbonDefinition>();

        [Include]
        public RibbonDefinition[] Definitions
        {
            get
            {
                // An empty list reads back as null rather than as an empty array. Otherwise a
                // fresh copy is returned, so changing the returned array leaves the list
                // unchanged.
                return _ribbonDefinitions.Count == 0 ? null : _ribbonDefinitions.ToArray();
            }
            set
            {
                // Appends to the existing children instead of replacing them, so assigning twice
                // keeps both sets.
                _ribbonDefinitions.AddRange(value);
            }
        }

        /// <summary>
        /// The load methods assign this only after Initialise has finished, so it is still null
        /// while the controls initialise.
        /// </summary>
        [Include]
        public Type ContextType;

        public static RibbonDefinition LoadFromFile(string file, Type typeContext)
        {
            try
            {
                var rd = XML.DeserialiseFromFile(file);
                // Initialise runs before returning so that GetControlById works on the result; the
                // context type is attached afterwards.
                rd.Initialise();
                rd.ContextType = typeContext;
                return rd;
            }
            catch
            {
                throw;
            }
        }

        public static RibbonDefinition LoadXML(XmlTextReader fs, Type typeContext)
        {
            try
            {
                // Same sequence as LoadFromFile, but reads from an already open reader.
                var rd = XML.Deserialise(fs);
                rd.Initialise();
                rd.ContextType = typeContext;
                return rd;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Adds a child without initialising it. Its controls become reachable through
        /// GetControlById("childId.controlId") only once that child's own Initialise has filled its
        /// dictionary.
        /// </summary>
        public void Add(RibbonDefinition rd) => _ribbonDefinitions.Add(rd);

        #region Initialisation

        /// <summary>
        /// Example: "main.save" splits into two parts, so the child definition with Id "main" is
        /// searched for "save". A bare "save", or any id with three or more parts such as
        /// "a.b.save", is looked up in this definition using only the last part. Returns null when
        /// the named child or the id is missing. Only direct children are searched.
        /// </summary>
        public RibbonControl GetControlById(string id)
        {
            var ids = id.Split(new[] { '.' });
            RibbonControl c;
            var rd = this;

            if (ids.Length == 2)
            {
                // Find returns the first child whose Id matches, so a later child with the same id
                // is never reached.
                rd = _ribbonDefinitions.Find(definition => definition.Id == ids[0]);
            }

            return rd == null || !rd.dctControlById.TryGetValue(ids[ids.Length - 1], out c) ? null : c;
        }

        /// <summary>
        /// Children initialise first, each into its own dictionary. Then the task, the controls box
        /// and every tab receive this definition as owner, so all their nested controls register
        /// here.
        /// </summary>
        public void Initialise()
        {
            if (_ribbonDefinitions != null)
            {
                foreach (var rd in _ribbonDefinitions)
                {
                    rd.Initialise();
                }
            }

            Task?.Initialise(this);
            Controls?.Initialise(this);
            if (Tabs != null)
            {
                foreach (var t in Tabs)
                {
                    t.Initialise(this);
                }
            }
        }
        #endregion

        #region Ribbon Definition

        public abstract class RibbonControl
        {
            [Include]
            [XmlAttribute("id")]
            public string Id;

            [XmlAttribute("visible")]
            public string Visible;

            public RibbonDefinition RibbonDefinition;

            /// <summary>
            /// Registration happens before a subclass moves on to its children, so ids are added
            /// parent first in document order. A null or empty id is simply not indexed, but the
            /// back-reference is still set.
            /// </summary>
            public virtual void Initialise(RibbonDefinition rd)
            {
                if (!string.IsNullOrEmpty(Id)) rd.dctControlById.Add(Id, this);
                RibbonDefinition = rd;
            }
        }

        public class RibbonPlaceHolder : RibbonControl
        {
            [XmlAttribute("content")]
            public string Content;

            [XmlAttribute("enabled")]
            public string Enabled;

            [XmlAttribute("value")]
            public string Value;
        }

        public class RibbonTab : RibbonControl
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;

            [Include]
            [XmlAttribute("keytip")]
            public string KeyTip;

            [XmlAttribute("enabled")]
            public string Enabled;

            [Include]
            [XmlAttribute("insertAfter")]
            public string InsertAfter;

            /// <summary>
            /// Placeholders and groups may be mixed. XmlSerializer keeps them in one array in
            /// document order and chooses the class from the element name.
            /// </summary>
            [Include]
            [XmlElement("placeHolder", typeof(RibbonPlaceHolder))]
            [XmlElement("group", typeof(RibbonGroup))]
            public RibbonControl[] Groups;

            public override void Initialise(RibbonDefinition rd)
            {

                base.Initialise(rd);
                if (Groups != null)
                {
                    foreach (var g in Groups)
                    {
                        g.Initialise(rd);
                    }
                }
            }

        }

        /// <summary>
        /// Adds shared label, tip, keytip and image fields but no Initialise step, so subclasses
        /// without their own override register only their own id.
        /// </summary>
        public abstract class RibbonInteractiveControl : RibbonControl
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;
            [Include]
            [XmlElement("supertipTitle")]
            public string ScreenTip;
            [Include]
            [XmlElement("supertip")]
            public FormattedStringDefinition SuperTip;

            [Include]
            [XmlAttribute("keytip")]
            public string KeyTip;

            [Include]
            [XmlAttribute("image")]
            public string Image;
        }

        public class RibbonGroup : RibbonInteractiveControl
        {
            [XmlAttribute("value")]
            public string Value;

            /// <summary>
            /// When the attribute is absent the field keeps 0; the same goes for Merge, which keeps
            /// false.
            /// </summary>
            [Include(DefaultValue = 0)]
            [XmlAttribute("priority")]
            public int Priority;

            [Include(DefaultValue = false)]
            [XmlAttribute("merge")]
            public bool Merge;

            [XmlAttribute("enabled")]
            public string Enabled;

            /// <summary>
            /// XmlSerializer accepts only xs:boolean text here, such as true, false, 1 or 0.
            /// </summary>
            [XmlAttribute("autoScale")]
            public bool AutoScale;

            /// <summary>
            /// Children of a group are limited to boxes, placeholders and separators; actual
            /// controls sit inside the boxes.
            /// </summary>
            [Include]
            [XmlElement("box", typeof(RibbonBox))]
            [XmlElement("placeHolder", typeof(RibbonPlaceHolder))]
            [XmlElement("separator", typeof(RibbonSeparator))]
            public RibbonControl[] Items;

            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Items != null)
                {
                    foreach (var i in Items)
                    {
                        i.Initialise(rd);
                    }
                }
            }
        }

        public class RibbonTask : RibbonControl
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;
            [XmlAttribute("value")]
            public string Value;

            [Include]
            [XmlElement("group", typeof(RibbonGroup))]
            public RibbonControl[] Groups;

            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Groups != null)
                {
                    foreach (var g in Groups)
                    {
                        g.Initialise(rd);
                    }
                }
            }
        }

        public class RibbonBox : RibbonControl
        {
            public enum BoxStyles
            {
                largeWithText,
                smallWithText,
                small
            }

            /// <summary>
            /// Attribute text must match an enum member name exactly, for example
            /// style="smallWithText". When the attribute is absent the field keeps its zero value,
            /// largeWithText, just as Layout falls back to vertical.
            /// </summary>
            [Include]
            [XmlAttribute("style")]
            public BoxStyles Style;

            public enum Layouts
            {
                vertical,
                horizontal
            }
            [Include]
            [XmlAttribute("layout")]
            public Layouts Layout;

            /// <summary>
            /// Each element name maps to one class. toggleButton, pressButton and checkBox pick
            /// three RibbonStateButton subclasses that carry the same fields.
            /// </summary>
            [Include]
            [XmlElement("placeHolder", typeof(RibbonPlaceHolder))]
            [XmlElement("label", typeof(RibbonLabel))]
            [XmlElement("buttonGroup", typeof(RibbonButtonGroup))]
            [XmlElement("gallery", typeof(RibbonGallery))]
            [XmlElement("menu", typeof(RibbonMenu))]
            [XmlElement("comboBox", typeof(RibbonComboBox))]
            [XmlElement("editBox", typeof(RibbonEditBox))]
            [XmlElement("dropDown", typeof(RibbonDropDown))]
            [XmlElement("splitButton", typeof(RibbonSplitButton))]
            [XmlElement("pressButton", typeof(RibbonPressButton))]
            [XmlElement("button", typeof(RibbonButton))]
            [XmlElement("toggleButton", typeof(RibbonToggleButton))]
            [XmlElement("checkBox", typeof(RibbonCheckbox))]
            public RibbonControl[] Items;

            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Items != null)
                {
                    foreach (var c in Items)
                    {
                        c.Initialise(rd);
                    }
                }
            }
        }

        public class RibbonSeparator : RibbonControl
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;
            public bool HasLabel => !string.IsNullOrEmpty(Label);
        }

        public class RibbonLabel : RibbonControl
        {
            [Include]
            [XmlAttribute("label")]
            public string Label;
        }

        /// <summary>
        /// Accepts a narrower set of children than a box, with no labels, galleries, edit boxes or
        /// checkboxes.
        /// </summary>
        public class RibbonButtonGroup : RibbonControl
        {
            [Include]
            [XmlElement("button", typeof(RibbonButton))]
            [XmlElement("comboBox", typeof(RibbonComboBox))]
            [XmlElement("splitButton", typeof(RibbonSplitButton))]
            [XmlElement("pressButton", typeof(RibbonPressButton))]
            [XmlElement("toggleButton", typeof(RibbonToggleButton))]
            [XmlElement("menu", typeof(RibbonMenu))]
            [XmlElement("dropDown", typeof(RibbonDropDown))]
            public RibbonControl[] Items;

            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Items != null)
                {
                    foreach (var i in Items)
                    {
                        i.Initialise(rd);
                    }

                }
            }
        }
        #region Actions

        public abstract class RibbonInteractiveActionControl : RibbonInteractiveControl
        {
            [XmlAttribute("enabled")]
            public string Enabled;
        }

        public class RibbonEditBox : RibbonInteractiveActionControl
        {
            [Include]
            [XmlAttribute("Text")]
            public string Text;

            /// <summary>
            /// Field initialisers hold because XmlSerializer constructs the object first and
            /// overwrites only the attributes that are present. A missing maxLength therefore gives
            /// 255, and a missing width gives 32.
            /// </summary>
            [Include]
            [XmlAttribute("maxLength")]
            public int Length = 255;
            [Include]
            [XmlAttribute("width")]
            public int Width = 32;
        }

        public class RibbonButton : RibbonInteractiveActionControl
        {
            [Include]
            [XmlAttribute("action")]
            public string Action;
            [Include]
            [XmlAttribute("value")]
            public string Value;

            [Include]
            [XmlAttribute("activate")]
            public string Activate;
        }

        public class RibbonSplitButton : RibbonButton
        {
            [Include]
            [XmlElement("menu", typeof(RibbonMenu))]
            [XmlElement("placeHolder", typeof(RibbonPlaceHolder))]
            public RibbonControl Menu;

            /// <summary>
            /// RibbonButton has no override, so base runs RibbonControl's registration. After that,
            /// the single menu or placeholder registers its own id and those of its descendants.
            /// </summary>
            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                Menu?.Initialise(rd);
            }

            /// <summary>
            /// Stays true unless the attribute explicitly says otherwise.
            /// </summary>
            [Include]
            [XmlAttribute("executeForChildActions")]
            public bool ExecuteForChildActions = true;
        }

        /// <summary>
        /// Action, Value and Pressed are kept as raw strings. The empty subclasses below let
        /// XmlSerializer map toggleButton, pressButton and checkBox elements to distinct types.
        /// </summary>
        public class RibbonStateButton : RibbonInteractiveActionControl
        {
            [Include]
            [XmlAttribute("action")]
            public string Action;
            [XmlAttribute("value")]
            public string Value;

            [Include]
            [XmlAttribute("pressed")]
            public string Pressed;
        }

        public class RibbonToggleButton : RibbonStateButton { }

        public class RibbonPressButton : RibbonStateButton { }

        public class RibbonCheckbox : RibbonStateButton { }

        #endregion

        #region Items - inc. galleries, menus and dropdowns
        public abstract class RibbonItems : RibbonControl
        {
            public class RibbonItem : RibbonInteractiveControl
            {
                /// <summary>
                /// Holds the raw attribute text, while Value is excluded from the XML and holds the
                /// resolved object.
                /// </summary>
                [XmlAttribute("value")]
                public string _Value;

                [XmlIgnore]
                [Include]
                public object Value;
                /// <summary>
                /// A null or non-enum type returns the raw string. For an enum type, the first call
                /// converts through Reflection.GetEnumValue and caches the result in Value. Later
                /// calls return that cache whatever type they pass.
                /// </summary>
                public object ResolveValue(Type type)
                {
                    return type == null || !type.IsEnum ? _Value : Value ?? (Value = Reflection.GetEnumValue(type, _Value));
                }
            }

            /// <summary>
            /// Lets callers read the items of any subclass without knowing its concrete item type.
            /// </summary>
            public abstract RibbonItem[] getItems { get; }
        }

        public class RibbonCheckItems : RibbonControl
        {
            [XmlAttribute("items")]
            public string ItemsList;

            /// <summary>
            /// True when selectedItem is null or empty, so setting a single selectedItem attribute
            /// is what switches to single selection.
            /// </summary>
            public bool AllowMultipleSelection => string.IsNullOrEmpty(selectedItem);

            [XmlAttribute("selectedItems")]
            public string selectedItems;

            [XmlAttribute("selectedItem")]
            public string selectedItem;
        }

        public class RibbonDropDown : RibbonInteractiveActionControl
        {
            public class DropDownItem : RibbonInteractiveControl
            {
                [Include]
                [XmlAttribute("value")]
                public string _Value;
                [XmlIgnore]
                public object Value;

                /// <summary>
                /// Same resolution and caching as RibbonItem.ResolveValue: raw text for non-enum
                /// types, and a cached enum value after the first call.
                /// </summary>
                public object ResolveValue(Type type)
                {
                    return type == null || !type.IsEnum ? _Value : Value ?? (Value = Reflection.GetEnumValue(type, _Value));
                }
            }

            [Include]
            [XmlAttribute("width")]
            public int Width;
            [XmlAttribute("SelectedItem")]
            public string SelectedItem;

            [Include]
            [XmlElement("item", typeof(DropDownItem))]
            public DropDownItem[] Items;

            public enum ItemStyles
            {
                image,
                imageWithText
            }

            /// <summary>
            /// Keeps imageWithText when the attribute is absent.
            /// </summary>
            [Include]
            [XmlAttribute("itemStyle")]
            public ItemStyles ItemStyle = ItemStyles.imageWithText;

            /// <summary>
            /// Items are RibbonControls through RibbonInteractiveControl, so every item with an id
            /// is indexed as well.
            /// </summary>
            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Items != null)
                {
                    foreach (var i in Items)
                    {
                        i.Initialise(rd);
                    }
                }
            }

            private Type _selectedItemType;

            [XmlIgnore]
            public Type SelectedItemType
            {
                get
                { return _selectedItemType; }
                // Setting the type resolves every item currently loaded, filling Value for enum
                // types. Items added later are not resolved by this setter. Items already resolved
                // keep their cached Value even if a different enum type is set.
                set
                {
                    _selectedItemType = value;
                    if (Items != null)
                        foreach (var i in Items)
                            i.ResolveValue(_selectedItemType);
                }
            }
        }

        public class RibbonComboBox : RibbonInteractiveActionControl
        {
            /// <summary>
            /// Read from the action attribute even though the field is named onAction.
            /// </summary>
            [Include]
            [XmlAttribute("action")]
            public string onAction;


            [Include]
            [XmlAttribute("width")]
            public int Width;
            [XmlAttribute("SelectedItem")]
            public string SelectedItem;

            [Include]
            [XmlElement("item", typeof(ComboBoxItem))]
            public ComboBoxItem[] Items;

            /// <summary>
            /// Adds nothing, so combo box items carry only id, visibility, label, tips, keytip and
            /// image.
            /// </summary>
            public class ComboBoxItem : RibbonInteractiveControl
            {
            }

            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Items != null)
                {
                    foreach (var i in Items)
                    {
                        i.Initialise(rd);
                    }
                }
            }

        }

        /// <summary>
        /// Inherits Action, Value and Activate from RibbonButton. Menus may nest, and Initialise
        /// recurses through them, so ids at every depth land in the same definition.
        /// </summary>
        public class RibbonMenu : RibbonButton
        {
            [Include]
            [XmlElement("separator", typeof(RibbonSeparator))]
            [XmlElement("menu", typeof(RibbonMenu))]
            [XmlElement("button", typeof(RibbonButton))]
            [XmlElement("toggleButton", typeof(RibbonToggleButton))]
            [XmlElement("gallery", typeof(RibbonGallery))]
            [XmlElement("pressButton", typeof(RibbonPressButton))]
            [XmlElement("checkItems", typeof(RibbonCheckItems))]
            public RibbonControl[] Items;
            public override void Initialise(RibbonDefinition rd)
            {
                base.Initialise(rd);
                if (Items != null)
                {
                    foreach (var i in Items)
                    {
                        i.Initialise(rd);
                    }
                }
            }
        }

        /// <summary>
        /// Inherits RibbonControl's Initialise unchanged, so only the gallery's own id is indexed.
        /// Controls inside Items and Commands are not registered, and GetControlById does not find
        /// them.
        /// </summary>
        public class RibbonGallery : RibbonInteractiveActionControl
        {
            [Include]
            [XmlElement("items", typeof(RibbonGalleryItems))]
            public RibbonGalleryItems Items;

            [Include]
            [XmlElement("pressButton", typeof(RibbonPressButton))]
            [XmlElement("separator", typeof(RibbonSeparator))]
            [XmlElement("button", typeof(RibbonButton))]
            [XmlElement("toggleButton", typeof(RibbonToggleButton))]
            public RibbonControl[] Commands;

            public class RibbonGalleryItems : RibbonItems
            {
                public class RibbonGalleryItem : RibbonItem { }

                /// <summary>
                /// Columns, Rows, ItemHeight and ItemWidth all keep 0 when their attribute is
                /// absent.
                /// </summary>
                [Include]
                [XmlAttribute("columns")]
                public int Columns;
                [Include]
                [XmlAttribute("rows")]
                public int Rows;
                [Include]
                [XmlAttribute("itemHeight")]
                public int ItemHeight;
                [Include]
                [XmlAttribute("itemWidth")]
                public int ItemWidth;
                [XmlAttribute("selectedItem")]
                public string SelectedItem;

                [Include]
                [XmlElement("item", typeof(RibbonGalleryItem))]
                public RibbonGalleryItem[] GalleryItems;

                /// <summary>
                /// Returns the typed array directly as RibbonItem[] through array covariance.
                /// </summary>
                public override RibbonItem[] getItems => GalleryItems;

                [Include]
                [XmlAttribute("activate")]
                public string Activate;

                public enum GalleryItemStyles
                {
                    image,
                    imageWithText
                }

                /// <summary>
                /// Keeps imageWithText when the attribute is absent.
                /// </summary>
                [Include]
                [XmlAttribute("itemStyle")]
                public GalleryItemStyles GalleryItemStyle = GalleryItemStyles.imageWithText;

            }

        }
        #endregion
        #endregion
    }
}
