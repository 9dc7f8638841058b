/*
 * Provides a small glyph button that opens a popup menu of options for the variables an associated
 * selector control operates on. The menu offers measurement-scale toggles, dialogs for number
 * format, categories, sort order, colors/symbols and scale, a transform drop-down, and optional
 * caller-supplied toggles at the top. The menu is built once when the control is constructed.
 * UpdateMenuState then recomputes every button's pressed, enabled and visible state from the
 * selector's current variables, before each showing and after each change. The menu opens from a
 * left or right click on the button, or from a right-click on the selector control itself.
 */
using System;
using Elegant.Ui;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using SystemRectangle = System.Drawing.Rectangle;
using Control = System.Windows.Forms.Control;
using FlatStyle = Elegant.Ui.FlatStyle;
using IxmeRa.UI.Windows.Properties;
using Resources = IxmeRa.UI.Windows.Properties.Resources;
using IxmeRa.Stdlib.UI;

namespace IxmeRa.UI.Windows.Controls
{
    [System.ComponentModel.DesignerCategory("Code")]
    public class VariableSelectorOptionsControl : ButtonControl
    {
        /// <summary>
        /// Selector whose OperateOn variables the menu reads and changes, whose SelectionList is
        /// edited by transforms, and which is repainted after each change; only the second
        /// constructor assigns it.
        /// </summary>
        private readonly IVariableSelectorOptionsControl _vsoc;
        private Separator _additionalItemsSeparator;
        private Separator ddTransformSeparator;
        private ToggleButton tbNominal,
            tbOrdinal,
            tbInterval,
            tbRatio,
            tbAbsolute,
            tbCategories,
            tbAssignColorSymbol,
            tbSetSortOrder,
            tbSetScale,
            tbNumberFormat;
        private DropDownControl ddTransform;
        /// <summary>
        /// Set while UpdateMenuState writes ddTransform.SelectedIndex, so that the
        /// SelectedIndexChanged handler ignores this programmatic change and does not call
        /// SetTransform.
        /// </summary>
        private bool _updatingMenuState;
        private MenuItem[] AdditionalItems;
        /// <summary>
        /// A caller-defined toggle. CreateMenu fills in Button; Click runs once per operated
        /// variable; the button is pressed if GetChecked returns true for any variable; a null
        /// Visible means the item is always shown.
        /// </summary>
        public class MenuItem
        {
            public string Label;
            public ToggleButton Button;
            public delegate bool GetCheckedHandler(Variable variable);
            public GetCheckedHandler GetChecked;
            public delegate void ClickHandler(Variable variable);
            public ClickHandler Click;
            public delegate bool VisibleHandler();
            public VisibleHandler Visible;
        }
        /// <summary>
        /// Builds the whole menu immediately, so every toggle field exists before UpdateMenuState
        /// can touch it; the 20x20 size is scaled from 96 DPI.
        /// </summary>
        public VariableSelectorOptionsControl(MenuItem[] additionalItems = null)
        {
            FlatStyle = FlatStyle.System;
            Size = IxmeRa.Stdlib.UI.UI.ScaleFrom96DPI(new Size(20, 20));
            DefaultSmallImage = Resources.VariableGlyph;
            ImageAlign = ContentAlignment.MiddleCenter;

            AdditionalItems = additionalItems;
            CreateMenu();
        }
        /// <summary>
        /// Chains to the other constructor so the menu already exists, then listens for right
        /// mouse-down on the selector; vsoc must be a Control because it is cast to one here and
        /// elsewhere.
        /// </summary>
        public VariableSelectorOptionsControl(IVariableSelectorOptionsControl vsoc, MenuItem[] additionalItems = null)
            : this(additionalItems)
        {
            _vsoc = vsoc;
            ((Control)vsoc).MouseDown += Control_MouseDown;
        }
        /// <summary>
        /// Disposes the popup menu created in CreateMenu and nulls the field, so a repeated Dispose
        /// call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (pm != null)
            {
                pm.Dispose();
                pm = null;
            }
        }
        private void Control_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) // right-click menu
                ShowMenu(e.Location, (Control)_vsoc);
        }
        /// <summary>
        /// location is in relativeTo's client coordinates and is converted to a screen point. If
        /// the menu would cross the screen's right edge, the point shifts left by the menu width;
        /// e.g. right edge 1920, X 1850, width 200 gives 2050 &gt; 1920, so X becomes 1650.
        /// Crossing the bottom shifts it up by the menu height plus heightAbove.
        /// </summary>
        private void ShowMenu(Point location, Control relativeTo, int heightAbove = 0)
        {
            UpdateMenuState(); // update the state of the check-boxes and buttons
            pm.PlacementMode = PopupPlacementMode.MousePoint;
            // The preferred popup location should always be right-down from the mouse pointer
            var loc = relativeTo.PointToScreen(location);
            var screen = Screen.FromControl(relativeTo);
            var ps = pm.PreferredSize;
            // If the preferred popup location is outside the right-bottom of the screen...
            if (loc.X + ps.Width > screen.Bounds.Right)
                loc.X -= ps.Width; // ...move the menu so it pops to the left of the mouse pointer
            if (loc.Y + ps.Height > screen.Bounds.Bottom)
                loc.Y -= ps.Height + heightAbove; // ...move the menu so it pops to the above of the mouse pointer
            pm.PlacementOffset = new Size(loc.X, loc.Y);
            pm.Show();
        }
        /// <summary>
        /// Items are added in this order: caller items and their separator, five scale toggles,
        /// number format, four single-variable dialogs, then the transform drop-down; each group is
        /// separated from the next.
        /// </summary>
        private void CreateMenu()
        {
            pm = new PopupMenu();
            pm.BeginInit();

            if (AdditionalItems != null)
            {
                foreach (var menuItem in AdditionalItems)
                {
                    // Copy captured by the click lambda, so each button invokes its own item's
                    // Click.
                    var im = menuItem;
                    pm.Items.Add(menuItem.Button = CreateButton(menuItem.Label, null, (a, b) =>
                    {
                        foreach (var v in _vsoc.OperateOn)
                            im.Click(v);
                        UpdateMenuState();
                        ((Control)_vsoc).Refresh();
                    }));
                }
                pm.Items.Add(_additionalItemsSeparator = new Separator());
            }

            pm.Items.Add(tbNominal = CreateButton("Nominal", N, (a, b) => SetScale(MeasurementScale.Nominal)));
            pm.Items.Add(tbOrdinal = CreateButton("Ordinal", O, (a, b) => SetScale(MeasurementScale.Ordinal)));
            pm.Items.Add(tbInterval = CreateButton("Interval", I, (a, b) => SetScale(MeasurementScale.Interval)));
            pm.Items.Add(tbRatio = CreateButton("Ratio", R, (a, b) => SetScale(MeasurementScale.Ratio)));
            pm.Items.Add(tbAbsolute = CreateButton("Absolute", C, (a, b) => SetScale(MeasurementScale.Absolute)));
            pm.Items.Add(new Separator());

            pm.Items.Add(tbNumberFormat = CreateButton("Number Format...               ", null, (a, b) =>
                ((IIxmeRaApplication)ApplicationBase.Instance).ShowNumberFormat(_vsoc.OperateOn)));
            pm.Items.Add(new Separator());
            // These dialogs take OperateOn.Variable, a single variable; UpdateMenuState enables
            // them only when exactly one variable is operated on.
            pm.Items.Add(tbCategories = CreateButton("Categories...", null, (a, b) =>
                    ((IIxmeRaApplication)ApplicationBase.Instance).ShowEditCategories(_vsoc.OperateOn.Variable)));
            pm.Items.Add(tbSetSortOrder = CreateButton("Sort Order...", null, (a, b) =>
                ((IIxmeRaApplication)ApplicationBase.Instance).ShowChangeSortOrder(_vsoc.OperateOn.Variable)));
            pm.Items.Add(tbAssignColorSymbol = CreateButton("Colors / Symbols...", null, (a, b) =>
                ((IIxmeRaApplication)ApplicationBase.Instance).ShowAssignColorSymbol(_vsoc.OperateOn.Variable)));
            pm.Items.Add(tbSetScale = CreateButton("Scale...", null, (a, b) =>
                ((IIxmeRaApplication)ApplicationBase.Instance).ShowEditScale(_vsoc.OperateOn.Variable)));

            // Item order must match the transforms array, because the selected index is used to
            // pick the transform: Identity at index 0 maps to null.
            ddTransform = new DropDownControl { LabelText = "Transform " };
            ddTransform.Items.Add(new DropDownControl.ItemData { Text = "Identity" });
            ddTransform.Items.Add(new DropDownControl.ItemData { Text = "Log 10" });
            ddTransform.Items.Add(new DropDownControl.ItemData { Text = "Ln" });
            ddTransform.Items.Add(new DropDownControl.ItemData { Text = "Square Root" });
            ddTransform.Items.Add(new DropDownControl.ItemData { Text = "Reciprocal" });
            ddTransform.Items.Add(new DropDownControl.ItemData { Text = "Exponential" });
            pm.Items.Add(ddTransformSeparator = new Separator());
            pm.Items.Add(ddTransform);
            ddTransform.SelectedIndexChanged += (sender, args) =>
            {
                if (!_updatingMenuState)
                    SetTransform(transforms[ddTransform.SelectedIndex]);
            };

            pm.EndInit();
            pm.Owner = this;
        }
        /// <summary>
        /// Every menu entry is a ToggleButton with its image on the right; the handler is attached
        /// to Click.
        /// </summary>
        private static ToggleButton CreateButton(string text, Image img, EventHandler handler)
        {
            var b = new ToggleButton { Text = text, DefaultSmallImage = img, ImageAlign = ContentAlignment.MiddleRight };
            b.UserInteractionEnabled = false;
            b.Click += handler;
            return b;
        }

        /// <summary>
        /// Parallel to the drop-down items. Null means untransformed, and Array.IndexOf maps a
        /// variable's transform back to a drop-down index.
        /// </summary>
        private static readonly Transformation[] transforms = new Transformation[]
        {
            null, FunctionTransformation.Log10, FunctionTransformation.Ln, FunctionTransformation.Sqrt,
            FunctionTransformation.Reciprocal, FunctionTransformation.Exponential
        };
        /// <summary>
        /// Converted once and shared by all instances; the Absolute toggle uses the Count icon.
        /// </summary>
        private static Image C = Resources.MeasurementScaleCount.ToBitmap();
        private static Image N = Resources.MeasurementScaleNominal.ToBitmap();
        private static Image O = Resources.MeasurementScaleOrdinal.ToBitmap();
        private static Image I = Resources.MeasurementScaleInterval.ToBitmap();
        private static Image R = Resources.MeasurementScaleRatio.ToBitmap();

        public delegate void VariableEventHandler(Variable var);
        /// <summary>
        /// Raised once per variable, after that variable's scale has been set.
        /// </summary>
        public event VariableEventHandler ScaleChanged;
        /// <summary>
        /// Applies the scale to each operated variable. The five menu buttons are the only callers
        /// and none passes None, so CanChangeScale ends up false here.
        /// </summary>
        private void SetScale(MeasurementScale s)
        {
            foreach (var v in _vsoc.OperateOn)
            {
                v.SetScale(s, true);
                v.CanChangeScale = s == MeasurementScale.None;
                if (ScaleChanged != null)
                    ScaleChanged(v);
            }
            UpdateMenuState();
            ((Control)_vsoc).Refresh();
        }
        /// <summary>
        /// Never stacks transforms. A transformed variable is replaced by a new wrapper around its
        /// underlying variable, or by the bare underlying variable when transform is null. For
        /// example, Log10(X) with Ln chosen becomes Ln(X), not Ln(Log10(X)).
        /// </summary>
        private void SetTransform(Transformation transform)
        {
            var vsl = _vsoc.SelectionList;
            foreach (var v in _vsoc.OperateOn)
            {
                // Skips variables that already have the requested transform, including
                // untransformed variables when Identity (null) is chosen.
                if ((v.IsTransformed && v.Transformed.Transform != transform) || (!v.IsTransformed && transform != null))
                {
                    var underlyingVariable = v.IsTransformed ? v.Transformed.UnderlyingVariable : v;
                    vsl.Replace(v, transform == null ? underlyingVariable : new TransformedVariable(underlyingVariable, transform));
                }
            }
            UpdateMenuState();
            ((Control)_vsoc).Refresh();
        }
        /// <summary>
        /// Clears all pressed states, then ORs in each variable's state, so a mixed selection can
        /// press several scale toggles at once. Scale and transform are read only for variables
        /// that have no source or whose source's scale is permanent. The drop-down ends up showing
        /// the last such variable's transform.
        /// </summary>
        private void UpdateMenuState()
        {
            tbNominal.Pressed = tbOrdinal.Pressed = tbInterval.Pressed = tbRatio.Pressed = tbAbsolute.Pressed = false;
            if (AdditionalItems != null)
            {
                foreach (var m in AdditionalItems)
                    m.Button.Pressed = false;
            }

            var vs = _vsoc.OperateOn;
            foreach (var v in vs)
            {
                if (v.Source == null || v.Source.IsScalePermanent)
                {   // Are we setting a scale for this variable? No, if it's going to inherit it from a filter or segment's source
                    if (v.Scale == MeasurementScale.Nominal)
                        tbNominal.Pressed = true;
                    if (v.Scale == MeasurementScale.Ordinal)
                        tbOrdinal.Pressed = true;
                    if (v.Scale == MeasurementScale.Interval)
                        tbInterval.Pressed = true;
                    if (v.Scale == MeasurementScale.Ratio)
                        tbRatio.Pressed = true;
                    if (v.Scale == MeasurementScale.Absolute)
                        tbAbsolute.Pressed = true;
                    _updatingMenuState = true;
                    try
                    {
                        ddTransform.SelectedIndex = v.IsTransformed ? Array.IndexOf(transforms, v.Transformed.Transform) : 0;
                    }
                    finally
                    {
                        _updatingMenuState = false;
                    }
                }
                if (AdditionalItems != null)
                {
                    foreach (var menuItem in AdditionalItems)
                    {
                        if (menuItem.GetChecked(v))
                            menuItem.Button.Pressed = true;
                    }
                }
            }
            // The separator is shown only if at least one caller item is visible.
            if (AdditionalItems != null)
            {
                _additionalItemsSeparator.Visible = false;
                foreach (var m in AdditionalItems)
                {
                    var visible = m.Visible == null || m.Visible();
                    m.Button.Enabled = vs.Count > 0;
                    m.Button.Visible = visible;
                    if (visible)
                        _additionalItemsSeparator.Visible = true;
                }
            }
            // Any missing variable in the selection disables number format and the single-variable
            // dialogs.
            var noMissing = !vs.Any(v => v.IsMissing);
            tbNumberFormat.Enabled = vs.Count >= 1 && noMissing;
            // Categories, sort order and colors need exactly one non-missing categorical variable;
            // the scale dialog needs one non-missing continuous variable.
            tbCategories.Enabled = tbSetSortOrder.Enabled = tbAssignColorSymbol.Enabled =
                vs.Count == 1 && noMissing && vs[0].Scale.IsCategorical();
            tbSetScale.Enabled = vs.Count == 1 && noMissing && vs[0].Scale.IsContinuous();
            tbNominal.Visible = tbOrdinal.Visible = tbRatio.Visible = tbInterval.Visible = AllowChangeType;
            // Nominal/Ordinal are allowed under All, Categorical and CategoricalAndRatio;
            // Ratio/Interval under All, Continuous and CategoricalAndRatio; Absolute additionally
            // under Ratio. So AllowedScales = Ratio enables only Absolute. All of them stay
            // disabled when no variable is selected.
            tbNominal.Enabled = tbOrdinal.Enabled = vs.Count > 0 && (AllowedScales == AllowedMeasurementScales.All ||
                AllowedScales == AllowedMeasurementScales.Categorical || AllowedScales == AllowedMeasurementScales.CategoricalAndRatio);
            tbRatio.Enabled = tbInterval.Enabled = vs.Count > 0 && (AllowedScales == AllowedMeasurementScales.All ||
                AllowedScales == AllowedMeasurementScales.Continuous || AllowedScales == AllowedMeasurementScales.CategoricalAndRatio);
            tbAbsolute.Enabled = vs.Count > 0 && (AllowedScales == AllowedMeasurementScales.All ||
                AllowedScales == AllowedMeasurementScales.Continuous || AllowedScales == AllowedMeasurementScales.Ratio
                    || AllowedScales == AllowedMeasurementScales.CategoricalAndRatio);
            // The transform drop-down and its separator follow the selector's AllowTransform; the
            // drop-down is enabled only for a single continuous variable.
            ddTransformSeparator.Visible = ddTransform.Visible = _vsoc.AllowTransform;
            if (_vsoc.AllowTransform)
                ddTransform.Enabled = vs.Count == 1 && vs[0].Scale.IsContinuous();
        }

        private bool _allowChangeType = true;
        public bool AllowChangeType
        {
            get { return _allowChangeType; }
            set { _allowChangeType = value; }
        }
        AllowedMeasurementScales _allowedScales;
        public AllowedMeasurementScales AllowedScales
        {
            get
            {
                return _allowedScales;
            }
            set
            {
                _allowedScales = value;
            }
        }
        /// <summary>
        /// A right press is reported to the base button as a left press, so a right click opens the
        /// menu just like a left click.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                e = new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta);
            base.OnMouseDown(e);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                e = new MouseEventArgs(MouseButtons.Left, e.Clicks, e.X, e.Y, e.Delta);
            base.OnMouseUp(e);
        }
        /// <summary>
        /// Toggles the popup. State is refreshed first, and FixPlacementBug is attached so the
        /// position is recomputed when the menu starts showing.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            UpdateMenuState();
            if (pm.Visible)
                pm.Hide();
            else
            {
                pm.Showing += FixPlacementBug;
                pm.Show();
            }
        }

        private PopupMenu pm;
        /// <summary>
        /// Detaches itself first, so the nested pm.Show inside ShowMenu does not re-enter it. The
        /// point (Width - menu width, Height) right-aligns the menu under the button; e.g. width 20
        /// and menu 200 give x = -180. If the menu flips up, heightAbove = Height makes Y = Height
        /// - (menuHeight + Height) = -menuHeight, so the menu ends at the button's top.
        /// </summary>
        private void FixPlacementBug(object sender, EventArgs e)
        {
            pm.Showing -= FixPlacementBug;
            ShowMenu(new Point(-pm.PreferredSize.Width + Width, Height), this, Height);
        }
    }
}
