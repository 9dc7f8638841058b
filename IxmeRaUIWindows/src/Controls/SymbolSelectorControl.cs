/*
 * Defines the symbol-and-fill pair used by the style popups, plus a grid selector that shows a
 * fixed list of such pairs. The selector maps a SymbolFill to and from a selected index and draws
 * each symbol with GDI+ lines and shapes. The popups set and read SelectedSymbol and call
 * PaintSymbol to draw cell contents, so the same drawing code serves both the grid cells and the
 * selector. A Symbol value of -1 stands for no symbol and is never selectable.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.UI.Windows.Controls
{
  /// <summary>
  /// A shape with a fill flag. The pair, not the shape alone, identifies an entry in the selector
  /// list.
  /// </summary>
  public struct SymbolFill
  {
    public Symbols Symbol;
    public bool Filled;

    /// <summary>
    /// Symbol -1 with Filled false. It is returned when nothing is selected, so a fill read through
    /// SelectedSymbol is false then.
    /// </summary>
    public static readonly SymbolFill None = new SymbolFill { Symbol = unchecked((Symbols)(-1)) };
  }

  /// <summary>
  /// Symbol selector.
  /// </summary>
  [DesignerCategory ("Code")]
  public class SymbolSelectorControl : GridLayoutSelectorControl
  {
    /// <summary>
    /// Hidden from designer serialization, so the list built in the constructor is not written into
    /// forms.
    /// </summary>
    [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
    public SymbolFill[] Symbols;

    /// <summary>
    /// ctor
    /// </summary>
    public SymbolSelectorControl ()
    {
      CellSize = 20;
      Direction = System.Windows.Forms.Orientation.Vertical;
      // Thirteen entries: Square, Circle, Triangle and Diamond unfilled, the same four filled,
      // then five line symbols that exist only unfilled, so a filled line symbol has no entry.
      // This order fixes each entry's SelectedIndex.
      Symbols = new SymbolFill[] {
        new SymbolFill {Symbol=IxmeRa.Core.Symbols.Square, Filled=false},
        new SymbolFill {Symbol=IxmeRa.Core.Symbols.Circle, Filled=false},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Triangle, Filled=false},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Diamond, Filled=false},

                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Square, Filled=true},
        new SymbolFill {Symbol=IxmeRa.Core.Symbols.Circle, Filled=true},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Triangle, Filled=true},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Diamond, Filled=true},

                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Cross, Filled=false},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Plus, Filled=false},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.Pix, Filled=false},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.HorizontalLines, Filled=false},
                new SymbolFill {Symbol=IxmeRa.Core.Symbols.VerticalLines, Filled=false}

      };
    }

    /// <summary>
    /// Translates between SelectedIndex and entries. Index -1 reads as None, and a value whose
    /// Symbol is -1 clears the selection without searching. Any other value is found by its
    /// position in Symbols; for example, a filled Circle gives 5.
    /// </summary>
    public SymbolFill SelectedSymbol
    {
      get
      {
        if (SelectedIndex == -1) return SymbolFill.None;
        return Symbols[SelectedIndex];
      }
      set
      {
        SelectedIndex = ((int)value.Symbol == -1 ? -1 : CollectionHelpers.IndexOf (Symbols, value));
      }
    }

    /// <summary>
    /// Finds sf's position in the list and draws that entry, so only pairs in the list are painted.
    /// The pen is disposed after drawing.
    /// </summary>
    public void PaintSymbol (Color color, SymbolFill sf, Graphics g, Rectangle rc)
    {
      using (Pen p = new Pen (color))
        PaintSymbol (CollectionHelpers.IndexOf (Symbols, sf), g, p, rc);
    }

    /// <summary>
    /// Filled shapes use a brush in the pen's color and are filled before being outlined, so the
    /// outline stays on top. Line symbols ignore Filled. An index past the end of the list paints
    /// nothing. HighQuality smoothing stays set on the caller's Graphics.
    /// </summary>
    private void PaintSymbol (int i, Graphics g, Pen pen, Rectangle rc)
    {
      if (i < this.Symbols.Length)
      {
        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        using (Brush fill = new SolidBrush (pen.Color))
        {
          switch (this.Symbols[i].Symbol)
          {
            case IxmeRa.Core.Symbols.Circle:
              if (this.Symbols[i].Filled) g.FillEllipse (fill, rc);
              g.DrawEllipse (pen, rc);
              break;
            case IxmeRa.Core.Symbols.Square:
              if (this.Symbols[i].Filled) g.FillRectangle (fill, rc);
              g.DrawRectangle (pen, rc);
              break;
            case IxmeRa.Core.Symbols.Triangle:
              // Triangle points are bottom-left, top centre one pixel below the top, and
              // bottom-right, then back to the start to close the shape.
              if (this.Symbols[i].Filled) g.FillPolygon (fill, new PointF[] 
                      {
                                            new PointF (rc.Left, rc.Bottom), 
                                            new PointF (rc.Left + rc.Width/2, rc.Top+1), 
                                            new PointF (rc.Right, rc.Bottom), 
                                            new PointF (rc.Left, rc.Bottom)
                                        }
                );
              g.DrawPolygon (pen, new PointF[] 
                      {
                                            new PointF (rc.Left, rc.Bottom), 
                                            new PointF (rc.Left + rc.Width/2, rc.Top+1), 
                                            new PointF (rc.Right, rc.Bottom), 
                                            new PointF (rc.Left, rc.Bottom)
                                        }
                );
              break;
            case IxmeRa.Core.Symbols.Diamond:
              // Diamond corners sit at the midpoints of the top, left, bottom and right edges.
              if (this.Symbols[i].Filled) g.FillPolygon (fill, new PointF[] 
                                        {
                                            new PointF (rc.Left + rc.Width/2, rc.Top), 
                                            new PointF (rc.Left, rc.Top + rc.Height/2), 
                                            new PointF (rc.Left + rc.Width/2, rc.Bottom), 
                                            new PointF (rc.Right, rc.Top +rc.Height/2), 
                                        }
                );
              g.DrawPolygon (pen, new PointF[] 
                                        {
                                            new PointF (rc.Left + rc.Width/2, rc.Top), 
                                            new PointF (rc.Left, rc.Top + rc.Height/2), 
                                            new PointF (rc.Left + rc.Width/2, rc.Bottom), 
                                            new PointF (rc.Right, rc.Top +rc.Height/2), 
                                        }
                );
              break;
            case IxmeRa.Core.Symbols.Plus:
              g.DrawLine (pen, rc.Left + rc.Width / 2, rc.Bottom, rc.Left + rc.Width / 2, rc.Top);
              g.DrawLine (pen, rc.Left, rc.Top + rc.Height / 2, rc.Right, rc.Top + rc.Height / 2);
              break;
            case IxmeRa.Core.Symbols.Cross:
              g.DrawLine (pen, rc.Left, rc.Bottom, rc.Right, rc.Top);
              g.DrawLine (pen, rc.Right, rc.Bottom, rc.Left, rc.Top);
              break;
            // Pix draws both the Plus and the Cross strokes.
            case IxmeRa.Core.Symbols.Pix:
              g.DrawLine (pen, rc.Left + rc.Width / 2, rc.Bottom, rc.Left + rc.Width / 2, rc.Top);
              g.DrawLine (pen, rc.Left, rc.Top + rc.Height / 2, rc.Right, rc.Top + rc.Height / 2);
              g.DrawLine (pen, rc.Left, rc.Bottom, rc.Right, rc.Top);
              g.DrawLine (pen, rc.Right, rc.Bottom, rc.Left, rc.Top);
              break;
            case IxmeRa.Core.Symbols.VerticalLines:
              g.DrawLine (pen, rc.Left + rc.Width / 2, rc.Bottom, rc.Left + rc.Width / 2, rc.Top);
              break;
            case IxmeRa.Core.Symbols.HorizontalLines:
              g.DrawLine (pen, rc.Left, rc.Top + rc.Height / 2, rc.Right, rc.Top + rc.Height / 2);
              break;
            // Any symbol not handled above reaches Verify.Fail instead of being drawn.
            default:
              Verify.Fail ("Not implemented");
              break;
          }
        }
      }
    }

    /// <summary>
    /// Draws each cell's symbol in an 8×8 box. The inflate amount -(Width-8)/2, for example -6 for
    /// the default 20 px cell, moves the corner inward. Only that location is kept and paired with
    /// a fixed 8×8 size.
    /// </summary>
    protected override void OnPaintElement (int i, Graphics g, Rectangle rc, Pen pen)
    {
      PaintSymbol (i, g, pen, new Rectangle (IxmeRa.Stdlib.Drawing.InflateBy (rc, -(rc.Width - 8) / 2).Location, new Size (8, 8)));
    }

    /// <summary>
    /// Cells beyond the list, or holding symbol -1, cannot be selected.
    /// </summary>
    protected override bool CanSelect (int i)
    {
      return i < this.Symbols.Length && (int)this.Symbols[i].Symbol != -1;
    }
  }
}
