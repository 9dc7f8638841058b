using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using Stdlib = IxmeRa.Stdlib;
using XML = IxmeRa.XML;

namespace IxmeRa.XML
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
  }

  public enum LineStyles
  {
    None,
    Solid,
    Dotted,
    Dashed,
    HitTest,
  }

  public enum LineWeights
  {
    None,
    Thin,
    Thick,
    ExtraThick,
  }

  public enum Orientation
  {
    Horizontal,
    Vertical,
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
