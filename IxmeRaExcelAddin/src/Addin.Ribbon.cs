/*
 * Connects the add-in to the Office ribbon and the Office theme. It builds the ribbon XML that
 * Excel requests and supplies ribbon images recoloured for the current theme. Every ribbon action
 * goes through one guard that checks Excel is ready and, when needed, acquires a licence. It also
 * opens help windows and example workbooks in response to commands from help pages. The theme
 * flows from the Office registry key through SetTheme into Elegant.Ui skins and task pane colours;
 * a theme change also resets the cached IconTheme and invalidates the ribbon so Office asks for
 * images again. LoadTheme must run before the theme callbacks because it opens the registry key
 * they read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.ExcelAddin.Properties;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.COM;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.W32;
using W32;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using Elegant.Ui;
using Microsoft.Office.Core;
using Microsoft.Win32;
using Math = System.Math;
using GroupedNavigationBar = Elegant.Ui.GroupedNavigationBar;

namespace IxmeRa.ExcelAddin
{
    public partial class Addin : ApplicationBase, IExcelAddin, IIxmeRaApplication, IDTExtensibility2, IRibbonExtensibility, ICustomTaskPaneConsumer
    {
        #region Events

        /// <summary>
        /// Both handlers pass a stored address, MaintenanceURL or SupportURL, to LaunchBrowser and
        /// do nothing else.
        /// </summary>
        public void ExtendMaintenance()
        {
            LaunchBrowser(MaintenanceURL);
        }

        public void GotoIxmeRa()
        {
            LaunchBrowser(SupportURL);
        }

        #endregion

        /// <summary>
        /// Status text goes straight to the Excel status bar, and GetCurrentStatusInternal reads it
        /// back from the same place.
        /// </summary>
        protected override void SetStatusInternal(string message)
        {
            Excel.Application.Instance.SetStatusBar(message);
        }
        protected override string GetCurrentStatusInternal()
        {
            return Excel.Application.Instance.StatusBar;
        }

        /// <summary>
        /// Prepares Elegant.Ui before any theme is applied. It turns off automatic loading of saved
        /// state from isolated storage, registers a product named IxmeRa, and adds to it a clamped
        /// texture glyph for normal grid header backgrounds, padded by one pixel on the right and
        /// bottom.
        /// </summary>
        private void CustomiseElegantUI()
        {
            PersistentStateManager.LoadStateAutomaticallyFromIsolatedStorageForDomain = false;
            ControlLogic.GetControlLogicType("Label");

            SkinManager.AddProduct("IxmeRa");
            SkinManager.AddNewGlyph("IxmeRa", new TextureGlyph("Grid.Header.Normal.Background", new Padding(0, 0, 1, 1), Resources.Grid_Header_Normal_Background) { WrapMode = WrapMode.Clamp });
        }

        /// <summary>
        /// Opens the Office Common key for the running major version, so version 16 opens
        /// Software\Microsoft\Office\16.0\Common. It then applies the theme once and starts
        /// watching the key. keyTheme has to be assigned first because SetTheme reads from it.
        /// </summary>
        private void LoadTheme()
        {
            keyTheme = Registry.CurrentUser.OpenSubKey(String.Format(@"Software\Microsoft\Office\{0}.0\Common", Excel.Application.Instance.MajorVersion));
            SetTheme();
            registryMonitorOfficeTheme = new RegistryMonitor(keyTheme);
            // Change notifications are posted to the UI thread with BeginInvokeUIThread, so skins
            // and controls are only changed there.
            registryMonitorOfficeTheme.RegChanged += (sender, e) => BeginInvokeUIThread( SetTheme );
            registryMonitorOfficeTheme.Start();
        }

        /// <summary>
        /// Maps the Office theme value in the registry to the add-in's own theme index and applies
        /// it. Exceptions.Ignore swallows any exception, including one from a null key, and the
        /// previous theme then stays in place.
        /// </summary>
        private void SetTheme()
        {
            Exceptions.Ignore(() =>
            {
                if (Excel.Application.Instance != null)
                {
                    // Theme.
                    Object oTheme = keyTheme.GetValue(Excel.Application.Instance.MajorVersion >= 15 ? "UI Theme" : "Theme");
                    int theme = (oTheme is Int32) ? (Int32)oTheme : 0; 

                    // Worked mappings: version 16 turns registry 4 into 8 and turns 0 or 7 into 6,
                    // and its unlisted values such as 1 pass through unchanged. Versions other
                    // than 15 and 16 turn 2 into 1 and leave 0 at 0.
                    switch (Excel.Application.Instance.MajorVersion)
                    {
                        case 16:   // Excel 2019.

                            switch (theme)
                            {   // Current theme.
                                case 0:
                                case 7:   // White.
                                    theme = 6;
                                    break;
                                case 3:   // Black (Very Dark).
                                    theme = 7;
                                    break;
                                case 4:   // Dark Gray.
                                    theme = 8;
                                    break;
                                case 5:   // Colorful.
                                    theme = 9;
                                    break;
                            }
                            break;
                        case 15:   // Excel 2013.
                            // Version 15 values are shifted by three, so 0 becomes 3 and 2 becomes
                            // 5. A result above 9 is then ignored by SetTheme(Int32).
                            theme += 3;
                            break;
                        default:   // Pre Excel 2013.
                            if (theme >= 1)
                            {
                                theme--;
                            }
                            break;
                    }

                    // Repeated notifications that leave the index unchanged do not reload the
                    // skins. Setting _iconTheme to -1 makes IconTheme recompute on its next read,
                    // and invalidating the ribbon makes Office call IxmeRaRibbon_LoadImage again,
                    // so the images follow the new theme.
                    if (_lastTheme != theme)
                    {
                        _lastTheme = theme;
                        SetTheme(theme);
                        _iconTheme = -1;
                        _ribbonApplication?.Ribbon?.Invalidate();
                        BeginInvokeUIThread( Redraw );
                    }
                }
            });
        }

        /// <summary>
        /// Applies one theme index to the Elegant.Ui skins, the task panes and shared UI settings.
        /// The range check keeps the index valid for colours, textColours and coloursHighlight,
        /// which are all indexed by it. An index outside 0 to 9 changes nothing.
        /// </summary>
        private void SetTheme(Int32 theme)
        {
            if (theme >= 0 && theme <= 9)
            {
                // Index 0 uses the white embedded theme, index 2 the hybrid one, and every other
                // index the plain one. The same choice is loaded for both the forms theme and the
                // explorer bar theme.
                EmbeddedTheme    embeddedTheme = (theme == 0) ? EmbeddedTheme.WhiteTheme :
                                                 theme == 2  ? EmbeddedTheme.WhondowsAppHybrid : EmbeddedTheme.WhondowsApp;

                SkinManager.LoadTheme(Product.FormsTheme, embeddedTheme);
                SkinManager.LoadTheme(Product.ExplorerBarTheme, embeddedTheme);

                // Background colours.
                foreach (ControlPaintInformation cpi in SkinManager.GetSkin("Panel").PaintInformations)
                {
                    // Every paint state of the Panel skin gets the same background colour.
                    cpi.BackgroundGlyph.BackgroundColor = colours[theme];
                }
                // Text colours.
                foreach (string label in _skinLabelsToChange)
                {
                    ControlSkin skin = SkinManager.GetSkin(label);
                    skin.ForegroundColor = textColours[theme];
                    foreach (ControlPaintInformation cpi in skin.PaintInformations)
                    {
                        cpi.ForegroundColor = textColours[theme];
                    }
                }

                // Only task panes that already exist are recoloured; a pane created later is not
                // touched by this call.
                if (Active.TaskPaneDataset != null)
                {
                    Active.TaskPaneDataset.Content.BackColor = colours[theme];
                }

                if (Active.TaskPaneAnalysis != null)
                {
                    Active.TaskPaneAnalysis.Content.BackColor = colours[theme];
                }

                if (Active.TaskPaneStudy != null)
                {
                    Active.TaskPaneStudy.Content.BackColor = colours[theme];
                }

                // Select background in lists.
                SkinManager.ReplaceGlyph(Product.FormsTheme, new TextureGlyph("ComboBoxDropDownList.ListItem.Selection", new Padding(2), Resources.SelectedItem));

                // Indexes 6 and above also restyle the grouped navigation bar. Its header glyphs
                // are replaced by setting fields, named by string, through reflection: pressed and
                // normal headers get the base colour and hovered ones the highlight colour.
                // Dividers are hidden.
                if (theme >= 6)
                {
                    IGroupedNavigationBarPaintManager pm = GroupedNavigationBar.NavigationBarPaintManagerFactory.GroupedNavigationBarPaintManager;
                    SetGlyphToBackgroundColor(pm, "_GroupHeaderBackgroundPressedGlyph",        colours[theme]);
                    SetGlyphToBackgroundColor(pm, "_GroupHeaderBackgroundPressedHoveredGlyph", coloursHighlight[theme]);
                    SetGlyphToBackgroundColor(pm, "_GroupHeaderBackgroundHoveredGlyph",        coloursHighlight[theme]);
                    SetGlyphToBackgroundColor(pm, "_GroupHeaderBackgroundNormalGlyph",         colours[theme]);

                    GroupedNavigationBar.HideDividers = true;
                    GroupedNavigationBar.GroupHeaderColor = textColours[theme];
                }

                // Message elements use the dark style only for indexes 7 and 8.
                MessageElement.UseDarkTheme = (theme == 7 || theme == 8);

                // Standard help.
                ScreenTipSkin skinScreenTip = (ScreenTipSkin)SkinManager.GetSkin("ScreenTip", typeof(ScreenTipSkin));
                skinScreenTip.CaptionFont = UIFontBold;
                skinScreenTip.TextFont = UIFont;
                skinScreenTip.TextAreaWidth = 290;

                // Group headers keep UIFont below index 6. From index 6 on they use UIFont's
                // family at 11 points, passed to CheckFontAvailable with Arial as the alternative.
                UIContainer.GroupHeaderFont = (theme < 6) ? UIFont : CheckFontAvailable(new Font(UIFont.FontFamily, 11f), "Arial");
            }
        }

        /// <summary>
        /// Replaces the named field of the paint manager with a plain colour glyph through
        /// reflection, so the field name must match the member exactly.
        /// </summary>
        void SetGlyphToBackgroundColor(IPaintManager pm, string member, Color col)
        {
            IxmeRa.Stdlib.Reflection.SetField(pm, member, new Glyph(col));
        }

        #region IDTExtensibility2

        /// <summary>
        /// Returns the ribbon XML that Office asks for. It waits for initialisation first because
        /// the result depends on _startupSucceeded and _ribbonApplication. If startup failed, the
        /// builder stays empty and an empty string is returned.
        /// </summary>
        public string GetCustomUI(string ribbonID)
        {
            System.Diagnostics.Trace.WriteLine("GetCustomUI");
            EnsureInitialiseComplete();
            System.Diagnostics.Trace.WriteLine("GetCustomUI, initialise complete");

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (_startupSucceeded)
            {
                // IMPORTANT: You must make sure the loadImage is attached to your customUI tag 
                // otherwise Excel will try to find images embedded in your xlam add-in.

                string xmlnsCustomui = (Excel.Application.Instance.MajorVersion >= 14) ? "http://schemas.microsoft.com/office/2009/07/customui" : "http://schemas.microsoft.com/office/2006/01/customui";
                string xmlnsShared = "http://www.vendor.example/v3";
                // Version 14 and later get the 2009 customUI namespace, and earlier versions the
                // 2006 one. The loadImage and onLoad attributes name IxmeRaRibbon_LoadImage and
                // IxmeRaRibbon_OnLoad in this class, which Office then calls back.
                sb.AppendLine("<customUI xmlns=\"" + xmlnsCustomui + "\" xmlns:shared=\"" + xmlnsShared + "\"  loadImage=\"IxmeRaRibbon_LoadImage\" onLoad=\"IxmeRaRibbon_OnLoad\">");
                sb.AppendLine("<ribbon>");
                sb.AppendLine("<tabs>");

                string ribbonDefinition = _ribbonApplication.BuildXML();

                string label = "Ixmera";
                // Only version 15 shows the tab label upper-cased, so Ixmera becomes IXMERA.
                if (Excel.Application.Instance.MajorVersion == 15)
                {
                    label = label.ToUpper();
                }
                string newLabel = "id=\"ai1\" label=\"" + label + "\"";
                // The replacement only works if BuildXML() emits exactly id="ai1"
                // label="Ixmera". Otherwise the label stays as built.
                ribbonDefinition = ribbonDefinition.Replace("id=\"ai1\" label=\"Ixmera\"", newLabel);

                // Below version 14, every autoScale="true" attribute is stripped from the built
                // XML.
                if (Excel.Application.Instance.MajorVersion < 14)
                {
                    // Excel 2007 detection.
                    ribbonDefinition = ribbonDefinition.Replace("autoScale=\"true\"", "");
                }

                sb.Append(ribbonDefinition);

                sb.AppendLine("</tabs>");
                sb.AppendLine("</ribbon>");
                sb.AppendLine("</customUI>");
            }

            string result = sb.ToString();
            System.Diagnostics.Trace.WriteLine("GetCustomUI, complete");
            return result;
        }

        /// <param name="image">
        /// Specifies the (optional) image always renders correctly when Office is not using the white theme, as such we need to redraw it.
        /// In generic terms, the principles of handling images are:
        /// 
        /// White theme (+ Excel 2013, 2016, 2019)
        ///   Default foreground text is Black.   (58, 58, 56)
        ///   Default icon colours are Full colour. 
        ///   Image colours: 
        // Orange  237, 135, 51
        // Red     212, 35, 20
        // Blue    0, 99, 177
        // Green   48, 144, 72
        // Purple  146, 46, 155
        // Black   58, 58, 56
        // Grey    121, 119, 116
        /// 
        /// 
        /// Light Gray
        ///   Default foreground text is Black.   (58, 58, 56)
        ///   Default icon colours are Mono-line.
        ///   Image colours: 
        // Orange  251, 152, 59
        // Red     237, 61, 59
        // Blue    30, 139, 205
        // Green   24, 171, 80
        // Purple  168, 70, 178
        // Black   58, 58, 56
        // Grey    121, 119, 116
        /// 
        /// 
        /// Black
        ///   Default foreground text is White.   (250, 250, 250)
        ///   Default icon colours are Mono-line.
        ///   Image colours: 
        // Orange  248, 183, 96
        // Red     255, 145, 152
        // Blue    131, 190, 236
        // Green   161, 221, 170
        // Purple  212, 146, 216
        // Black   250, 250, 250
        // Grey    200, 198, 196
        /// 
        /// 
        /// Dark Gray
        ///   Default foreground text is White.   (250, 250, 250)
        ///   Default icon colours are Full colour. 
        ///   Image colours: 
        // Orange  248, 219, 143
        // Red     255, 145, 152
        // Blue    206, 234, 255
        // Green   185, 235, 195
        // Purple  212, 146, 216
        // Black   250, 250, 250
        // Grey    200, 198, 196
        /// 
        /// 
        /// Colorful (still uses the White theme)
        ///   Default foreground text is Black.   (58, 58, 56)
        ///   Default icon colours are Mono-line.
        ///   Image colours: 
        // Orange  255, 117, 49
        // Red     212, 35, 20
        // Blue    131, 190, 236
        // Green   115, 221, 131
        // Purple  212, 146, 216
        // Black   58, 58, 56
        // Grey    121, 119, 116
        /// 
        /// </param>
        public static int IconTheme
        {
            // Caches the icon style in _iconTheme, where -1 means not yet computed; SetTheme
            // resets it to -1. Before version 16 the result is always 0. From version 16 the UI
            // Theme value maps 0 or 7 to 1, 5 to 2, 3 to 3 and 4 to 4, and any other value to 0.
            // On builds 14326 or later, 100 is added even to that 0, so Dark Gray gives 104. A
            // failure reading the registry leaves 0.
            get
            {
                if (_iconTheme == -1)
                {
                    _iconTheme = 0;
                    if (Excel.Application.Instance.MajorVersion >= 16)
                    {
                        try
                        {
                            RegistryKey keyTheme = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Office\\16.0\\Common");
                            object oTheme = keyTheme.GetValue("UI Theme");
                            int theme = (oTheme is Int32) ? (Int32)oTheme : 0;
                            switch (theme)
                            {   // Current theme.
                                case 0:
                                case 7: // White.
                                        // LeaveAlone.
                                    _iconTheme = 1;   // Monoline.
                                    break;
                                case 5: // Colorful.
                                    _iconTheme = 2;   // Reserved
                                    break;
                                case 3: // Black (Very Dark).
                                    _iconTheme = 3;   // Light gray.
                                    break;
                                case 4: // Dark Gray
                                    _iconTheme = 4;   // Black.
                                    break;
                            }
                            if (Excel.Application.Instance.BuildNumber >= 14326)
                            {
                                _iconTheme += 100;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                return _iconTheme;
            }
        }

        /// <summary>
        /// Supplies a ribbon image by name. A trailing .L or .M is cut off at the first dot to find
        /// the resource, so Chart.L looks up Chart. The .L form loads at 32 pixels and any other
        /// name at 16. When IconTheme is above 0 and a resource with Monoline appended exists, such
        /// as ChartMonoline, that resource is used instead.
        /// </summary>
        public Bitmap IxmeRaRibbon_LoadImage(string image)
        {
            return Exceptions.GuardUnexpectedExceptions<Bitmap>(() =>
            {
                string imageName = image.EndsWith(".L") || image.EndsWith(".M") ? image.Substring(0, image.IndexOf('.')) : image;
                string Monoline = IconTheme > 0 ? "Monoline" : null;
                bool isBig = image.Contains(".M");
                bool isMedium = image.Contains(".L");
                bool isMonoline = Monoline != null && _ribbonImages.ContainsKey(imageName + Monoline);
                Bitmap bm = IxmeRa.Stdlib.UI.Resources.GetImageAsBitmap(_ribbonImages[isMonoline ? imageName + Monoline : imageName], isMedium ? 32 : 16);
                Verify.Assert(bm != null);
                // No recolouring happens for IconTheme 0. The steps below run in order on the same
                // bitmap, so a colour produced by one step can be matched again by a later one.
                if (IconTheme > 0)
                {
                    float adjust = 1.3f;
                    // From white theme, recolour the full color icons.
                    if (IconTheme == 4 || IconTheme == 103 || IconTheme == 104)
                    {
                        if (isMonoline)
                        {   // Many full color icons have dark line color and also use a monoline style icon.
                            // Convert to yet another style (for dark line icons).
                            ReplaceImageColor(bm, Color.FromArgb(250, 250, 250), Color.FromArgb(0, 0, 0), 0f);                         // White.
                            if (!isBig || IconTheme != 103)       // This particular image gets the outline color for the blue icons.
                            {
                                ReplaceImageColor(bm, Color.FromArgb(58, 58, 56), Color.FromArgb(250, 250, 250));                        // Black.
                            }
                            SwapImageColors(bm, Color.FromArgb(121, 119, 116), Color.FromArgb(200, 198, 196));                        // Grey.
                            SwapImageColors(bm, Color.FromArgb(0, 99, 177), Color.FromArgb(131, 190, 236));                           // Blue.
                            SwapImageColors(bm, Color.FromArgb(48, 144, 72), Color.FromArgb(161, 221, 170));                          // Green.
                            SwapImageColors(bm, Color.FromArgb(237, 135, 51), Color.FromArgb(248, 219, 143));                         // Orange.
                            SwapImageColors(bm, Color.FromArgb(212, 35, 20), Color.FromArgb(255, 145, 152));                          // Red.
                            SwapImageColors(bm, Color.FromArgb(146, 46, 155), Color.FromArgb(212, 146, 216));                         // Purple.
                            ReplaceImageColor(bm, Color.FromArgb(24, 171, 80), Color.FromArgb(115, 221, 131), adjust);                // Green.
                        }
                        else
                        {      // Exception icons with black outline.
                            ReplaceImageColor(bm, Color.FromArgb(58, 58, 56), Color.FromArgb(250, 250, 250));                         // Black.
                        }
                    }
                    // Images with no .M in their name get their blue, orange, red and purple
                    // replaced for IconTheme 3, 4, 103 and 104, with alpha scaled by 1.3.
                    if (!isBig)
                    {   // 24x24 icons have black outline.
                        if (IconTheme == 3 || IconTheme == 103 || IconTheme == 4 || IconTheme == 104)       // Light gray or Black theme.
                        {
                            ReplaceImageColor(bm, Color.FromArgb(30, 139, 205), Color.FromArgb(59, 154, 220), adjust);                // Blue.		0, 117, 183	->  59, 154, 220
                            ReplaceImageColor(bm, Color.FromArgb(251, 152, 59), Color.FromArgb(248, 183, 96), adjust);                // Orange		237, 135, 51	->  248, 183, 96
                            ReplaceImageColor(bm, Color.FromArgb(237, 61, 59), Color.FromArgb(233, 76, 79), adjust);                  // Red.			212, 35, 20	->  237, 61, 59
                            ReplaceImageColor(bm, Color.FromArgb(168, 70, 178), Color.FromArgb(199, 135, 204), adjust);               // Purple		146, 46, 155	->  168, 70, 178
                        }
                    }
                    // Images with .M in their name have pure black turned into pure white for
                    // IconTheme 4 and 104.
                    if (isBig)
                    {   // 32x32 icons have white outline?.
                        if (IconTheme == 4 || IconTheme == 104)        // Black theme.
                        {
                            ReplaceImageColor(bm, Color.FromArgb(0, 0, 0), Color.FromArgb(255, 255, 255));                           // Black to white.
                        }
                    }
                }
                return bm;
            }, (e) =>
            {
                // On failure, the requested image name is attached to the exception as context.
                IxmeRa.Stdlib.Exceptions.AddContext(e, "Image", image);
            }, false);
        }

        /// <summary>
        /// Recolours in place every pixel whose red, green and blue match colOld exactly, whatever
        /// its alpha. That alpha is scaled by transparencyAdjustment and capped at 255. With 1.3,
        /// alpha 100 becomes 130 and alpha 200 becomes 255; an adjustment of 0 makes the pixel
        /// fully transparent.
        /// </summary>
        void ReplaceImageColor(Bitmap bm, Color colOld, Color colNew, float transparencyAdjustment = 1.0f)
        {
            for (int y = 0; y < bm.Height; y++)
            {
                for (int x = 0; x < bm.Width; x++)
                {
                    Color col = bm.GetPixel(x, y);
                    if (col.R == colOld.R && col.B == colOld.B && col.G == colOld.G)
                    {
                        col = Color.FromArgb((int)Math.Min(col.A * transparencyAdjustment, 255f), colNew.R, colNew.G, colNew.B);
                        bm.SetPixel(x, y, col);
                    }
                }
            }
        }

        /// <summary>
        /// Exchanges two colours in one pass, so a pixel changed from col1 to col2 is not changed
        /// back. Each pixel takes the alpha adjustment of the colour it becomes, capped at 255.
        /// Every pixel is written back, whether it changed or not.
        /// </summary>
        void SwapImageColors(Bitmap bm, Color col1, Color col2, float transparencyAdjustment1 = 1.0f, float transparencyAdjustment2 = 1.0f)
        {
            for (int y = 0; y < bm.Height; y++)
            {
                for (int x = 0; x < bm.Width; x++)
                {
                    Color col = bm.GetPixel(x, y);
                    if (col.R == col1.R && col.B == col1.B && col.G == col1.G)
                    {
                        col = Color.FromArgb((int)Math.Min(col.A * transparencyAdjustment2, 255f), col2.R, col2.G, col2.B);
                    }
                    else if (col.R == col2.R && col.B == col2.B && col.G == col2.G)
                    {
                        col = Color.FromArgb((int)Math.Min(col.A * transparencyAdjustment1, 255f), col1.R, col1.G, col1.B);
                    }
                    bm.SetPixel(x, y, col);
                }
            }
        }
        

        /// <summary>
        /// Office passes in the ribbon object once the customUI loads. Storing it lets SetTheme
        /// invalidate the ribbon later, and invalidating it at once makes Office query the
        /// callbacks again.
        /// </summary>
        public void IxmeRaRibbon_OnLoad(IRibbonUI ribbon)
        {
            _ribbonApplication.Ribbon = ribbon;
            ribbon.Invalidate();
        }

        #endregion

        #region Command invocation

        /// <summary>
        /// Adds a check that the caller is on the UI thread recorded in tIDUI, comparing native
        /// thread ids. On any other thread it throws NotSupportedException, whose message carries
        /// both the native and the managed ids.
        /// </summary>
        public override void EnsureCOMThreadState()
        {
            base.EnsureCOMThreadState();
            int threadID = Kernel.GetCurrentThreadId();
            if (tIDUI != threadID)
            {
                throw new NotSupportedException(string.Format("Unexpectedly executing on non UI thread (UI={0} Current={1}) (Managed UI={2} Current={3}).", tIDUI, threadID, threadUI.ManagedThreadId, Thread.CurrentThread.ManagedThreadId));
            }
        }

        /// <summary>
        /// Turns Excel not being ready into an error shown to the user instead of running the
        /// command.
        /// </summary>
        void CheckExcelIsNotModal()
        {
            if (!Excel.Application.Instance.IsReady)
            {
                throw new ApplicationUserException("You cannot use this command at the moment. Close any open dialog box then try again.");
            }
        }

        /// <summary>
        /// Runs a command under the exception guard: Excel must be ready, a licence is acquired
        /// when acquire is true, then the code runs and the UI state is refreshed. If the licence
        /// is refused, the code is skipped, UpdateUIState is not called and default(T) is returned,
        /// which is false for bool.
        /// </summary>
        public T Execute<T>(ExecuteWrapperCode<T> code, bool acquire = true, Exceptions.AddContextHandler addContextHandler = null)
        {
            return Exceptions.GuardUnexpectedExceptions<T>(() =>
            {
                CheckExcelIsNotModal();

                if (!acquire || AcquireLicence())
                {
                    T result = code();
                    UpdateUIState();
                    return result;
                }
                return default(T);
            }, addContextHandler);
        }

        /// <summary>
        /// Follows the same order as the generic form, without a result.
        /// </summary>
        public void Execute(ExecuteWrapperCode code, bool acquire = true, Exceptions.AddContextHandler addContextHandler = null)
        {
            Exceptions.GuardUnexpectedExceptions(() =>
            {
                CheckExcelIsNotModal();

                if (!acquire || AcquireLicence())
                {
                    code();
                    UpdateUIState();
                }
            }, addContextHandler);
        }

        /// <summary>
        /// A control id that FindControl cannot resolve yields false, so its action runs without
        /// acquiring a licence.
        /// </summary>
        bool ShouldAcquire(IRibbonControl control)
        {
            RibbonControl rc = _ribbonApplication.FindControl(control.Id);
            return rc != null && rc._definition.AcquireLicence;
        }

        /// <summary>
        /// Button callbacks funnel into DespatchOnAction with no selected control.
        /// </summary>
        public void IxmeRaRibbon_OnAction(IRibbonControl control)
        {
            Execute(() => _ribbonApplication.DespatchOnAction(control, null), ShouldAcquire(control), (e) =>
            {
                IxmeRa.Stdlib.Exceptions.AddContext(e, "Id", control.Id);
            });
        }

        /// <summary>
        /// selectedId is resolved to a control and passed to DespatchOnAction, and it may be null
        /// when the id is unknown. selectedIndex is only recorded as exception context, alongside
        /// both ids.
        /// </summary>
        public void IxmeRaRibbon_OnActionWithIndex(IRibbonControl control, string selectedId, int selectedIndex)
        {
            Execute(() => _ribbonApplication.DespatchOnAction(control, _ribbonApplication.FindControl(selectedId)), ShouldAcquire(control), (e) =>
            {
                IxmeRa.Stdlib.Exceptions.AddContext(IxmeRa.Stdlib.Exceptions.AddContext(IxmeRa.Stdlib.Exceptions.AddContext(e, "Id", control.Id), "SelectedId", selectedId), "SelectedIndex", selectedIndex);
            });
        }

        /// <summary>
        /// The toggle state reaches only the exception context. DespatchOnAction gets no selected
        /// control, the same as for a plain button.
        /// </summary>
        public void IxmeRaRibbon_OnActionWithState(IRibbonControl control, bool state)
        {
            Execute(() => _ribbonApplication.DespatchOnAction(control, null), ShouldAcquire(control), (e) =>
            {
                IxmeRa.Stdlib.Exceptions.AddContext(IxmeRa.Stdlib.Exceptions.AddContext(e, "Id", control.Id), "State", state);
            });
        }
        
        /// <summary>
        /// The visible, enabled and state queries go straight to _ribbonApplication under the
        /// exception guard, with the control id added as context on failure. Unlike actions, they
        /// skip the readiness and licence checks.
        /// </summary>
        public bool IxmeRaRibbon_GetVisible(IRibbonControl control)
        {
            return Exceptions.GuardUnexpectedExceptions<bool>(() =>
            {
                return _ribbonApplication.GetVisible(control);

            }, (e) =>
            {
                IxmeRa.Stdlib.Exceptions.AddContext(e, "Id", control.Id);
            }, false);
        }

        public bool IxmeRaRibbon_GetEnabled(IRibbonControl control)
        {
            return Exceptions.GuardUnexpectedExceptions<bool>(() =>
            {
                return _ribbonApplication.GetEnabled(control);

            }, (e) =>
            {
                IxmeRa.Stdlib.Exceptions.AddContext(e, "Id", control.Id);
            }, false);
        }

        public bool IxmeRaRibbon_GetState(IRibbonControl control)
        {
            return Exceptions.GuardUnexpectedExceptions<bool>(() =>
            {
                return _ribbonApplication.GetState(control);

            }, (e) =>
            {
                IxmeRa.Stdlib.Exceptions.AddContext(e, "Id", control.Id);
            }, false);
        }

        #endregion

        #region Commands
        
        #endregion

        #region Kludges

        /// <summary>
        /// Shows the welcome page, then increments ShowWelcomeHelpCount and saves the settings so
        /// the count persists.
        /// </summary>
        public void ShowWelcomeHelpOnStartup()
        {
            ShowWelcomeHelp("/welcome/Welcome.html");
            Settings.Default.ShowWelcomeHelpCount++;
            Settings.Default.Save();
        }

        public void ShowExamples()
        {
            ShowWelcomeHelp("/welcome/Examples.html");
        }
        
        /// <summary>
        /// Creates a help window over UserGuide.chm on first use and reuses it afterwards. This
        /// window is separate from the one ShowHelp creates over the same file. It runs through
        /// Execute without acquiring a licence.
        /// </summary>
        public void ShowWhatsNew()
        { 
            Execute(() =>
            {
                if (_helpWhatsNew == null)
                {   // Use default filename.
                    _helpWhatsNew = new HtmlHelpWindow(Path.Combine(Directory, "UserGuide.chm"), "Ixmera User Guide", 800, 2) { PercentWidth = 25, MinWidth = 320, MaxWidth = 550 };
                }
                _helpWhatsNew.Show("/History.html");

            }, false);
        }
        
        /// <summary>
        /// The welcome window is created once over Welcome.chm, and a null topic opens the welcome
        /// page. Unlike the other help methods, this one does not go through Execute, so there is
        /// no readiness check.
        /// </summary>
        private void ShowWelcomeHelp(string topic = null)
        {
            if (_helpWelcome == null)
            {   // Use default filename.
                _helpWelcome = new HtmlHelpWindow(Path.Combine(Directory, "Welcome.chm"), "Ixmera quick-start guide", 370, 32){ ResizeApplicationAlongside = true, PercentWidth = 25, MaxWidth = 500 };
            }
            _helpWelcome.Show(topic ?? "/welcome/Welcome.html");
        }

        /// <summary>
        /// The home page is looked up by the active edition on every call and shown. The HomeURL
        /// stored on the window stays the one in effect when the window was first created.
        /// </summary>
        public void ShowTutorials()
        {
            Execute(() =>
            {
                // Edition specific tutorials.
                string home = helpTutorials[(int)LicenceManager.Active.Edition];
                if (_helpTutorials == null)
                {   // Use default filename.
                    _helpTutorials = new HtmlHelpWindow(Path.Combine(Directory, "Tutorials.chm"), "Ixmera Tutorials", 370, 32) { ResizeApplicationAlongside = true, HomeURL = home, PercentWidth = 25, MaxWidth = 500 };
                }
                _helpTutorials.Show(home);
            }, false);
        }
        
        /// <summary>
        /// The contents and index files are chosen by edition only when the window is first
        /// created; a contents name N gives N.hhc and N.hhk. A non-empty topic is shown directly,
        /// and a null or empty topic shows the table of contents.
        /// </summary>
        public void ShowHelp(string topic = null)
        {
            Execute(() =>
            {
                if (_helpUserGuide == null)
                {   // Use default filename.
                    // Edition specific user guides.
                    string contents = helpContents[(int)LicenceManager.Active.Edition];
                    _helpUserGuide = new HtmlHelpWindow(Path.Combine(Directory, "UserGuide.chm"), "Ixmera User Guide", 800, 0x00000520) { HomeURL = "/topics/WhatIsIxmeRa.html", ContentsURL = contents + ".hhc", IndexURL = contents + ".hhk" };
                }
                if (!string.IsNullOrEmpty(topic))
                {
                    _helpUserGuide.Show(topic);
                }
                else
                {
                    _helpUserGuide.ShowTOC();
                }
            }, false);
        }
        
        #endregion

        #region IKeyboardShortcutHandler

        /// <summary>
        /// The keyboard and message hooks do nothing, and WantKeyboardShortcut answers 0 for every
        /// key.
        /// </summary>
        public void OnKeyboardShortcut(int vk)
        {
        }

        #endregion

        #region IMessageHandler

        public int WantKeyboardShortcut(int vk)
        {
            return 0;
        }

        public void OnExcelWorkspaceResize(System.IntPtr hwnd)
        {
        }

        public void OnMessage(IntPtr h, int message, IntPtr lParam, IntPtr wParam)
        {
        }

        #endregion

        // Method to despatch help links on HTML pages (as the http protocol is unused).

        public override void ProcessHelpCommand(HtmlHelpWindow htmlHelpWindow, string command, string page)
        {
            // Help-page commands are ignored unless startup succeeded, and a null command does
            // nothing. Everything runs through Execute without a licence, with the command and the
            // page attached to any exception.
            if (_startupSucceeded)
            {
                Execute(() =>
                {
                    if (command != null)
                    {
                        if (command.StartsWith("openFile="))
                        {   // Opens an example file.
                            // Skips the nine characters of openFile=, unescapes the rest and
                            // resolves it against the add-in directory. For example,
                            // openFile=Examples%2FSales.xlsx gives the full path of
                            // Examples\Sales.xlsx under Directory.
                            string filename = Uri.UnescapeDataString(command.Substring(9));
                            string fullpath = Path.Combine(Directory, filename);
                            fullpath = Path.GetFullPath(fullpath);

                            // As opening the Excel workbook will push the dialogs behind the Excel window, 
                            // capture the positions and restore them afterwards.
                            RECT bounds = new RECT();
                            User.GetWindowRect(MainWindow.Handle, ref bounds);

                            // If the workbook is already open, it is closed without saving, so the
                            // example always reopens from disk and any unsaved edits in it are
                            // lost.
                            Workbook wkbook = Excel.Application.Instance.FindOpenWorkbook(fullpath);
                            {
                                if (!wkbook.IsNull)
                                {
                                    wkbook.Close(false);
                                }
                            }
                            // Opening the workbook, restoring the main window to the bounds
                            // captured earlier, and activating IxmeRa3 on the ribbon all sit in
                            // one ignored block. A failure while opening therefore skips the rest
                            // without reporting an error.
                            Exceptions.Ignore(() =>
                            {
                                wkbook = Excel.Application.Instance.OpenWorkbook(fullpath);

                                // Restore dialog.
                                User.SetWindowPos(MainWindow.Handle, IntPtr.Zero, bounds.left, bounds.top, bounds.Width, bounds.Height, 0);
                            
                                // Make sure our ribbon is open.
                                _ribbonApplication.Activate("IxmeRa3");

                                // Avoids a white page on plain text when clicking links.
                                if (Excel.Application.Instance.MajorVersion > 14)
                                {
                                    htmlHelpWindow.OnOpen();
                                }
                            });
                        }
                        else
                        {   // Do HTML command in UI thread.
                            // Other commands are posted to the UI thread, where ShowTutorials and
                            // ShowHelp go through Execute again. Unknown commands are ignored.
                            BeginInvokeUIThread(() =>
                            {
                                switch (command)
                                {
                                    case "__showTutorials":
                                        ShowTutorials();
                                        break;

                                    case "__showExamples":
                                        ShowExamples();
                                        break;

                                    default:
                                        if (command.StartsWith("__showUserGuide"))
                                        {
                                            string topic = command.Substring(15); // "__showUserGuide".Length

                                            // Brackets around the topic are removed and .html is
                                            // added when missing, so
                                            // __showUserGuide(topics/Charts) becomes
                                            // topics/Charts.html. A bare __showUserGuide leaves an
                                            // empty topic, which shows the table of contents.
                                            if (topic.Length > 1 && topic[0] == '(' && topic[topic.Length - 1] == ')')
                                            {   // A topic have been specified so just passthrough.
                                                topic = topic.Substring(1, topic.Length - 2);
                                            }
                                            
                                            if (topic.Length > 1 && !topic.EndsWith(".html"))
                                            {   // Guide the user to the correct topic.
                                                topic += ".html";
                                            }
                                            
                                            ShowHelp(topic);
                                        }
                                        break;
                                }
                            });
                        }
                    }
                }, false, (e) =>
                {
                    IxmeRa.Stdlib.Exceptions.AddContext(IxmeRa.Stdlib.Exceptions.AddContext(e, "Command", command), "Page", page);
                });
            }
        }
    }
}
