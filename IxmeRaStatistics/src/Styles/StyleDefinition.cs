using System;
using System.Drawing;
using System.Xml.Serialization;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Statistics
{
    /// <summary>
    /// Describes a definition for styles
    /// </summary>
    public class StyleDefinition
    {
        /// <summary>
        /// Set by every constructor call so that colour surrogates in nested styles can resolve
        /// names against the definition being read; constructing another StyleDefinition mid-read
        /// redirects them.
        /// </summary>
        public static StyleDefinition Restoring;

        /// <summary>
        /// A row of text with its height and the space after it: the header's title rows and the
        /// sign-off rows.
        /// </summary>
        public class RowTextStyle : HeaderStyle.HeaderTitleStyle
        {
        }

        /// <summary>
        /// A row of text with a separator line: the section rows and the written signature.
        /// </summary>
        public class RowTextWithSeparatorStyle : SectionStyle.TitleStyle
        {
        }

        public class HeaderStyle
        {
            public class HeaderTitleStyle
            {
                [XmlAttribute("spaceAfter")]
                [Stdlib.CodeGenerator.Include]
                public float SpaceAfter;

                /// <summary>
                /// Gets or sets the title text style
                /// </summary>
                [Stdlib.CodeGenerator.Include]
                [XmlElement("text")]
                public TextStyle Text = new TextStyle();

                /// <summary>
                /// Gets or sets the banner height
                /// </summary>
                [Stdlib.CodeGenerator.Include]
                [XmlAttribute("height")]
                public float Height = -1f;
            }

            /// <summary>
            /// Gets or sets the main title style
            /// </summary>
            [Stdlib.CodeGenerator.Include]
            [XmlElement("title")]
            public RowTextStyle HeaderTitle = new RowTextStyle();

            /// <summary>
            /// Gets or sets the subtitle style
            /// </summary>
            [XmlElement("subtitle")]
            [Stdlib.CodeGenerator.Include]
            public RowTextStyle SubHeaderTitle = new RowTextStyle();

            /// <summary>
            /// Gets or sets the date style
            /// </summary>
            [XmlElement("date")]
            [Stdlib.CodeGenerator.Include]
            public RowTextStyle Date = new RowTextStyle();

            /// <summary>
            /// Gets or sets the version, or tail style
            /// </summary>
            [XmlElement("version")]
            [Stdlib.CodeGenerator.Include]
            public TextStyle Version = new TextStyle();

            /// <summary>
            /// Header spacing defaults: 6 before and 20 after.
            /// </summary>
            [Stdlib.CodeGenerator.Include]
            [XmlAttribute("spaceBefore")]
            public float SpaceBefore = 6;

            [Stdlib.CodeGenerator.Include]
            [XmlElement("fill")]
            public FillStyle Fill = new FillStyle();

            [XmlElement("separator")]
            [Stdlib.CodeGenerator.Include]
            public LineStyle Separator = new LineStyle();

            [Stdlib.CodeGenerator.Include]
            [XmlAttribute("spaceAfter")]
            public float SpaceAfter = 20;
        }

        public class SectionStyle
        {
            public class TitleStyle
            {
                /// <summary>
                /// Gets or sets the text style
                /// </summary>
                [XmlElement("text")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Text = new TextStyle();

                [Stdlib.CodeGenerator.Include]
                [XmlElement("separator")]
                public LineStyle Separator = new LineStyle();

                /// <summary>
                /// Gets or sets the banner height
                /// </summary>
                [XmlAttribute("height")]
                [Stdlib.CodeGenerator.Include]
                public float Height = -1;

                [XmlAttribute("spaceAfter")]
                [Stdlib.CodeGenerator.Include]
                public float SpaceAfter = -1;
            }

            [XmlElement("title")]
            [Stdlib.CodeGenerator.Include]
            public RowTextWithSeparatorStyle Title = new RowTextWithSeparatorStyle();

            [XmlElement("subtitle")]
            [Stdlib.CodeGenerator.Include]
            public RowTextWithSeparatorStyle SubTitle = new RowTextWithSeparatorStyle();

            [XmlElement("group")]
            [Stdlib.CodeGenerator.Include]
            public RowTextWithSeparatorStyle Group = new RowTextWithSeparatorStyle();

            [XmlElement("label")]
            [Stdlib.CodeGenerator.Include]
            public RowTextWithSeparatorStyle Label = new RowTextWithSeparatorStyle();

            [Stdlib.CodeGenerator.Include]
            [XmlAttribute("spaceAfter")]
            public float SpaceAfter = 30;
        }

        /// <summary>
        /// The sign-off block: comment, signature and date rows and the written signature line.
        /// </summary>
        public class SignOffStyle
        {
            [XmlElement("comment")]
            [Stdlib.CodeGenerator.Include]
            public RowTextStyle Comment = new RowTextStyle();

            [XmlElement("signature")]
            [Stdlib.CodeGenerator.Include]
            public RowTextStyle Signature = new RowTextStyle();

            [XmlElement("date")]
            [Stdlib.CodeGenerator.Include]
            public RowTextStyle Date = new RowTextStyle();

            [XmlElement("writtenSignature")]
            [Stdlib.CodeGenerator.Include]
            public RowTextWithSeparatorStyle WrittenSignature = new RowTextWithSeparatorStyle();
        }

        /// <summary>
        /// Gets or sets the prefedined colours used for styles
        /// </summary>
        [XmlElement("predefinedColors", typeof(PredefinedColorList))]
        [Stdlib.CodeGenerator.Include]
        public PredefinedColorList PredefinedColors;

        /// <summary>
        /// Gets or sets the style mapping array
        /// </summary>
        [Stdlib.CodeGenerator.Include]
        [XmlElement("styleMap", typeof(StyleMap))]
        public StyleMap[] StyleMaps;

        /// <summary>
        /// Table layout: header, title, total and default rows, header and normal columns, notes,
        /// and databar cells.
        /// </summary>
        public class _TableStyle
        {
            public class _RowStyle
            {
                /// <summary>
                /// Gets or sets the text style
                /// </summary>
                [XmlElement("text")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Text = new TextStyle();

                [Stdlib.CodeGenerator.Include]
                [XmlElement("separator")]
                public LineStyle Separator = new LineStyle();

                [Stdlib.CodeGenerator.Include]
                [XmlElement("fill")]
                public FillStyle Fill = new FillStyle();

                [XmlAttribute("height")]
                [Stdlib.CodeGenerator.Include]
                public float Height = -1;
            }

            [XmlElement("headerRow")]
            [Stdlib.CodeGenerator.Include]
            public _RowStyle HeaderRow = new _RowStyle();

            /// <summary>
            /// Gets or sets the title row style
            /// </summary>
            [Stdlib.CodeGenerator.Include]
            [XmlElement("titleRow")]
            public _RowStyle TitleRow = new _RowStyle();

            [XmlElement("totalRow")]
            [Stdlib.CodeGenerator.Include]
            public _RowStyle TotalRow = new _RowStyle();

            // Row styles

            /// <summary>
            /// Gets or sets the default row style
            /// </summary>
            [Stdlib.CodeGenerator.Include]
            [XmlElement("row")]
            public _RowStyle Row = new _RowStyle();

            // Column styles

            /// <summary>
            /// Gets or sets the column style
            /// </summary>
            [XmlElement("column")]
            [Stdlib.CodeGenerator.Include]
            public _ColumnStyle Column = new _ColumnStyle();

            [XmlElement("headerColumn")]
            [Stdlib.CodeGenerator.Include]
            public _ColumnStyle HeaderColumn = new _ColumnStyle();

            public class _ColumnStyle
            {
                [Stdlib.CodeGenerator.Include]
                [XmlElement("separator")]
                public LineStyle Separator = new LineStyle();
            }


            /// <summary>
            /// Gets or sets the notes style
            /// </summary>
            [XmlElement("notes")]
            [Stdlib.CodeGenerator.Include]
            public _NotesStyle Notes = new _NotesStyle();

            /// <summary>
            /// Describes the notes style
            /// </summary>
            public class _NotesStyle : _RowStyle
            {
                /// <summary>
                /// Notes extend the row style with the space before them and a separate text style
                /// for note links.
                /// </summary>
                [XmlAttribute("spaceBefore")]
                [Stdlib.CodeGenerator.Include]
                public float SpaceBefore;

                /// <summary>
                /// Gets or sets the link style
                /// </summary>
                [XmlElement("link")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle NoteLink = new TextStyle();
            }

            // Cell styles
            /// <summary>
            /// Describes a generic table cell
            /// </summary>
            public class _TableCellStyle
            {
                /// <summary>
                /// Represents no styling
                /// </summary>
                public static _TableCellStyle None = new _TableCellStyle();

                /// <summary>
                /// Gets or sets the text style
                /// </summary>
                [XmlElement("text")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Text = new TextStyle();

                [XmlElement("fill")]
                [Stdlib.CodeGenerator.Include]
                public FillStyle Fill = new FillStyle();
            }


            /// <summary>
            /// Gets or sets the databar style
            /// </summary>
            [XmlElement("databar")]
            [Stdlib.CodeGenerator.Include]
            public _DatabarCellStyle Databar = new _DatabarCellStyle();

            /// <summary>
            /// Describes a databar cell
            /// </summary>
            public class _DatabarCellStyle
            {
                /// <summary>
                /// Gets or sets the databar color
                /// </summary>
                [XmlElement("color")]
                [Stdlib.CodeGenerator.Include]
                public ColorSpecification Color = new ColorSpecification();

                [XmlElement("separator")]
                [Stdlib.CodeGenerator.Include]
                public LineStyle Separator = new LineStyle();
            }

            /// <summary>
            /// Gets or sets the space after the table
            /// </summary>
            [XmlAttribute("spaceAfter")]
            [Stdlib.CodeGenerator.Include]
            public float SpaceAfter = 20;
        }


        /// <summary>
        /// Crosstab layout: dimension, detail cell and total styles, all sharing the cell text,
        /// fill, separator and height fields.
        /// </summary>
        public class _CrosstabStyle
        {
            // Dimension styles
            public class _DimensionStyle : _CrosstabCellStyle
            {
                [XmlElement("title")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Title = new TextStyle();

                [XmlElement("level")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Level = new TextStyle();
            }


            [XmlElement("dimension")]
            [Stdlib.CodeGenerator.Include]
            public _DimensionStyle Dimension = new _DimensionStyle();

            // Row or column detail styles
            /// <summary>
            /// Describes a crosstab detail cell
            /// </summary>
            public class _CrosstabCellStyle
            {
                /// <summary>
                /// Represents no styling
                /// </summary>
                public static _CrosstabCellStyle None = new _CrosstabCellStyle();

                /// <summary>
                /// Gets or sets the text style
                /// </summary>
                [XmlElement("text")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Text = new TextStyle();

                /// <summary>
                /// Gets the fill style
                /// </summary>
                [XmlElement("fill")]
                [Stdlib.CodeGenerator.Include]
                public FillStyle Fill = new FillStyle();

                [XmlElement("separator")]
                [Stdlib.CodeGenerator.Include]
                public LineStyle Separator = new LineStyle();

                [XmlAttribute("height")]
                [Stdlib.CodeGenerator.Include]
                public float Height = -1;
            }


            /// <summary>
            /// Gets or sets the cell style
            /// </summary>
            [XmlElement("cell")]
            [Stdlib.CodeGenerator.Include]
            public _CrosstabCellStyle CrosstabCell = new _CrosstabCellStyle();


            /// <summary>
            /// Totals add a level text style on top of the common crosstab cell fields.
            /// </summary>
            public class TotalStyle : _CrosstabCellStyle
            {
                /// <summary>
                /// Gets or sets the level style
                /// </summary>
                [XmlElement("level")]
                [Stdlib.CodeGenerator.Include]
                public TextStyle Level = new TextStyle();
            }

            [XmlElement("total")]
            [Stdlib.CodeGenerator.Include]
            public TotalStyle Total = new TotalStyle();

            /// <summary>
            /// Gets or sets the space after the table
            /// </summary>
            [XmlAttribute("spaceAfter")]
            [Stdlib.CodeGenerator.Include]
            public float SpaceAfter = 20;
        }

        /// <summary>
        /// Gets or sets the header style
        /// </summary>
        [XmlElement("header")]
        [Stdlib.CodeGenerator.Include]
        public HeaderStyle Header = new HeaderStyle();

        /// <summary>
        /// Gets or sets the section style
        /// </summary>
        [XmlElement("section")]
        [Stdlib.CodeGenerator.Include]
        public SectionStyle Section = new SectionStyle();

        [XmlElement("signOff")]
        [Stdlib.CodeGenerator.Include]
        public SignOffStyle SignOff = new SignOffStyle();

        [XmlElement("table")]
        [Stdlib.CodeGenerator.Include]
        public _TableStyle Table = new _TableStyle();

        [XmlElement("crosstab")]
        [Stdlib.CodeGenerator.Include]
        public _CrosstabStyle Crosstab = new _CrosstabStyle();

        /// <summary>
        /// Gets or sets the style name
        /// </summary>
        [XmlAttribute("name")]
        [Stdlib.CodeGenerator.Include]
        public string Name;

        /// <summary>
        /// May be null because it has no default, and Current forwards it to PlotStyle as is.
        /// </summary>
        [XmlElement("chart")]
        [Stdlib.CodeGenerator.Include]
        public PlotStyle Chart;

        /// <summary>
        /// The chart style under its other name
        /// </summary>
        [XmlIgnore]
        public PlotStyle Plots
        {
            get { return Chart; }
            set { Chart = value; }
        }


        /// <summary>
        /// Process-wide style in use; the setter also pushes the chart style to PlotStyle.Current.
        /// </summary>
        static StyleDefinition currentStyle;

        /// <summary>
        /// Gets or sets the style in use
        /// </summary>
        public static StyleDefinition Current
        {
            get
            {
                return currentStyle;
            }
            set
            {
                currentStyle = value;
                // Assigning null throws here, after currentStyle has already been set to null.
                PlotStyle.Current = value.Chart;
            }
        }

        /// <summary>
        /// Sets or gets the indent column width
        /// </summary>
        [XmlAttribute("indentColumnWidth")]
        [Stdlib.CodeGenerator.Include]
        public float IndentColumnWidth = 1.2f;

        /// <summary>
        /// Sets or gets the ID column width
        /// </summary>
        [XmlAttribute("idColumnWidth")]
        [Stdlib.CodeGenerator.Include]
        public float IdColumnWidth = 19f;

        /// <summary>
        /// Sets or gets the column width
        /// </summary>
        [XmlAttribute("defaultColumnWidth")]
        [Stdlib.CodeGenerator.Include]
        public float DefaultColumnWidth = 11f;

        /// <summary>
        /// Sets or gets the row height
        /// </summary>
        [XmlAttribute("defaultRowHeight")]
        [Stdlib.CodeGenerator.Include]
        public float DefaultRowHeight = 12.75f;

        /// <summary>
        /// Registers this instance as the definition used to resolve colour names while it is being
        /// deserialised.
        /// </summary>
        public StyleDefinition()
        {
 			Restoring = this;
        }

        /// <summary>
        /// Returns the first map whose Name equals the argument, using ordinal string equality.
        /// </summary>
        public StyleMap GetStyleMap(string name)
        {
            return CollectionHelpers.Find(StyleMaps, delegate(StyleMap map)
                                                         {
                                                             return map.Name == name;
                                                         });
        }

        /// <summary>
        /// Depends on PredefinedColors, which has no default and is only filled in from XML.
        /// </summary>
        public Color ResolveColour(string value)
        {
            return PredefinedColors.Resolve(value);
        }
    }
}
