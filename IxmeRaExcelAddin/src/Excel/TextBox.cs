/*
 * Wraps one Excel text box shape and exposes its text colour, name, alignment and geometry, with
 * each COM access inside LCID.Set(). Bounds reads position and size together as a RectangleD and
 * writes them back in a fixed sequence. The individual Left, Top, Width, Height and Location
 * members each touch only their own values. The alignment setters return the same instance so
 * calls can be chained. COMObject hands out the raw interop object for callers that need members
 * not wrapped here.
 */
using System.Windows.Forms.VisualStyles;
using IxmeRa.Stdlib.Geomerty;
using System.Drawing;
using System.Windows.Forms;
using printer = Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel {
    public class TextBox {
        readonly printer.TextBox _textbox;

        public TextBox(printer.TextBox textbox) {
            _textbox = textbox;
        }

        public Color TextColor {
            get {
                using (LCID.Set()) {
                    // Font.Color comes back untyped. It is unboxed as a double, truncated to an
                    // int, and then converted by ExcelColorConverter into a Color.
                    return ExcelColorConverter.FromExcelRGB((int)(double)(dynamic)_textbox.Font.Color);
                }
            }
            set {
                using (LCID.Set()) {
                    _textbox.Font.Color = ExcelColorConverter.ToExcelRGB(value);
                }
            }
        }

        public printer.TextBox COMObject {
            get { return _textbox; }
        }

        public RectangleD Bounds {
            get {
                using (LCID.Set()) {
                    return new RectangleD(
                        _textbox.Left,
                        _textbox.Top,
                        _textbox.Width,
                        _textbox.Height
                        );
                }
            }
            set {
                using (LCID.Set()) {
                    // NB: ORDER IS IMPORTANT HERE - be careful if changing any of Width, Height, Left, Top
                    _textbox.Width = value.Width;
                    // The size is written before the move and written again after it. Because
                    // those writes come last, the final Width and Height are the requested values
                    // whatever the move did to them.
                    _textbox.Height = value.Height;
                    _textbox.Left = value.Left;
                    _textbox.Top = value.Top;
                    _textbox.Width = value.Width;
                    _textbox.Height = value.Height;
                }
            }
        }

        public TextBox SetHorizontalAlignment(HorizontalAlignment ha) {
            using (LCID.Set()) {
                // Returns this so alignment calls can be chained, as in
                // tb.SetHorizontalAlignment(h).SetVerticalAlignment(v).
                _textbox.HorizontalAlignment = ha;
            }
            return this;
        }
        public TextBox SetVerticalAlignment(VerticalAlignment va) {
            using (LCID.Set()) {
                _textbox.VerticalAlignment = va;
            }
            return this;
        }

        public string Name {
            get {
                using (LCID.Set()) {
                    return _textbox.Name;
                }
            }
        }
        public double Left {
            get {
                using (LCID.Set()) {
                    return _textbox.Left;
                }
            }
            set {
                using (LCID.Set()) {
                    _textbox.Left = value;
                }
            }
        }
        public double Top {
            get {
                using (LCID.Set()) {
                    return _textbox.Top;
                }
            }
            set {
                using (LCID.Set()) {
                    _textbox.Top = value;
                }
            }
        }
        public PointD Location {
            get {
                using (LCID.Set()) {
                    return new PointD(_textbox.Left, _textbox.Top);
                }
            }
            set {
                using (LCID.Set()) {
                    // Left and Top are written as two separate COM calls, so the shape passes
                    // through an intermediate position between them.
                    _textbox.Left = (double)value.X;
                    _textbox.Top = (double)value.Y;
                }
            }
        }
        public double Width {
            get {
                using (LCID.Set()) {
                    return _textbox.Width;
                }
            }
            set {
                using (LCID.Set()) {
                    _textbox.Width = value;
                }
            }
        }
        public double Height {
            get {
                using (LCID.Set()) {
                    return _textbox.Height;
                }
            }
            set {
                using (LCID.Set()) {
                    _textbox.Height = value;
                }
            }
        }

        public void Delete() {
            using (LCID.Set()) {
                _textbox.Delete();
            }
        }
    }
}
