using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using IxmeRa;
using System.Xml.Serialization;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using Orientation = IxmeRa.Statistics.Orientation;

namespace IxmeRa.Analyses {

    #region Report classes
    /// <summary>
    /// Root of a report layout; build it through XML below and then call InitialiseBlockDepths.
    /// </summary>
    [XmlRoot(ElementName = "report")]
    public class ReportDefinition : XMLDefinitionWithModified {
	
	[XmlAttribute("title")]
	public string Title;

	[XmlAttribute("tab")]
	public string Tab;

	[XmlElement("section")]
	public Section[] Sections = new Section[0];

	/// <summary>
	/// Top-level sections start at depth 1; nested depths follow from which sections carry labels.
	/// </summary>
	public void InitialiseBlockDepths() {
	    foreach (Section s in Sections)
		if (s != null) s.SetBlockDepth(1);
	}

	public abstract class Block {
	    [XmlAttribute("id")]
	    public string Id;
	    [XmlAttribute("label")]
	    public string Label;
	    [XmlAttribute("value")]
	    public string Value;
	    [XmlAttribute("visible")]
	    public string Visible;

	    /// <summary>
	    /// Not read from XML and not assigned by the code here.
	    /// </summary>
	    [XmlIgnore]
	    public Section Section { get; internal set; }

	}

	public class Section : Block {
	    //The depth of this section.  Depth begins at 1.
	    [XmlIgnore]
	    public int Depth { get; private set; }

	    [XmlAttribute("anchorToBottom")]
	    public bool AnchorToBottom;
	    [XmlAttribute("marginBottom")]
	    public int MarginBottom;
	    [XmlAttribute("subtitle")]
	    public string Subtitle;

	    [XmlElement("chart", typeof(Chart)),
	     XmlElement("table", typeof(Table)),
	     XmlElement("section", typeof(Section)),
	     XmlElement("crosstab", typeof(Crosstab))]
	    public Block[] All = new Block[0];

	    /// <summary>
	    /// Only Section children recurse; charts, tables and crosstabs carry no depth.
	    /// </summary>
	    public void SetBlockDepth(int depth) {
		this.Depth = depth;

		int childDepth;
		// A null label is treated the same as an empty one.
		if ( string.IsNullOrEmpty(this.Label) ) {
		    //This block is untitled, so does not
		    //increase in depth.
		    childDepth = depth;
		} else {
		    //This block is titled, so it constists
		    //of a title and its blocks, and hence
		    //it is of a greather depth than its 
		    //children.
		    childDepth = depth + 1;
		}

		foreach (Block b in All) {
		    Section child = b as Section;
		    if (child != null)
			child.SetBlockDepth(childDepth);
		}
	    }
	}

	public class Chart : Block {
	    
	    // The builders in 003 name these values in several ways; each value carries every name used.
	    public enum ShowAxes { Default, None, OnEdges, OnLeftEdge,
		Whole = Default, Outer = OnEdges, BottomLeft = OnEdges, Left_Bottom = OnEdges, Left = OnLeftEdge, TopLeft, X }
	    public enum ShowLegend { @false, @true, Global,
		Never = @false, Hide = @false, HideAll = @false, NoShowLegend = @false, Show = @true, Always = @true,
		ExcludePlotsWithoutLegend = Global, Auto, Automatic = Auto, IfMultiplePlots = Auto, Estimated = Auto,
		Right, Left, Bottom, DockBottom = Bottom, TopLeft, TopRight, AboveRight = TopRight }
	    public enum ChartCellFlowLayoutDirection { across, down,
		Horizontal = across, LeftToRight = across, Vertical = down, Down = down, Column = down, NE }
	    public enum LegendLocation { Default, Bottom }

	    [XmlAttribute("xLabel")]
	    public string XLabel;
	    [XmlAttribute("yLabel")]
	    public string YLabel;

	    [XmlElement("note", typeof(Footnote))]
	    public Footnote[] Notes;

	    /// <summary>
	    /// False puts the next block directly against this chart.
	    /// </summary>
	    [XmlAttribute("gapAfter")]
	    public bool GapAfter = true;

	    public class Footnote {
		[XmlAttribute("value")]
		public string Text;
	    }

	    //Typical charts would use one of the layout 
	    //cells below as their root. The <plot>s must
	    //be the only elements in cells.
	    //We can't use an abstract base class, as
	    //XML serialisation doesn't seem to like it.
	    //We also can't use xmlincludes on <plot>,
	    //as .NET will only look at includes on
	    //top-level objects, not array members.
	    [XmlElement("cell", typeof(ChartCell)),
	     XmlElement("cellWithEdges", typeof(ChartCellWithEdgesLayout)),
	     XmlElement("cellList", typeof(ChartCellListLayout)),
	     XmlElement("cellFlow", typeof(ChartCellFlowLayout)),
	     XmlElement("cellGrid", typeof(ChartCellGridLayout))]
	    public ChartCell Root;

	    #region Chart cell type definitions

	    //A chart within a template consists of a series of
	    //cells. These cells are either plots or layout cells.

	    //ChartCell is the base of all the chart cells.
	    public class ChartCell {

		[XmlAttribute("visible")]
		public string Visible;
		    
		[XmlAttribute("value")]
		public string Value;

		/// <summary>
		/// Expects "x:y"; e.g. "4:3" gives AspectRatio 1.333. Anything without exactly one colon
		/// fails the assertion, and non-numeric parts throw from double.Parse.
		/// </summary>
		[XmlAttribute("aspectRatio")]
		public string AspectRatioProxy {
		    get { return strRatio; }
		    set { 
			strRatio = value;
			string[] xy = value.Split(':');
			Verify.Assert(xy.Length == 2);
			this.AspectRatio 
			    = double.Parse(xy[0]) / double.Parse(xy[1]); 
		    }
		}

		private string strRatio;

		/// <summary>
		/// Stays 1 when the aspectRatio attribute is absent, since the setter above never runs.
		/// </summary>
		public double AspectRatio = 1;

		/// <summary>
		/// float.MaxValue marks a width that was not given in the XML.
		/// </summary>
		[XmlAttribute("width")]
		public double Width = float.MaxValue; 

		[XmlAttribute("height")]
		public double Height = float.MaxValue;

		[XmlAttribute("minWidth")]
		public double MinWidth;
		[XmlAttribute("maxWidth")]
		public double MaxWidth = float.MaxValue;
		[XmlAttribute("minHeight")]
		public double MinHeight;
		[XmlAttribute("maxHeight")]
		public double MaxHeight = float.MaxValue;

		[XmlAttribute("omitIfEmpty")]
		public bool OmitIfEmpty = true;
		    
		[XmlElement("plot", typeof(ChartCellPlot))]
		public ChartCellPlot[] Plots
		    = new ChartCellPlot[0];

		public class ChartCellPlot {
		    [XmlAttribute("showLegend")]
		    public ShowLegend Legend;
		    [XmlAttribute("orientation")]
		    public Orientation Orientation;
		    [XmlAttribute("visible")]
		    public string Visible;
		    [XmlAttribute("value")]
		    public string Value;

		    [XmlAttribute("type")]
		    public string Type;

		    Type _resolvedType;
		    /// <summary>
		    /// The lookup result is cached only when it is non-null, so a failed lookup is retried
		    /// on each access.
		    /// </summary>
		    public Type ResolvedType {
			get {
			    return _resolvedType
				?? (_resolvedType
				    = TypeLookup.Find(Type));
			}
		    }

		    [XmlElement("xAxis", typeof(Axis))]
		    public Axis XAxis = new Axis();
		    [XmlElement("yAxis", typeof(Axis))]
		    public Axis YAxis = new Axis();
		    [XmlElement("yAxisRight", typeof(Axis))]
		    public Axis YAxisRight = new Axis();

		    /// <summary>
		    /// Height of the plot's value scale in points; 0 lets the cell decide.
		    /// </summary>
		    [XmlAttribute("scaleHeight")]
		    public double ScaleHeight;

		    [XmlAttribute("alignMargins")]
		    public bool AlignMargins = true;

		    //We don't makre this private and use a property,
		    //as serialisation doesn't work with properties.
		    public class Axis {
		    
			//The name of the axis we want to merge this
			//one with, if any.
			[XmlAttribute("merge")]
			public ChartMergeAxisTypes Merge;

			[XmlAttribute("visible")]
			public AxisVisibleState Visible = AxisVisibleState.unspecified;

		    }

		}
	    }

	    public class ChartCellGridLayout : ChartCell {
		[XmlAttribute("showAxes")]
		public ShowAxes Axes;
		//Indicates whether this grid should be filled
		//diagonally - EXPERIMENTAL
		[XmlAttribute("diagonal")]
		public string Diagonal;

		[XmlAttribute("legendLocation")]
		public LegendLocation LegendLocation;

		[XmlElement("cell", typeof(ChartCell)),
		 XmlElement("cellWithEdges", typeof(ChartCellWithEdgesLayout)),
		 XmlElement("cellList", typeof(ChartCellListLayout)),
		 XmlElement("cellFlow", typeof(ChartCellFlowLayout)),
		 XmlElement("cellGrid", typeof(ChartCellGridLayout))]
		public ChartCell Cell;
		
	    }
	    
	    //If neither Width not Height is specified: probably make it
	    //as tall as needed to display
	    public class ChartCellFlowLayout : ChartCell {

		[XmlAttribute("showAxes")]
		public ShowAxes Axes;

		[XmlAttribute("direction")]
		public ChartCellFlowLayoutDirection Direction;
		    

		//expand cells to fill available space
		//in one axis (width if across, height if down).
		//This is equivalent to aligning to smallest width/height
		//(i.e. the largest chart) then keeping that axis
		//of all subsequent cells at the same size.
		[XmlAttribute("padding")]
		public bool Padding = true;

		//Break to a new layout direction at this depth of nesting.
		[XmlAttribute("breakAt")]
		public int BreakAt = int.MaxValue;

		[XmlElement("cell", typeof(ChartCell)),
		 XmlElement("cellWithEdges", typeof(ChartCellWithEdgesLayout)),
		 XmlElement("cellList", typeof(ChartCellListLayout)),
		 XmlElement("cellFlow", typeof(ChartCellFlowLayout)),
		 XmlElement("cellGrid", typeof(ChartCellGridLayout))]
		public ChartCell[] Cells = new ChartCell[0];

	    }

	    public class ChartCellListLayout : ChartCell {

		[XmlAttribute("direction")]
		public ChartCellFlowLayoutDirection Direction;

		[XmlElement("cell", typeof(ChartCell)),
		 XmlElement("cellWithEdges", typeof(ChartCellWithEdgesLayout)),
		 XmlElement("cellList", typeof(ChartCellListLayout)),
		 XmlElement("cellFlow", typeof(ChartCellFlowLayout)),
		 XmlElement("cellGrid", typeof(ChartCellGridLayout))]
		public ChartCell[] Cells = new ChartCell[0];
	    }

	    public class ChartCellWithEdgesLayout : ChartCell {

		[XmlElement("cell", typeof(ChartCell)),
		 XmlElement("cellWithEdges", typeof(ChartCellWithEdgesLayout)),
		 XmlElement("cellList", typeof(ChartCellListLayout)),
		 XmlElement("cellFlow", typeof(ChartCellFlowLayout)),
		 XmlElement("cellGrid", typeof(ChartCellGridLayout))]
		public ChartCell CentreCell;

		//We'd like this to be a ChartCellListLayout,
		//But this causes confusion when serialising
		//the 'direction' attribute.
		public class ChartCellList {
		    [XmlElement("cell", typeof(ChartCell)),
		     XmlElement("cellWithEdges", typeof(ChartCellWithEdgesLayout)),
		     XmlElement("cellList", typeof(ChartCellListLayout)),
		     XmlElement("cellFlow", typeof(ChartCellFlowLayout)),
		     XmlElement("cellGrid", typeof(ChartCellGridLayout))]
		    public ChartCell[] Cells = new ChartCell[0];
		}

		[XmlElement("right", typeof(ChartCellList))]
		public ChartCellList CellsRight;
		[XmlElement("above", typeof(ChartCellList))]
		public ChartCellList CellsAbove;
	    }
	    #endregion
	}

	public class AdditionalValue {
	    [XmlAttribute("name")]
	    public string Name;
	    [XmlAttribute("value")]
	    public string Value;
	}

	public class Table : Block {

	    public enum Orientations { horizontal, vertical,
		Horizontal = horizontal, Landscape = horizontal, FixedRowAsColumn = horizontal, Vertical = vertical, Rows = vertical }

	    /// <summary>
	    /// Built in the constructor; the serialiser fills it through Add, and an assigned array goes in
	    /// through Add too, which sets each row's back reference.
	    /// </summary>
	    [XmlElement("row")]
	    public TableElementCollection<Row> Rows { get { return _rows; } set { _rows = new TableElementCollection<Row>(this, value); } }
	    private TableElementCollection<Row> _rows;

	    /// <summary>
	    /// A "columnDatabar" element yields a ColumnDatabar, which starts with a span of 2.
	    /// </summary>
	    [XmlElement("column", typeof(Column)),
	     XmlElement("columnDatabar", typeof(ColumnDatabar))]
	    public TableElementCollection<Column> Columns { get { return _columns; } set { _columns = new TableElementCollection<Column>(this, value); } }
	    private TableElementCollection<Column> _columns;

	    [XmlAttribute("orientation")]
	    public Orientations Orientation;

	    [XmlAttribute("format")]
	    public string Format;

	    //The child table element types
	    //must be able to back refer to this table.
	    public class TableElementCollection<T> : IEnumerable<T>
		where T : TableElement {

		public readonly Table Table;

		private readonly List<T> al = new List<T>();

		public TableElementCollection(Table _td) {
		    this.Table = _td;
		}

		/// <summary>
		/// Takes the elements of another collection (the builders assign arrays) into this table.
		/// </summary>
		public TableElementCollection(Table _td, IEnumerable<T> elements) : this(_td) {
		    foreach (T t in elements)
			Add(t);
		}

		public static implicit operator TableElementCollection<T>(T[] elements) {
		    return new TableElementCollection<T>(null, elements);
		}

		public int Count {
		    get { return al.Count; }
		}

		public T this[int i] {
		    get { return al[i]; }
		}

		/// <summary>
		/// Add is the only way in, so every element held knows its table.
		/// </summary>
		public void Add(T t) {
		    al.Add(t);
		    if (t != null) t.Table = Table;
		}

		IEnumerator<T> IEnumerable<T>.GetEnumerator() {
		    return al.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
		    return al.GetEnumerator();
		}


	    }

	    public abstract class TableElement {
		[XmlIgnore]
		public Table Table { get; internal set; }
	    }
	    
	    public class Note {
		[XmlAttribute("value")]
		public string Text;
		[XmlAttribute("visible")]
		public string Visible;
		[XmlAttribute("selectorIndex")]
		public int SelectorIndex = -1;
		/// <summary>
		/// Shown against the value cell itself rather than below the table.
		/// </summary>
		[XmlAttribute("attached")]
		public bool Attached;
		[XmlAttribute("symbol")]
		public string Symbol;
		/// <summary>
		/// A path from the row's object numbering the note; rows giving the same number share one note.
		/// </summary>
		[XmlAttribute("index")]
		public string Index;
	    }

	    public class Row : TableElement {
		[XmlAttribute("label")]
		public string Label;
		[XmlAttribute("value")]
		public string Value;
		[XmlAttribute("title")]
		public string Title;
		[XmlElement("additionalValue", typeof(AdditionalValue))]
		public AdditionalValue[] AdditionalValues;
		[XmlAttribute("format")]
		public string Format;
		[XmlAttribute("visible")]
		public string Visible;
		[XmlAttribute("highlight")]
		public string Highlight;
		[XmlAttribute("warning")]
		public string HighlightAsWarning;
		[XmlAttribute("total")]
		public bool IsTotal;
	    }

	    public class Column : TableElement {

		public enum Alignments { @default, left, right, centre };

		public enum ColumnStyles { @default, label, Rows = label };

		[XmlAttribute("label")]
		public string Label;
		[XmlAttribute("style")]
		public ColumnStyles Style;
		[XmlAttribute("value")]
		public string Value;
		[XmlAttribute("visible")]
		public string Visible;
		[XmlAttribute("format")]
		public string Format;
		/// <summary>
		/// A path from the row's object giving the format that Format is relative to, cell by cell.
		/// </summary>
		[XmlAttribute("cellFormat")]
		public string CellFormat;
		[XmlAttribute("prefix")]
		public string Prefix;
		/// <summary>
		/// Adjacent cells of equal value are merged into one.
		/// </summary>
		[XmlAttribute("merge")]
		public bool Merge;
		[XmlAttribute("dropColumnIfEmpty")]
		public bool DropColumnIfEmpty = true;
		[XmlAttribute("divider")]
		public bool HasDivider;
		[XmlAttribute("align")]
		public Alignments Align;
		[XmlAttribute("headerAlign")]
		public Alignments HeaderAlign;
		[XmlElement("note", typeof(Note))]
		public Note[] Notes;
		[XmlAttribute("styles")]
		public string StylesMapName;
		[XmlAttribute("selector")]
		public string Selector;
		[XmlAttribute("selectorAppliesWhen")]
		public string SelectorAppliesWhen;
		/// <summary>
		/// Number of grid columns this column occupies; an explicit span attribute overrides the
		/// default.
		/// </summary>
		[XmlAttribute("span")]
		public int Span = 1;

	    }

	    public class ColumnDatabar : Column {
		public ColumnDatabar() {
		    Span = 2;
		}
	    }

	    public Table() {
		_rows = new TableElementCollection<Row>(this);
		_columns = new TableElementCollection<Column>(this);
	    }

	    /// <summary>
	    /// Yields a single blank Row when no rows are defined, so callers always see at least one
	    /// row.
	    /// </summary>
	    public IEnumerable<Row> IteratorRowsOrDummy{
		get {
		    if (Rows.Count > 0) {
			foreach ( Row r in Rows ) {
			    yield return r;
			}
		    } else {
			//Create a row representing the conventional
			//total row.
			yield return new Row();
		    }
		}
	    }
	}

	public class Crosstab : Block {
	    [XmlElement("additionalValue", typeof(AdditionalValue))]
	    public AdditionalValue[] AdditionalValues;

	    [XmlAttribute("total")]
	    public string TotalValue;

	    [XmlElement("rows")]
	    public Dimension Rows{get; set;}
	    [XmlElement("columns")]
	    public Dimension Columns{get; set;}

	    [XmlAttribute("format")]
	    public string Format;

	    [XmlElement("cell", typeof(CrosstabCell))]
	    public CrosstabCell[] Cells
		= new CrosstabCell[0];

	    /// <summary>
	    /// A condition: when it holds, cells are shaded by their FillStyle.
	    /// </summary>
	    [XmlAttribute("applyFillStyle")]
	    public string ApplyFillStyle;

	    /// <summary>
	    /// The cell labels are shown on the first row only.
	    /// </summary>
	    [XmlAttribute("labelsOnFirstOnly")]
	    public bool LabelsOnFirstOnly;

	    /// <summary>
	    /// Rows and Columns are never null even when the XML omits those elements.
	    /// </summary>
	    public Crosstab() {
		Rows = new Dimension();
		Columns = new Dimension();
	    }

	    public abstract class CrosstabElement {
	    }

	    public class Dimension : CrosstabElement {
		[XmlAttribute("levels")]
		public string Levels;
		[XmlAttribute("totalsVisible")]
		public string TotalsVisible;
		[XmlAttribute("totals")]
		public string Totals;
		[XmlAttribute("label")]
		public string Label;

		/// <summary>
		/// Both null and empty count as no totals.
		/// </summary>
		public bool HasTotals {
		    get{return !string.IsNullOrEmpty(Totals);}
		}

		[XmlElement("fixedLevel")]
		public FixedLevel[] FixedLevels 
		    = new FixedLevel[0];

		public class FixedLevel : CrosstabElement {
		    [XmlAttribute("label")]
		    public string Label;
		}

	    }

	    public class CrosstabCell : CrosstabElement {
		[XmlAttribute("label")]
		public string Label;
		[XmlAttribute("value")]
		public string Value;
		[XmlAttribute("format")]
		public string Format;
		[XmlAttribute("visible")]
		public string Visible;
		/// <summary>
		/// A path giving the fill (heat map) style of the cell's value, used when the crosstab's
		/// ApplyFillStyle holds.
		/// </summary>
		[XmlAttribute("fillStyle")]
		public string FillStyle;
		/// <summary>
		/// Both flags default to true, so a cell shows on totals unless the XML turns it off.
		/// </summary>
		[XmlAttribute("showOnRowTotal")]
		public bool showOnRowTotal = true;
		[XmlAttribute("showOnColumnTotal")]
		public bool showOnColumnTotal = true;
	    }


	}


	//This allows us to lazy access the parent class, even
	//though our reporting declarations are created within it.
	public static readonly ValidatingXMLReader<ReportDefinition> XML 
	    = new ValidatingXMLReader<ReportDefinition>();
    }



    #endregion

  public enum AxisVisibleState
  {
    /// <summary>
    /// The @ prefix lets C# keywords serve as member names, so the XML text "false" and "true" map
    /// directly to these members.
    /// </summary>
    @false,
    @true,
    titleOnly,
    noTitle,
    showOthers,
    unspecified,

    // The names 003's builders and 002's renderers use: each value carries every name used.
    Hidden = @false, Hide = @false, Never = @false, No = @false, None = @false, Disabled = @false,
    Show = @true, Visible = @true,
    Unlabelled = noTitle,
    /// <summary>
    /// The axis shown is the one another plot on the container's edge has.
    /// </summary>
    SharedEdge = showOthers,
    Default = unspecified,
    PrimaryLabelled, HideAxisLine, Outside
  }

  public enum ChartMergeAxisTypes
  {
    @global,
    chart,
    line,
    cell,
    none,

    // The names 003's builders use: each value carries every name used. The axis names are bits, as
    // the builders combine them (X | Y).
    All = @global, Merged = @global, Shared = @global, Always = @global,
    Rows = line,
    Columns = 0x08, OnlyColumn = Columns, Below = Columns,
    X = 0x10, XAxis = X,
    Y = 0x20, YAxis = Y, YLeft = Y,
    YRight = 0x40, YAxisRight = YRight,
    YAxisLeftYAxisRight = Y | YRight,
    Range = 0x80, ScalingAndRange = Range,
    RangeVertical = 0x100,
    Add = 0x200,
    Subtract = 0x400
  }

}
