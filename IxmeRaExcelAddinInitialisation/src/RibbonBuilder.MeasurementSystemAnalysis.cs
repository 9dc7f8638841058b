/*
 * Builds ribbon definitions for a measurement-system group and a Tasks menu. Each tooltip string,
 * button, separator, box, group and menu is stored in a field of the builder. Each Part method
 * fills a run of those fields, and container controls read fields that earlier steps assigned:
 * boxes gather buttons, the MSA group gathers boxes and separators, and the Tasks menu gathers
 * press buttons. Every control array copies the field values present when it is built. So any
 * method that builds a container must run after the methods that set its members, or the array
 * will hold nulls. Each assignment is preceded by a RibbonTrace.At call whose number is one higher
 * than the previous call's.
 */
using System;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using RibbonDefinition = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Stdlib;
using IxmeRa.Statistics;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Services;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region Ribbon

        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes a four-button vertical box and starts the Variability button. Each tooltip
            /// is assigned before the button that reads it, so SuperTip gets the new definition
            /// rather than the field's earlier value.
            /// </summary>
            internal void Part372()
            {
                RibbonTrace.At(1861);
                _3730 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the bias of a measurement system due to nonlinearity."
                };
                RibbonTrace.At(1862);
                // This is the only button in the file given an Id. Its Activate, Label and Image
                // all read "Linearity", while its Action is a dotted MSA command name.
                this._3728 = new RibbonDefinition.RibbonButton()
                {
                    Action = "MSA.CreateLinearity",
                    Activate = "Linearity",
                    Label = "Linearity",
                    SuperTip = _3730,
                    Image = "Linearity",
                    Id = "Linearity"
                };
                RibbonTrace.At(1863);
                // _3688, _3692 and _3724 are read here but not set in this method, so whatever
                // assigns them has to run first. The array keeps the references it sees at this
                // moment, so reassigning those fields later does not change this box.
                this._3686 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3688, _3692, _3724, _3728 }
                };
                RibbonTrace.At(1864);
                // Tooltip for _3738 below, which must be set first so the button's SuperTip is not
                // left with a stale or null value.
                _3740 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the measured values for each factor across the measuring interval."
                };
                RibbonTrace.At(1865);
                // _3738 is not boxed here; Part373 places it first in _3736, so Part372 has to run
                // before Part373.
                this._3738 = new RibbonDefinition.RibbonButton()
                {
                    Action = "CreateVariabilityPlot",
                    Activate = "Descriptives.VariabilityPlot",
                    Label = "Variability",
                    SuperTip = _3740,
                    Image = "VariabilityPlot"
                };
            }
            /// <summary>
            /// Builds the Scatter and Difference plot buttons and closes the plot box. The box
            /// combines those two buttons with _3738 from Part372, in the array order given.
            /// </summary>
            internal void Part373()
            {
                RibbonTrace.At(1866);
                _3744 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the measured values across the measuring interval."
                };
                RibbonTrace.At(1867);
                // Plot buttons use an Activate of the form "Descriptives.<Plot>", which
                // distinguishes them from the plain "Descriptives" used by the outlier button in
                // Part375.
                this._3742 = new RibbonDefinition.RibbonButton()
                {
                    Action = "CreateScatterPlot",
                    Activate = "Descriptives.ScatterPlot",
                    Label = "Scatter",
                    SuperTip = _3744,
                    Image = "ScatterPlotIdentity"
                };
                RibbonTrace.At(1868);
                _3748 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the difference between the measured values and the assigned value across the measuring interval."
                };
                RibbonTrace.At(1869);
                this._3746 = new RibbonDefinition.RibbonButton()
                {
                    Action = "CreateDifferencePlot",
                    Activate = "Descriptives.DifferencePlot",
                    Label = "Difference",
                    SuperTip = _3748,
                    Image = "DifferencePlotIdentity"
                };
                RibbonTrace.At(1870);
                // This box is the first item of the MSA group built in Part380, ahead of the first
                // separator.
                this._3736 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3738, _3742, _3746 }
                };
            }
            /// <summary>
            /// Adds the first separator and the single-button imprecision box. It also prepares the
            /// outlier tooltip, which is assigned here but attached in Part375; running Part375
            /// first would leave that button's SuperTip null.
            /// </summary>
            internal void Part374()
            {
                RibbonTrace.At(1871);
                // Placed in the group between the plot box _3736 and the imprecision box _3752.
                _3750 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1872);
                _3756 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the precision of the measurement system under specified conditions – conditions may include repeatability, intermediate precision, and reproducibility conditions."
                };
                RibbonTrace.At(1873);
                // The Action is EstimateVarianceComponents while the Label reads "Estimate
                // Imprecision". Code that dispatches on the Action must use the former.
                this._3754 = new RibbonDefinition.RibbonButton()
                {
                    Action = "EstimateVarianceComponents",
                    Activate = "Precision",
                    Label = "Estimate Imprecision",
                    SuperTip = _3756,
                    Image = "Precision"
                };
                RibbonTrace.At(1874);
                // A box may hold a single control; it still takes its place in the group's Items
                // list like the larger boxes.
                this._3752 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3754 }
                };
                RibbonTrace.At(1875);
                // Read by _3760 in Part375.
                _3762 = new FormattedStringDefinition()
                {
                    StringOnly = "Identify possible outliers at each level."
                };
            }
            /// <summary>
            /// Builds the three buttons that Part376 gathers into _3758: outliers, the variance
            /// claim test and the precision profile. It relies on _3762 from Part374.
            /// </summary>
            internal void Part375()
            {
                RibbonTrace.At(1876);
                this._3760 = new RibbonDefinition.RibbonButton()
                {
                    Action = "IdentifyOutliers",
                    Activate = "Descriptives",
                    Label = "Identify Outliers",
                    SuperTip = _3762,
                    Image = "DetectOutlier"
                };
                RibbonTrace.At(1877);
                _3766 = new FormattedStringDefinition()
                {
                    StringOnly = "Test the imprecision against a hypothesized value."
                };
                RibbonTrace.At(1878);
                // Shares the Activate value "Precision" with the Estimate Imprecision button
                // _3754, so both point at the same task area.
                this._3764 = new RibbonDefinition.RibbonButton()
                {
                    Action = "TestVariance",
                    Activate = "Precision",
                    Label = "Test Claim",
                    SuperTip = _3766,
                    Image = "Blank"
                };
                RibbonTrace.At(1879);
                _3770 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot a profile of the imprecision across the measuring interval and fit a model to describe the relationship as a function of measurement magnitude."
                };
                RibbonTrace.At(1880);
                // Activate "PrecisionProfile" matches the area removed by the "Precision Profile"
                // press button in Part381.
                this._3768 = new RibbonDefinition.RibbonButton()
                {
                    Action = "PlotPrecisionProfile",
                    Activate = "PrecisionProfile",
                    Label = "Profile",
                    SuperTip = _3770,
                    Image = "PrecisionProfile"
                };
            }
            /// <summary>
            /// Boxes the three buttons from Part375, adds the second separator, and builds the
            /// single-button trueness box.
            /// </summary>
            internal void Part376()
            {
                RibbonTrace.At(1881);
                // Uses the HorizontalByRow style, which differs from the Vertical style of the
                // single-button boxes around it. The Layout remains Vertical.
                this._3758 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.HorizontalByRow,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3760, _3764, _3768 }
                };
                RibbonTrace.At(1882);
                // Separates the precision boxes (_3752, _3758) from the trueness box _3774 in the
                // group.
                _3772 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1883);
                _3778 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the trueness of the measurement system."
                };
                RibbonTrace.At(1884);
                // Its Activate "Trueness" is shared by both test buttons in Part377.
                this._3776 = new RibbonDefinition.RibbonButton()
                {
                    Action = "EstimateBias",
                    Activate = "Trueness",
                    Label = "Estimate Bias",
                    SuperTip = _3778,
                    Image = "Bias"
                };
                RibbonTrace.At(1885);
                this._3774 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3776 }
                };
            }
            /// <summary>
            /// Builds the equality and equivalence test buttons for bias and pairs them in a
            /// HorizontalByRow box. Neither button sets an Image.
            /// </summary>
            internal void Part377()
            {
                RibbonTrace.At(1886);
                _3784 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the mean and assigned value differs."
                };
                RibbonTrace.At(1887);
                this._3782 = new RibbonDefinition.RibbonButton()
                {
                    Action = "TestBiasEquality",
                    Activate = "Trueness",
                    Label = "Test Equality",
                    SuperTip = _3784
                };
                RibbonTrace.At(1888);
                _3788 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the mean and assigned value is equivalent."
                };
                RibbonTrace.At(1889);
                this._3786 = new RibbonDefinition.RibbonButton()
                {
                    Action = "TestBiasEquivalence",
                    Activate = "Trueness",
                    Label = "Test Equivalence",
                    SuperTip = _3788
                };
                RibbonTrace.At(1890);
                // Follows _3774 in the group's item list.
                this._3780 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.HorizontalByRow,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3782, _3786 }
                };
            }
            /// <summary>
            /// Builds the linearity box and the Fit Model button. That button is boxed only in
            /// Part379, so Part378 must run before Part379.
            /// </summary>
            internal void Part378()
            {
                RibbonTrace.At(1891);
                _3794 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the linearity of the measurement system."
                };
                RibbonTrace.At(1892);
                // Shares Activate, Label and Image with _3728 from Part372 but runs
                // EstimateLinearity rather than MSA.CreateLinearity.
                this._3792 = new RibbonDefinition.RibbonButton()
                {
                    Action = "EstimateLinearity",
                    Activate = "Linearity",
                    Label = "Linearity",
                    SuperTip = _3794,
                    Image = "Linearity"
                };
                RibbonTrace.At(1893);
                this._3790 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3792 }
                };
                RibbonTrace.At(1894);
                _3800 = new FormattedStringDefinition()
                {
                    StringOnly = "Fit a model to describe the relationship between the measured values and the assigned reference values. "
                };
                RibbonTrace.At(1895);
                // No Image is set. Its Activate "Fit" pairs with the "Fit Model" press button in
                // Part381.
                this._3798 = new RibbonDefinition.RibbonButton()
                {
                    Action = "CreateFit",
                    Activate = "Fit",
                    Label = "Fit Model",
                    SuperTip = _3800
                };
            }
            /// <summary>
            /// Builds the Adjust Interval button and pairs it with _3798 in a HorizontalByRow box.
            /// It then adds the third separator and the detection tooltip used in Part380.
            /// </summary>
            internal void Part379()
            {
                RibbonTrace.At(1896);
                _3804 = new FormattedStringDefinition()
                {
                    StringOnly = "Adjust the measuring interval across which the relationship between the methods is linear."
                };
                RibbonTrace.At(1897);
                // Unlike the other analysis buttons here, this one sets no Activate value, only an
                // Action.
                this._3802 = new RibbonDefinition.RibbonButton()
                {
                    Action = "AdjustMeasuringInterval",
                    Label = "Adjust Interval",
                    SuperTip = _3804,
                    Image = "MeasuringInterval"
                };
                RibbonTrace.At(1898);
                this._3796 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.HorizontalByRow,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3798, _3802 }
                };
                RibbonTrace.At(1899);
                // Divides the trueness and linearity section from the detection box _3808.
                _3806 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1900);
                _3812 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the limit of detection, and/or lower limit of quantitation of the measurement system."
                };
            }
            /// <summary>
            /// Builds the detection box, then assembles the MSA group, then starts the Tasks menu's
            /// press buttons. The group must come after every box and separator it lists, which are
            /// set from Part373 through this method.
            /// </summary>
            internal void Part380()
            {
                RibbonTrace.At(1901);
                this._3810 = new RibbonDefinition.RibbonButton()
                {
                    Action = "EstimateLoD",
                    Activate = "DetectionCapability",
                    Label = "Detection Capability",
                    SuperTip = _3812,
                    Image = "LoD"
                };
                RibbonTrace.At(1902);
                this._3808 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3810 }
                };
                RibbonTrace.At(1903);
                // The three separators split the items into four runs: the plots (_3736);
                // precision (_3752, _3758); trueness, linearity and fit (_3774 to _3796); and
                // detection (_3808). _3686 from Part372 is not among these items.
                this._3734 = new RibbonDefinition.RibbonGroup()
                {
                    AutoScale = true,
                    Items = new RibbonDefinition.RibbonControl[]
                    {
                        _3736,
                        _3750,
                        _3752,
                        _3758,
                        _3772,
                        _3774,
                        _3780,
                        _3790,
                        _3796,
                        _3806,
                        _3808
                    },
                    Label = "MSA",
                    Image = ""
                };
                RibbonTrace.At(1904);
                // Press buttons for the Tasks menu. Each Action names a Remove…Task command, and
                // each label names one of the task areas the analysis buttons above activate.
                this._3820 = new RibbonDefinition.RibbonPressButton()
                {
                    Action = "RemoveDescriptivesTask",
                    Label = "Descriptives"
                };
                RibbonTrace.At(1905);
                this._3822 = new RibbonDefinition.RibbonPressButton()
                {
                    Action = "RemovePrecisionTask",
                    Label = "Precision"
                };
            }
            /// <summary>
            /// Builds the last four press buttons and the separator that divides them from Reset in
            /// the Tasks menu.
            /// </summary>
            internal void Part381()
            {
                RibbonTrace.At(1906);
                this._3824 = new RibbonDefinition.RibbonPressButton()
                {
                    Action = "RemovePrecisionProfileTask",
                    Label = "Precision Profile"
                };
                RibbonTrace.At(1907);
                this._3826 = new RibbonDefinition.RibbonPressButton()
                {
                    Action = "RemoveTruenessTask",
                    Label = "Trueness"
                };
                RibbonTrace.At(1908);
                this._3828 = new RibbonDefinition.RibbonPressButton()
                {
                    Action = "RemoveFitTask",
                    Label = "Fit Model"
                };
                RibbonTrace.At(1909);
                this._3830 = new RibbonDefinition.RibbonPressButton()
                {
                    Action = "RemoveDetectionCapabilityTask",
                    Label = "Detection Capability"
                };
                RibbonTrace.At(1910);
                // Sits between the six removal press buttons and the Reset button in the menu's
                // item list.
                _3832 = new RibbonDefinition.RibbonSeparator();
            }
            /// <summary>
            /// Builds the Reset button and the menu's tooltip, then the Tasks menu and its wrapping
            /// box. This depends on press buttons and a separator assigned in Part380 and Part381.
            /// </summary>
            internal void Part382()
            {
                RibbonTrace.At(1911);
                _3836 = new FormattedStringDefinition()
                {
                    StringOnly = "Reset the analysis to the saved defaults."
                };
                RibbonTrace.At(1912);
                // A plain button, not a press button, with no Activate and no Image set.
                this._3834 = new RibbonDefinition.RibbonButton()
                {
                    Action = "ResetDefaultTasks",
                    Label = "Reset",
                    SuperTip = _3836
                };
                RibbonTrace.At(1913);
                _3838 = new FormattedStringDefinition()
                {
                    StringOnly = "Remove plots, estimators and tests from the analysis."
                };
                RibbonTrace.At(1914);
                // The menu lists the six press buttons in the order they were created, then the
                // separator, then Reset. Each entry must already be assigned when this array is
                // built.
                this._3818 = new RibbonDefinition.RibbonMenu()
                {
                    Items = new RibbonDefinition.RibbonControl[]
                    {
                        _3820,
                        _3822,
                        _3824,
                        _3826,
                        _3828,
                        _3830,
                        _3832,
                        _3834
                    },
                    Label = "Tasks",
                    SuperTip = _3838,
                    Image = "Tasks"
                };
                RibbonTrace.At(1915);
                // A single-item vertical box wraps the menu. This is the last field assigned by
                // these methods.
                this._3816 = new RibbonDefinition.RibbonBox()
                {
                    Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonDefinition.RibbonBox.Layouts.Vertical,
                    Items = new RibbonDefinition.RibbonControl[] { _3818 }
                };
            }
        }

        #endregion
    }
}
