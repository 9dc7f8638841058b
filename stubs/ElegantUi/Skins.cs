// Stand-in for the Elegant.Ui control library (third-party WinForms controls, not served by any
// registry). This file: glyphs (a fill colour and border, or a nine-slice texture), skins (colours
// and glyphs per control kind) and the skin manager that holds them per product and theme. The
// built-in glyphs are drawn with WinForms' ControlPaint so that nothing needs the library's
// theme files.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Elegant.Ui
{
    /// <summary>The themes a product can load.</summary>
    public enum EmbeddedTheme
    {
        WhiteTheme,
        WhondowsApp,
        WhondowsAppHybrid,
    }

    /// <summary>The library's own products, each with a glyph set of its own.</summary>
    public enum Product
    {
        FormsTheme,
        ExplorerBarTheme,
    }

    /// <summary>Marks a paint manager (an object that draws a kind of control).</summary>
    public interface IPaintManager
    {
    }

    /// <summary>
    /// A named piece of drawing: a fill in BackgroundColor and a frame in BorderColor (an empty
    /// colour draws nothing).
    /// </summary>
    public class Glyph
    {
        public Glyph()
        {
        }

        public Glyph(Color backgroundColor)
        {
            BackgroundColor = backgroundColor;
        }

        internal Glyph(string name, Color backgroundColor, Color borderColor)
        {
            Name = name;
            BackgroundColor = backgroundColor;
            BorderColor = borderColor;
        }

        public string Name { get; set; }
        public Color BackgroundColor { get; set; }
        public Color BorderColor { get; set; }

        /// <summary>The natural size of the glyph; empty when it stretches to any size.</summary>
        public virtual Size DesiredSize
        {
            get { return Size.Empty; }
        }

        public void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds)
        {
            Render(control, g, bounds, 1f, true);
        }

        /// <summary>
        /// Draws the glyph into bounds with the given opacity (0 to 1). drawCenter false draws only
        /// the frame.
        /// </summary>
        public virtual void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds, float opacity, bool drawCenter)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            if (drawCenter && !BackgroundColor.IsEmpty && BackgroundColor.A > 0)
            {
                using (var b = new SolidBrush(WithOpacity(BackgroundColor, opacity)))
                    g.FillRectangle(b, bounds);
            }
            if (!BorderColor.IsEmpty && BorderColor.A > 0)
            {
                using (var p = new Pen(WithOpacity(BorderColor, opacity)))
                    g.DrawRectangle(p, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
            }
        }

        protected static Color WithOpacity(Color c, float opacity)
        {
            return opacity >= 1f ? c : Color.FromArgb((int)Math.Round(c.A * Math.Max(0f, opacity)), c);
        }
    }

    /// <summary>
    /// An image drawn as nine slices: the corners (sized by Margins) unscaled, the edges and the
    /// centre stretched to fill the bounds.
    /// </summary>
    public class TextureGlyph : Glyph
    {
        public TextureGlyph(Image image, Padding margins)
        {
            Image = image;
            Margins = margins;
            WrapMode = WrapMode.TileFlipXY;
        }

        public TextureGlyph(string name, Padding margins, Image image)
            : this(image, margins)
        {
            Name = name;
        }

        public Image Image { get; set; }
        public Padding Margins { get; set; }

        /// <summary>How the image edges are sampled when stretched; Clamp stops them bleeding.</summary>
        public WrapMode WrapMode { get; set; }

        public override Size DesiredSize
        {
            get { return Image != null ? Image.Size : Size.Empty; }
        }

        public override void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds, float opacity, bool drawCenter)
        {
            base.Render(control, g, bounds, opacity, drawCenter);
            if (Image == null || bounds.Width <= 0 || bounds.Height <= 0)
                return;

            using (var attributes = new ImageAttributes())
            {
                attributes.SetWrapMode(WrapMode);
                if (opacity < 1f)
                    attributes.SetColorMatrix(new ColorMatrix { Matrix33 = Math.Max(0f, opacity) });

                Padding m = Margins;
                int iw = Image.Width, ih = Image.Height;
                // Margins wider than the bounds are cut down so the corners never overlap.
                int l = Math.Min(m.Left, bounds.Width / 2), r = Math.Min(m.Right, bounds.Width - l);
                int t = Math.Min(m.Top, bounds.Height / 2), b = Math.Min(m.Bottom, bounds.Height - t);
                int[] sx = { 0, m.Left, iw - m.Right, iw };
                int[] sy = { 0, m.Top, ih - m.Bottom, ih };
                int[] dx = { bounds.Left, bounds.Left + l, bounds.Right - r, bounds.Right };
                int[] dy = { bounds.Top, bounds.Top + t, bounds.Bottom - b, bounds.Bottom };
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        if (row == 1 && col == 1 && !drawCenter)
                            continue;
                        var dest = Rectangle.FromLTRB(dx[col], dy[row], dx[col + 1], dy[row + 1]);
                        int sw = sx[col + 1] - sx[col], sh = sy[row + 1] - sy[row];
                        if (dest.Width <= 0 || dest.Height <= 0 || sw <= 0 || sh <= 0)
                            continue;
                        g.DrawImage(Image, dest, sx[col], sy[row], sw, sh, GraphicsUnit.Pixel, attributes);
                    }
                }
            }
        }
    }

    /// <summary>A check box drawn by WinForms in a given state.</summary>
    internal sealed class CheckBoxGlyph : Glyph
    {
        private readonly ButtonState _state;

        internal CheckBoxGlyph(string name, ButtonState state)
        {
            Name = name;
            _state = state;
        }

        public override Size DesiredSize
        {
            get { return new Size(13, 13); }
        }

        public override void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds, float opacity, bool drawCenter)
        {
            if (bounds.Width > 0 && bounds.Height > 0)
                ControlPaint.DrawCheckBox(g, bounds, _state | ButtonState.Flat);
        }
    }

    /// <summary>The drop-down button of a combo box, or only its arrow.</summary>
    internal sealed class DropDownButtonGlyph : Glyph
    {
        private readonly bool _arrowOnly;

        internal DropDownButtonGlyph(string name, bool arrowOnly)
        {
            Name = name;
            _arrowOnly = arrowOnly;
        }

        public override Size DesiredSize
        {
            get { return new Size(SystemInformation.VerticalScrollBarWidth, SystemInformation.HorizontalScrollBarHeight); }
        }

        public override void Render(System.Windows.Forms.Control control, Graphics g, Rectangle bounds, float opacity, bool drawCenter)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
                return;
            if (!_arrowOnly)
            {
                ControlPaint.DrawComboButton(g, bounds, ButtonState.Flat);
                return;
            }
            int cx = bounds.Left + bounds.Width / 2, cy = bounds.Top + bounds.Height / 2;
            g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(cx - 3, cy - 1), new Point(cx + 4, cy - 1), new Point(cx, cy + 3) });
        }
    }

    /// <summary>What a control looks like in one of its states.</summary>
    public class ControlPaintInformation
    {
        public Glyph BackgroundGlyph { get; set; }
        public Color ForegroundColor { get; set; }
    }

    /// <summary>The look of one kind of control: its text colour and its paint information per state.</summary>
    public class ControlSkin
    {
        private readonly List<ControlPaintInformation> _paintInformations = new List<ControlPaintInformation>();

        public string Name { get; set; }
        public Color ForegroundColor { get; set; }

        public List<ControlPaintInformation> PaintInformations
        {
            get { return _paintInformations; }
        }
    }

    public class ComboBoxPaintInformation : ControlPaintInformation
    {
    }

    public class ComboBoxSkin : ControlSkin
    {
    }

    /// <summary>The fonts, text width and paddings of screen tips.</summary>
    public class ScreenTipSkin : ControlSkin
    {
        public ScreenTipSkin()
        {
            CaptionFont = new Font(SystemFonts.MessageBoxFont, FontStyle.Bold);
            TextFont = SystemFonts.MessageBoxFont;
            TextAreaWidth = 210;
            DefaultPadding = new Padding(2, 2, 4, 4);
            TextPadding = new Padding(6, 4, 6, 4);
        }

        public Font CaptionFont { get; set; }
        public Font TextFont { get; set; }
        /// <summary>The width text wraps at.</summary>
        public int TextAreaWidth { get; set; }
        /// <summary>The border and shadow around the tip.</summary>
        public Padding DefaultPadding { get; set; }
        /// <summary>The space between the border and the text.</summary>
        public Padding TextPadding { get; set; }
    }

    /// <summary>
    /// Holds the glyphs and skins of every product. LoadTheme puts a product back to the theme's
    /// own glyphs and colours; glyphs added under another product name stay.
    /// </summary>
    public static class SkinManager
    {
        private static readonly Dictionary<string, Dictionary<string, Glyph>> _glyphs = new Dictionary<string, Dictionary<string, Glyph>>();
        private static readonly Dictionary<string, ControlSkin> _skins = new Dictionary<string, ControlSkin>();
        private static readonly List<string> _products = new List<string>();

        static SkinManager()
        {
            LoadTheme(Product.FormsTheme, EmbeddedTheme.WhondowsApp);
            LoadTheme(Product.ExplorerBarTheme, EmbeddedTheme.WhondowsApp);
        }

        /// <summary>Registers a product of the application's own, whose glyphs are looked up first.</summary>
        public static void AddProduct(string product)
        {
            if (!_products.Contains(product))
            {
                _products.Insert(0, product);
                _glyphs[product] = new Dictionary<string, Glyph>();
            }
        }

        public static void AddNewGlyph(string product, Glyph glyph)
        {
            AddProduct(product);
            _glyphs[product][glyph.Name] = glyph;
        }

        /// <summary>Puts glyph in place of the product's glyph of the same name.</summary>
        public static void ReplaceGlyph(Product product, Glyph glyph)
        {
            _glyphs[product.ToString()][glyph.Name] = glyph;
        }

        /// <summary>
        /// The glyph of that name: from the application's products first, then the library's. A name
        /// nobody defines gives an empty glyph, which draws nothing.
        /// </summary>
        public static Glyph GetGlyph(string name)
        {
            Glyph glyph;
            foreach (string product in _products)
            {
                if (_glyphs[product].TryGetValue(name, out glyph))
                    return glyph;
            }
            foreach (Product product in Enum.GetValues(typeof(Product)))
            {
                if (_glyphs[product.ToString()].TryGetValue(name, out glyph))
                    return glyph;
            }
            return new Glyph { Name = name };
        }

        public static ControlSkin GetSkin(string name)
        {
            return GetSkin(name, typeof(ControlSkin));
        }

        /// <summary>The skin of that name, made as skinType on first use.</summary>
        public static ControlSkin GetSkin(string name, Type skinType)
        {
            ControlSkin skin;
            if (!_skins.TryGetValue(name, out skin) || !skinType.IsInstanceOfType(skin))
            {
                skin = (ControlSkin)Activator.CreateInstance(skinType);
                skin.Name = name;
                ApplyTheme(skin);
                _skins[name] = skin;
            }
            return skin;
        }

        /// <summary>Loads the theme's glyphs for the product and resets every skin to the theme's colours.</summary>
        public static void LoadTheme(Product product, EmbeddedTheme theme)
        {
            _glyphs[product.ToString()] = CreateGlyphs(product, theme);
            foreach (ControlSkin skin in _skins.Values)
                ApplyTheme(skin);
        }

        private static Color PanelBackground(EmbeddedTheme theme)
        {
            return theme == EmbeddedTheme.WhiteTheme ? Color.White : SystemColors.Control;
        }

        private static void ApplyTheme(ControlSkin skin)
        {
            skin.ForegroundColor = SystemColors.ControlText;
            skin.PaintInformations.Clear();
            skin.PaintInformations.Add(skin is ComboBoxSkin ? new ComboBoxPaintInformation() : new ControlPaintInformation());
            ControlPaintInformation normal = skin.PaintInformations[0];
            normal.ForegroundColor = SystemColors.ControlText;
            // The panel skin draws with the theme's panel glyph, so recolouring either shows in both.
            normal.BackgroundGlyph = skin.Name == "Panel" ? GetGlyph("Panel.Normal.Background") : new Glyph(SystemColors.Control);
        }

        private static Dictionary<string, Glyph> CreateGlyphs(Product product, EmbeddedTheme theme)
        {
            var glyphs = new Dictionary<string, Glyph>();
            if (product != Product.FormsTheme)
                return glyphs;

            Action<Glyph> add = g => glyphs[g.Name] = g;
            Color selection = Color.FromArgb(204, 232, 255);
            Color hover = Color.FromArgb(229, 243, 255);

            add(new Glyph("Panel.Normal.Background", PanelBackground(theme), Color.Empty));
            add(new Glyph("TextBox.Normal.Border", Color.Empty, Color.FromArgb(171, 173, 179)));
            add(new Glyph("TextBox.Hovered.Border", Color.Empty, Color.FromArgb(0, 120, 215)));
            add(new Glyph("ComboBoxDropDownList.ListItem.Selection", selection, Color.FromArgb(153, 209, 255)));
            add(new Glyph("ComboBoxDropDownList.Hovered.Background", hover, Color.Empty));
            add(new DropDownButtonGlyph("ComboBox.ComboBox.Normal.DropDownButtonBackground", false));
            add(new DropDownButtonGlyph("ComboBox.ComboBox.Normal.DropDownButtonArrow", true));
            add(new TextureGlyph("Grid.Header.Normal.Background", new Padding(0, 0, 1, 1), CreateHeaderImage()));

            add(new CheckBoxGlyph("CheckBox.SmallImage.Normal.Check", ButtonState.Normal));
            add(new CheckBoxGlyph("CheckBox.SmallImage.Hovered.Check", ButtonState.Normal));
            add(new CheckBoxGlyph("CheckBox.SmallImage.Disabled.Check", ButtonState.Inactive));
            add(new CheckBoxGlyph("CheckBox.SmallImage.Checked.Check", ButtonState.Checked));
            add(new CheckBoxGlyph("CheckBox.SmallImage.CheckedHovered.Check", ButtonState.Checked));
            add(new CheckBoxGlyph("CheckBox.SmallImage.CheckedDisabled.Check", ButtonState.Checked | ButtonState.Inactive));
            add(new CheckBoxGlyph("CheckBox.SmallImage.Indeterminated.Check", ButtonState.Checked | ButtonState.Pushed));
            add(new CheckBoxGlyph("CheckBox.SmallImage.IndeterminatedHovered.Check", ButtonState.Checked | ButtonState.Pushed));
            return glyphs;
        }

        /// <summary>A header cell: a light fill with a divider on the right and bottom edge.</summary>
        private static Image CreateHeaderImage()
        {
            var bmp = new Bitmap(8, 8);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(241, 241, 241));
                using (var p = new Pen(Color.FromArgb(213, 213, 213)))
                {
                    g.DrawLine(p, 7, 0, 7, 7);
                    g.DrawLine(p, 0, 7, 7, 7);
                }
            }
            return bmp;
        }
    }

    /// <summary>Where the library keeps control state between sessions.</summary>
    public static class PersistentStateManager
    {
        /// <summary>When true, state saved in isolated storage is loaded for the application domain.</summary>
        public static bool LoadStateAutomaticallyFromIsolatedStorageForDomain { get; set; }
    }

    /// <summary>Scales pixel sizes from 96 DPI to the screen's DPI.</summary>
    public static class ContentScale
    {
        private static float? _dpiX;

        private static float DpiX
        {
            get
            {
                if (_dpiX == null)
                {
                    using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                        _dpiX = g.DpiX;
                }
                return _dpiX.Value;
            }
        }

        public static int ScaleWidth(int width)
        {
            return (int)Math.Round(width * DpiX / 96f);
        }

    }
}
