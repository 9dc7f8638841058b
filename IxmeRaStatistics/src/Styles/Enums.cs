using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using Stdlib = IxmeRa.Stdlib;

namespace IxmeRa.Statistics
{
  public enum ChartAxes
  {
    none,
    edges,
    all
  }

  public enum ChartRelativePositions
  {
    centre,
    above,
    right
  }

  /// <summary>
  /// None and Solid sit at 0x0100 and 0x0101, which is 256 and 257. That keeps them above the
  /// numbered hatch styles, so the two ranges never collide. The hatch values are deliberately not
  /// contiguous, so do not renumber them.
  /// </summary>
  public enum FillStyles
  {
    None = 0x0100,
    Solid = 0x0101,

    ForwardDiagonal = 2,
    BackwardDiagonal = 3,
    Horizontal = 0,
    Vertical = 1,
    Cross = 4,
    DiagonalCross = 5,
    LightDownwardDiagonal = 18,
    LightUpwardDiagonal = 19,
    LightHorizontal = 25,
    LightVertical = 24,
    Percent1 = 7,
    Percent2 = 8,
    Percent3 = 10,
    Percent4 = 11,
    Percent5 = 12,

    // The names the add-in's styles and renderers use: a name for a pattern listed above is a
    // second name for it; the others are new patterns, above the hatch range like None and Solid.
    ForeColor = Solid,
    SolidForwardDiagonalLines = ForwardDiagonal,
    SolidBackwardDiagonalLines = BackwardDiagonal,
    SolidHorizontalLines = Horizontal,
    SolidVerticalLines = Vertical,
    SolidGrid = Cross,
    SolidDiagonalGrid = DiagonalCross,
    LightForwardDiagonalLines = LightUpwardDiagonal,
    LightBackwardDiagonalLines = LightDownwardDiagonal,
    LightHorizontalLines = LightHorizontal,
    LightVerticalLines = LightVertical,
    // five dot densities, sparse to very dense, as Percent1 to Percent5
    SolidSparseDots = Percent1,
    SolidMediumDots = Percent2,
    SolidLightDenseDots = Percent3,
    SolidDenseDots = Percent4,
    SolidVeryDenseDots = Percent5,
    Dotted = Percent1,
    SolidMicroDots = 0x0102,
    SolidHugeDots = 0x0103,
    SolidSmallSquareGrid = 0x0104,
    SolidLargeSquareGrid = 0x0105,
    SolidHugeSquareGrid = 0x0106,
    SolidSmallForwardDiagonalLines = 0x0107,
    SolidSmallBackwardDiagonalLines = 0x0108,
    SolidLargeForwardDiagonalLines = 0x0109,
    SolidLargeBackwardDiagonalLines = 0x010A,
    SolidHugeForwardDiagonalLines = 0x010B,
    SolidHugeBackwardDiagonalLines = 0x010C,
  }

  /// <summary>
  /// Bold and Italic are 1 and 2, so BoldItalic, at 3, equals the two combined bitwise.
  /// </summary>
  public enum FontStyles
  {
    Normal = 0,
    Bold = 1,
    Italic = 2,
    BoldItalic = 3,
    Regular = Normal,
    None = Normal,
    BoldAndItalic = BoldItalic,
  }

  public enum LineStyles
  {
    None,
    Solid,
    Dotted,
    Dashed,
    HitTest,
    DashDot,
    LongDash,
    LongDashDot,
    LongDashDotDot,
    SquareDash,
    SquareDashDot,
    SquareDashDotDot,
    SquareDot,
    Continuous = Solid,
    Dot = Dotted,
    Dash = Dashed,
    Invisible = None,
  }

  /// <summary>
  /// The end of a line: None, or an arrowhead.
  /// </summary>
  public enum LineEndStyles
  {
    None,
    Arrow,
  }

  public enum LineWeights
  {
    None,
    Thin,
    Thick,
    ExtraThick,
    Medium,
    // point widths: one point is thin, two points medium
    OnePoint = Thin,
    _1pt = Thin,
    TwoPoint = Medium,
    _2pt = Medium,
  }

  public enum Orientation
  {
    Horizontal,
    Vertical,
    // North: the plot upright (its X axis across); YAxis: turned onto the Y axis
    North = Horizontal,
    YAxis = Vertical,
  }

  /// <summary>
  /// Declaration order differs from numeric order. Small is 2 and SmallMedium is 3, and VeryLarge
  /// is -1. Code comparing sizes numerically must use the values, not the order listed here.
  /// </summary>
  public enum SymbolSizes
  {
    VeryLarge = -1,
    Large = 0,
    Medium = 1,
    SmallMedium = 3,
    Small = 2,
    VerySmall = 4,
    Huge = VeryLarge,
    Tiny = VerySmall,
    // between Small and VerySmall in value, as SmallMedium is
    SmallNormal = SmallMedium,
    _6pt = 5,
  }

  public enum VisibleState
  {
    /// <summary>
    /// Unspecified comes first, so it is the default (0) value of VisibleState, unlike
    /// AxisVisibleState where unspecified is last.
    /// </summary>
    unspecified,
    @false,
    @true
  }
}
