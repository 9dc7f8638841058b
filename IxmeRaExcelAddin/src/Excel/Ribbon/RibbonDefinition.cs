/*
 * Reads a ribbon description from XML into a tree of control definitions and links that tree
 * together. LoadFromFile and LoadXML deserialise through one shared validating reader, then call
 * Initialise, then set ContextType. Initialise first walks any nested definitions, then the task,
 * the controls box and each tab. Every control records its parent and owning definition, and any
 * control with an id is entered into its definition's lookup table. GetControlById then finds
 * controls by a plain id, or by a two-part "definitionId.controlId" key that searches a nested
 * definition.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.CodeGenerator;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.ExcelAddin.Excel.Ribbon
{
	/// <summary>
	/// Root element "ribbon". It holds at most one task, one controls box and any number of tabs,
	/// plus nested definitions added through Definitions or Add.
	/// </summary>
	[XmlRoot(ElementName = "ribbon")]
    public class RibbonDefinition
    {
        /// <summary>
        /// Filled in by the loaders after Initialise, so it is not yet set while the control tree
        /// is being linked.
        /// </summary>
        [Include]
        public Type ContextType;
        [XmlAttribute("id"), Include]
        public string Id;

        [XmlElement("controls"), Include]
        public RibbonBox Controls;

        [XmlElement("task"), Include]
        public RibbonTask Task;
        
        [XmlElement("tab", typeof(RibbonTab)), Include]
        public RibbonTab[] Tabs;

        /// <summary>
        /// One reader instance is shared by every load through the static field.
        /// </summary>
        public static readonly ValidatingXMLReader<RibbonDefinition> XML = new ValidatingXMLReader<RibbonDefinition>();

        public static RibbonDefinition LoadFromFile(string file, Type typeContext)
        {
            // Initialise must run before the definition is used, because parents and the id table
            // are only filled there.
            RibbonDefinition ribbon = XML.DeserialiseFromFile(file);
            ribbon.Initialise();
            ribbon.ContextType = typeContext;
            return ribbon;
        }

        public static RibbonDefinition LoadXML(XmlTextReader fs, Type typeContext)
        {
            RibbonDefinition ribbon = XML.Deserialise(fs);
            ribbon.Initialise();
            ribbon.ContextType = typeContext;
            return ribbon;
        }

        /// <summary>
        /// Keyed by each control's Id. Dictionary.Add throws on a repeated key, so all ids within
        /// one definition, across its task, controls and tabs, must differ. Separate nested
        /// definitions each have their own table, so the same id can appear in two of them.
        /// </summary>
        private Dictionary<string, RibbonControl> dctControlById = new Dictionary<string, RibbonControl>();

        /// <summary>
        /// Splits the id on '.'. With two parts, for example "main.save", it finds the nested
        /// definition whose Id is "main" and looks up "save" there. With one part it searches this
        /// definition. With three or more, as in "a.b.c", it searches this definition for the last
        /// part, "c". An id not in the table gives null.
        /// </summary>
        public RibbonControl GetControlById(string id)
        {
            var ids = id.Split('.');
            RibbonControl control;
            
            var rd = this;
            if (ids.Length == 2)
            {
                rd = _ribbonDefinitions.Find(definition => definition.Id == ids[0]);
            }

            return !rd.dctControlById.TryGetValue(ids[ids.Length - 1], out control) ? null : control;
        }

        #region State

        /// <summary>
        /// Base of every definition node. The XML fields are filled by deserialisation, while
        /// RibbonDefinition and Parent are filled only by Initialise.
        /// </summary>
        public abstract class RibbonControl
		{
			public RibbonDefinition RibbonDefinition;
			public RibbonControl Parent;

			[XmlAttribute("id"), Include] public string Id;
            [XmlAttribute("noCache"), Include(DefaultValue = false)] public bool NoCache;
			[XmlAttribute("visible")] public string Visible;
			[XmlAttribute("preAction"), Include] public string PreAction;
			[XmlAttribute("postAction"), Include] public string PostAction;
            /// <summary>
            /// Both flags default to true when the attribute is absent, matching the Include
            /// default values.
            /// </summary>
            [XmlAttribute("acquireLicence"), Include(DefaultValue = true)] public bool AcquireLicence = true;
            [XmlAttribute("activateUI"), Include(DefaultValue = true)] public bool ActivateUI = true;

			/// <summary>
			/// Subclasses with children call this first, so the node is registered and linked
			/// before its children. They then initialise each child with themselves as parent. An
			/// empty or null Id skips registration, so such a control cannot be found by
			/// GetControlById. A repeated Id throws from Dictionary.Add.
			/// </summary>
			public virtual void Initialise(RibbonDefinition rd, RibbonControl parent)
			{
				if (!string.IsNullOrEmpty(Id))
				{
					rd.dctControlById.Add(Id, this);
				}
				
				// Guards against a control being made its own parent. A self-parent would make
				// GetActivateUIIncludingParents loop forever.
				Verify.Assert(!ReferenceEquals(parent, this));
				Parent = parent;
			    RibbonDefinition = rd;
			}

			/// <summary>
			/// Walks from this control up through Parent to the root and stops at the first false.
			/// For a button with ActivateUI true inside a group with ActivateUI false, the result
			/// is false. Only a chain where every node is true returns true.
			/// </summary>
			public bool GetActivateUIIncludingParents() {
				for (RibbonControl control = this; control != null; control = control.Parent)
				{
					if (!control.ActivateUI)
						return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Has no children, so it relies on the base Initialise only.
		/// </summary>
		public class RibbonPlaceHolder : RibbonControl
		{
			[XmlAttribute("content")] public string Content;
            [XmlAttribute("enabled")] public string Enabled;
            [XmlAttribute("value")] public string Value;
        }


		/// <summary>
		/// Groups may mix group and placeHolder elements, so its type is the common base. Both
		/// kinds are initialised with the tab as parent.
		/// </summary>
		public class RibbonTab : RibbonControl
		{
			[XmlAttribute("label"), Include] public string Label;
			[XmlAttribute("keytip"), Include] public string KeyTip;
            [XmlAttribute("enabled")] public string Enabled;

            [XmlAttribute("insertAfter"), Include] public string InsertAfter;
			[XmlElement("group", typeof(RibbonGroup)),
			 XmlElement("placeHolder", typeof(RibbonPlaceHolder)), Include] public RibbonControl[] Groups;
		    public override void Initialise(RibbonDefinition rd, RibbonControl parent)
		    {
		        base.Initialise(rd, parent);

                if (Groups != null)
		        {
		            foreach (var group in Groups)
                        group.Initialise(rd, this);
		        }
		    }
		}

        /// <summary>
        /// Derives from the interactive base, so a group also carries a label, tips, a keytip and
        /// an image.
        /// </summary>
        public class RibbonGroup : RibbonInteractiveControl
        {
        	[XmlAttribute("value")] public string Value;
        	[XmlAttribute("priority"), Include(DefaultValue = 0)] public int Priority;
        	[XmlAttribute("merge"), Include(DefaultValue = false)] public bool Merge;
            [XmlAttribute("enabled")] public string Enabled;
        	[XmlAttribute("autoScale")] public bool AutoScale;

        	/// <summary>
        	/// Items keeps boxes, separators and placeholders in document order, since all three
        	/// share one array.
        	/// </summary>
        	[
        	XmlElement("box", typeof(RibbonBox)), 
            XmlElement("separator", typeof(RibbonSeparator)), 
            XmlElement("placeHolder", typeof(RibbonPlaceHolder)), Include]
            public RibbonControl[] Items;

            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
		    {
		        base.Initialise(rd, parent);
                if (Items != null)
                {
                    foreach (var group in Items)
                        group.Initialise(rd, this);
                }
		    }
        }

        /// <summary>
        /// Only group elements are accepted here. It is initialised with a null parent, making it a
        /// root like the tabs and the controls box.
        /// </summary>
        public class RibbonTask : RibbonControl
        {
            [XmlAttribute("value")] public string Value; 
        	[XmlAttribute("label"), Include] public string Label;
            [XmlElement("group", typeof(RibbonGroup)), Include] public RibbonControl[] Groups;

            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
		    {
		        base.Initialise(rd, parent);
                if (Groups != null)
                {
                    foreach (var group in Groups)
                        group.Initialise(rd, this);
                }
		    }
        }

        /// <summary>
        /// Style and Layout are parsed from XML enum names, so every alias listed below is accepted
        /// in the attribute. Each alias maps onto one of the first-named values. RibbonBoxControl
        /// reads only Layout to pick the box style it writes.
        /// </summary>
        public class RibbonBox : RibbonControl
        {
            public enum BoxStyles
            {
                largeWithText,
                smallWithText,
                small,
                smallWithoutText,
                // Second names used by the generated ribbon builder. An unset style is the default
                // largeWithText; "normal" (the ribbon's word for small labelled controls) and the
                // names that only give the box's direction are smallWithText.
                Default = largeWithText, NotSet = largeWithText, None = largeWithText, NoStyle = largeWithText,
                Large = largeWithText, LargeLabeled = largeWithText, LargeControlsLabelsOnTheRight = largeWithText,
                HorizontalItemsAllLarge = largeWithText, ValueAndLabelOnBottom = largeWithText,
                Normal = smallWithText, Horizontal = smallWithText, Vertical = smallWithText, horizontal = smallWithText,
                vertical = smallWithText, HorizontalScale = smallWithText, VerticalScale = smallWithText,
                HorizontalByRow = smallWithText, NoBoxVertical = smallWithText,
                Flow = smallWithText, Grouped = smallWithText, Arranged = smallWithText, Box = smallWithText,
                BoxStyle2 = smallWithText, Tetris = smallWithText, Menu = smallWithText,
                Small = small, IconOnly = smallWithoutText
            }

            public enum Layouts
            {
                vertical,
                horizontal,
                // Second names used by the generated ribbon builder (an unset layout is vertical;
                // the names that only align the items are the unset value too).
                Vertical = vertical, Column = vertical, SingleColumn = vertical,
                Default = vertical, None = vertical, Normal = vertical,
                aboveGroup = vertical, SpaceBetweenItems = vertical, LargeButton = vertical, Stretch = vertical,
                Center = vertical, Box = vertical, LargeAndSmall = vertical, OverflowCenter = vertical,
                Even = vertical, VerticalMiddle = vertical,
                Horizontal = horizontal, LeftToRight = horizontal, Flow = horizontal
            }

            /// <summary>
            /// With no style attribute the field keeps value 0, largeWithText.
            /// </summary>
            [XmlAttribute("style"), Include] public BoxStyles Style;
            [XmlAttribute("enabled")] public string Enabled;
        	[XmlAttribute("layout"), Include] public Layouts Layout;
            [
            XmlElement("button", typeof(RibbonButton)),
            XmlElement("label", typeof(RibbonLabel)),
            XmlElement("toggleButton", typeof(RibbonToggleButton)),
            XmlElement("pressButton", typeof(RibbonPressButton)),
            XmlElement("checkBox", typeof(RibbonCheckbox)),
            XmlElement("splitButton", typeof(RibbonSplitButton)),
            XmlElement("dropDown", typeof(RibbonDropDown)),
            XmlElement("comboBox", typeof(RibbonComboBox)),
            XmlElement("editBox", typeof(RibbonEditBox)),
            XmlElement("menu", typeof(RibbonMenu)),
            XmlElement("buttonGroup", typeof(RibbonButtonGroup)),
            XmlElement("placeHolder", typeof(RibbonPlaceHolder)),
            XmlElement("gallery", typeof(RibbonGallery)), Include]
            public RibbonControl[] Items;
            /// <summary>
            /// Children of any listed element type are initialised with the box as parent, which
            /// builds the parent chain that GetActivateUIIncludingParents follows.
            /// </summary>
            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
            {
                base.Initialise(rd, parent);
                if (Items != null)
                {
                    foreach (var control in Items)
                        control.Initialise(rd, this);
                }
            }
        }

        public class RibbonSeparator : RibbonControl
        {
            [XmlAttribute("label"), Include] public string Label;
            /// <summary>
            /// True only for a non-empty label, so an empty label attribute counts as no label.
            /// </summary>
            public bool HasLabel => !string.IsNullOrEmpty(Label);
        }

        public class RibbonLabel : RibbonControl
        {
            [XmlAttribute("label"), Include] public string Label;
        }

        /// <summary>
        /// A narrower set of child elements than a box: labels, check boxes, edit boxes, galleries
        /// and placeholders are not accepted here.
        /// </summary>
        public class RibbonButtonGroup : RibbonControl
        {
            [
            XmlElement("button", typeof(RibbonButton)),
            XmlElement("toggleButton", typeof(RibbonToggleButton)),
            XmlElement("pressButton", typeof(RibbonPressButton)),
            XmlElement("splitButton", typeof(RibbonSplitButton)),
            XmlElement("comboBox", typeof(RibbonComboBox)),
            XmlElement("dropDown", typeof(RibbonDropDown)),
            XmlElement("menu", typeof(RibbonMenu)), Include]
            public RibbonControl[] Items;
            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
            {
                base.Initialise(rd, parent);
                if (Items != null)
                {
                    foreach (var control in Items)
                        control.Initialise(rd, this);
                }
            }
        }

        public abstract class RibbonInteractiveControl : RibbonControl
        {
            [XmlAttribute("label"), Include] public string Label;
            /// <summary>
            /// The screen tip title and the supertip come from child elements, not attributes.
            /// </summary>
            [XmlElement("supertipTitle"), Include] public string ScreenTip;
            [XmlElement("supertip"), Include] public FormattedStringDefinition SuperTip;
            [XmlAttribute("keytip"), Include] public string KeyTip;
            [XmlAttribute("image"), Include] public string Image;
        }

        public abstract class RibbonInteractiveActionControl : RibbonInteractiveControl
        {
            [XmlAttribute("enabled")] public string Enabled;
        }

        public class RibbonEditBox : RibbonInteractiveActionControl
        {
            [XmlAttribute("Text"), Include] public string Text;
            /// <summary>
            /// When the attributes are absent, the maximum length stays 255 and the width stays 32.
            /// </summary>
            [XmlAttribute("maxLength"), Include] public int Length = 255;
            [XmlAttribute("width"), Include] public int Width = 32;
        }

        public class RibbonButton : RibbonInteractiveActionControl
        {
            [XmlAttribute("action"), Include] public string Action;
            [XmlAttribute("value"), Include] public string Value;
            [XmlAttribute("activate"), Include] public string Activate;
        }

        /// <summary>
        /// Inherits the button's action and value. ExecuteForChildActions defaults to true when the
        /// attribute is absent.
        /// </summary>
        public class RibbonSplitButton : RibbonButton
        {
            [XmlAttribute("executeForChildActions"), Include] public bool ExecuteForChildActions = true;

            /// <summary>
            /// A single child, either a menu or a placeholder. It is initialised after the split
            /// button itself, with the split button as parent.
            /// </summary>
            [XmlElement("menu", typeof(RibbonMenu)), XmlElement("placeHolder", typeof(RibbonPlaceHolder)), Include]
            public RibbonControl Menu;

            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
            {
                base.Initialise(rd, parent);

                if (Menu != null)
                {
                    Menu.Initialise(rd, this);
                }
            }
        }


        /// <summary>
        /// Shared base for toggle, press and check-box buttons. Pressed is kept as the raw
        /// attribute string.
        /// </summary>
        public class RibbonStateButton : RibbonInteractiveActionControl
        {
            [XmlAttribute("action"), Include] public string Action;
            [XmlAttribute("value")] public string Value;
            [XmlAttribute("pressed")] public string Pressed;
        }

        public class RibbonToggleButton : RibbonStateButton
        {
        }


        public class RibbonPressButton : RibbonStateButton
        {
        }
        public class RibbonCheckbox : RibbonStateButton
        {
        }

        /// <summary>
        /// Gives derived lists one way to expose their items through getItems, whatever array field
        /// they store them in.
        /// </summary>
        public abstract class RibbonItems : RibbonControl
        {
            public abstract RibbonItem[] getItems { get; }

            public class RibbonItem : RibbonInteractiveControl
            {
                [XmlAttribute("value")]
                public string _Value;

                [XmlIgnore, Include]
                public object Value;

                /// <summary>
                /// For an enum type, converts _Value once and caches the result in Value. Later
                /// calls return the cached object even if a different type is passed. For a null or
                /// non-enum type it returns the raw string and leaves Value untouched. For example,
                /// type Color with _Value "Red" returns and stores the enum member named Red.
                /// </summary>
                public object ResolveValue(Type type)
                {
                    if (type != null && type.IsEnum)
                    {
                        return Value ?? (Value = Reflection.GetEnumValue(type, _Value));
                    }
                    return _Value;
                }
            }
        }


        /// <summary>
        /// The item list and the selection are kept as raw attribute strings.
        /// </summary>
        public class RibbonCheckItems : RibbonControl
        {
            [XmlAttribute("items")] public string ItemsList;
            [XmlAttribute("selectedItems")] public string selectedItems;
            [XmlAttribute("selectedItem")] public string selectedItem;

            /// <summary>
            /// A control with selectedItems but no selectedItem allows multiple selection. Any
            /// non-empty selectedItem makes it single selection.
            /// </summary>
            public bool AllowMultipleSelection
            {
                get { return string.IsNullOrEmpty(selectedItem); }
            }
        }

        public class RibbonDropDown : RibbonInteractiveActionControl
        {
            public enum ItemStyles { image, imageWithText };
            [XmlAttribute("width"), Include] public int Width;
            [XmlAttribute("SelectedItem")] public string SelectedItem;
            /// <summary>
            /// The item style defaults to imageWithText when the attribute is absent.
            /// </summary>
            [XmlAttribute("itemStyle"), Include] public ItemStyles ItemStyle = ItemStyles.imageWithText;
            [XmlElement("item", typeof(DropDownItem)), Include] public DropDownItem[] Items;
            private Type _selectedItemType;
            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
            {
                base.Initialise(rd, parent);
                if (Items != null)
                {
                    foreach (var drop in Items)
                        drop.Initialise(rd, this);
                }
            }

            /// <summary>
            /// Setting the type resolves every item at once, so each enum item's Value cache is
            /// filled before any item is read.
            /// </summary>
            [XmlIgnore]
            public Type SelectedItemType
            {
                get { return _selectedItemType; }
                set
                {
                    _selectedItemType = value;
                    foreach (var item in Items)
                        item.ResolveValue(_selectedItemType);
                }
            }

            /// <summary>
            /// Resolves its value the same way as RibbonItem: the first enum conversion is cached
            /// in Value, and non-enum types get the raw _Value string.
            /// </summary>
            public class DropDownItem : RibbonInteractiveControl
            {
                [XmlAttribute("value"), Include]
                public string _Value;

                [XmlIgnore]
                public object Value;

                public object ResolveValue(Type type)
                {
                    if (type != null && type.IsEnum)
                    {
                        return Value ?? (Value = Reflection.GetEnumValue(type, _Value));
                    }
                    return _Value;
                }
            }

        }

        public class RibbonComboBox : RibbonInteractiveActionControl
        {
            /// <summary>
            /// The attribute name is "action" even though the field is named onAction.
            /// </summary>
            [XmlAttribute("action"), Include] public string onAction;

            [XmlAttribute("width"), Include] public int Width;
            [XmlAttribute("SelectedItem")] public string SelectedItem;

            /// <summary>
            /// Items are plain interactive controls with no value field, initialised with the combo
            /// box as parent.
            /// </summary>
            [XmlElement("item", typeof(ComboBoxItem)), Include] public ComboBoxItem[] Items;

            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
            {
                base.Initialise(rd, parent);
                if (Items != null)
                {
                    foreach (var drop in Items)
                        drop.Initialise(rd, this);
                }
            }

            public class ComboBoxItem : RibbonInteractiveControl
            {
                
            }
        }

        /// <summary>
        /// Derives from RibbonButton, so a menu has its own action, value and activate attributes.
        /// Because a menu may also contain menus, menus can nest to any depth. Each level is
        /// initialised with the enclosing menu as parent.
        /// </summary>
        public class RibbonMenu : RibbonButton
        {
            [
            XmlElement("button", typeof(RibbonButton)),
            XmlElement("toggleButton", typeof(RibbonToggleButton)),
            XmlElement("pressButton", typeof(RibbonPressButton)),
            XmlElement("separator", typeof(RibbonSeparator)),
            XmlElement("menu", typeof(RibbonMenu)),
            XmlElement("gallery", typeof(RibbonGallery)),
            XmlElement("checkItems", typeof(RibbonCheckItems)), Include]
            public RibbonControl[] Items;
            public override void Initialise(RibbonDefinition rd, RibbonControl parent)
            {
                base.Initialise(rd, parent);
                if (Items != null)
                {
                    foreach (var control in Items)
                        control.Initialise(rd, this);
                }
            }
        }

        /// <summary>
        /// Holds two parts: an items list whose entries carry resolvable values, and a separate
        /// list of command controls.
        /// </summary>
        public class RibbonGallery : RibbonButton
        {
            [ XmlElement("items", typeof(RibbonGalleryItems)), Include]
            public RibbonGalleryItems Items;

            [
            XmlElement("separator", typeof(RibbonSeparator)),
            XmlElement("button", typeof(RibbonButton)),
            XmlElement("toggleButton", typeof(RibbonToggleButton)),
            XmlElement("pressButton", typeof(RibbonPressButton)), Include]
            public RibbonControl[] Commands;

            public class RibbonGalleryItems : RibbonItems
            {
                public enum GalleryItemStyles { image, imageWithText, noText,
                    // Second names used by the generated ribbon builder; Default is the attribute's default.
                    Image = image, IconAndLabel = imageWithText, TextBelow = imageWithText, ItemNormal = imageWithText, Default = imageWithText,
                    None = imageWithText, Small = imageWithText, Vertical = imageWithText, Large = imageWithText,
                    Plot = imageWithText, Text = imageWithText, Tiles = imageWithText };

                /// <summary>
                /// Columns, rows and item sizes are 0 when their attributes are absent.
                /// </summary>
                [XmlAttribute("columns"), Include] public int Columns;
                [XmlAttribute("rows"), Include] public int Rows;
                [XmlAttribute("itemHeight"), Include] public int ItemHeight;
                [XmlAttribute("itemWidth"), Include] public int ItemWidth;
                [XmlAttribute("selectedItem")] public string SelectedItem;
                [XmlAttribute("activate"), Include] public string Activate;
                [XmlAttribute("itemStyle"), Include] public GalleryItemStyles GalleryItemStyle = GalleryItemStyles.imageWithText;

                [XmlElement("item", typeof(RibbonGalleryItem)), Include]
                public RibbonGalleryItem[] GalleryItems;

                /// <summary>
                /// Returns the GalleryItems array itself, so it is null when the XML has no item
                /// elements.
                /// </summary>
                public override RibbonItem[] getItems
                {
                    get
                    {
                        return GalleryItems;
                    }
                }

                public class RibbonGalleryItem : RibbonItem
                {
                }

            }
        }

        #endregion

        [Include]
        public RibbonDefinition[] Definitions
        {
            // An empty list reads back as null rather than an empty array. Otherwise it returns a
            // fresh copy, so changing the copy does not change the list.
            get { return _ribbonDefinitions.Count == 0 ? null : _ribbonDefinitions.ToArray();  }
            // Assigning appends to the definitions already held instead of replacing them.
            set { _ribbonDefinitions.AddRange(value); }
        }

        public void Add(RibbonDefinition rd)
        {
            _ribbonDefinitions.Add(rd);
        }

        private readonly List<RibbonDefinition> _ribbonDefinitions = new List<RibbonDefinition>();

        /// <summary>
        /// Nested definitions are initialised first, each filling its own id table. The task, the
        /// controls box and the tabs of this definition follow, in that order, all with a null
        /// parent. A duplicate id raises at the point its second control is reached.
        /// </summary>
        public void Initialise()
        {
            if (_ribbonDefinitions != null)
            {
                foreach (var rd in _ribbonDefinitions)
                    rd.Initialise();
            }
            if (Task != null)
                Task.Initialise(this, null);
            if (Controls != null)
                Controls.Initialise(this, null);
            if (Tabs != null)
	        {
                foreach (var tab in Tabs)
                    tab.Initialise(this, null);
	        }
        }
    }
}
