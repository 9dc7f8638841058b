/*
 * Builds the ribbon controls for the method-comparison analyses as plain definition objects, and
 * finishes the Fit Model task that comes before them. Each Part method assigns builder fields in a
 * fixed sequence: tooltip strings first, then the buttons and separators that use them, and last
 * the menus, boxes, groups and tasks whose item arrays collect those fields. Arrays and SuperTip
 * properties read a field's value at the moment they are constructed, so the Part methods must run
 * in ascending order. Several Parts assign a tooltip as their last step, and the button that uses
 * it is created at the start of the next Part. Each statement is preceded by a RibbonTrace.At call
 * whose argument rises by one per statement, from 1681 to 1740.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using OfficeX = Microsoft.Office.Core;

using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.Analyses;

using UI = IxmeRa.UI.Windows;
using Excel = IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Analyses.FitModel;

using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses.MethodComparison;

using RibbonDefinition = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using System.Windows.Forms;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    ///     Class wrapper around the functions responsible for setup of the whole addin, including
    ///     all the analyses and the Excel ribbon.
    /// </summary>
    public partial class Initialisation : IInitialisation
    {

        /// <summary>Encapsulates the building of the entire ribbon structure.</summary>
        private sealed partial class RibbonBuilder
        {
            #region Controls

            /// <summary>
            /// Closes the Fit Model definition and then opens the method-comparison controls. The
            /// group _3310 collects eight controls, and the task _2984 lists nine groups that end
            /// with _3310. _2896 binds that task and _2898 to FitModelAnalysisController as its
            /// ContextType. Every field named in these arrays must already hold its control when
            /// this runs, or the array keeps a null entry.
            /// </summary>
            internal void Part336()
            {
                RibbonTrace.At(1681); _3310 = new RibbonDefinition.RibbonGroup { AutoScale = true, Items = new RibbonDefinition.RibbonControl[] { _3312, _3318, _3320, _3326, _3336, _3338, _3348, _3350 }, Label = "Fit Model", Image = "FitModel" };
                RibbonTrace.At(1682); _2984 = new RibbonDefinition.RibbonTask { Groups = new RibbonDefinition.RibbonControl[] { _2986, _3082, _3100, _3118, _3160, _3174, _3202, _3234, _3310 }, Id = "Task" };
                RibbonTrace.At(1683); _2896 = new RibbonDefinition { ContextType = typeof(FitModelAnalysisController), Id = "FitModel", Controls = _2898, Task = _2984 };
                RibbonTrace.At(1684); _3378 = new FormattedStringDefinition { StringOnly = "Plot the measured values of the two methods against each other." };
                // This is the first of the eighteen entries of the Method Comparison menu
                // assembled in Part343. Its tooltip _3378 is assigned on the line above, so
                // SuperTip receives the string rather than null.
                RibbonTrace.At(1685); _3376 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateScatterPlot", Label = "Scatterplot", SuperTip = _3378, Image = "ScatterPlotIdentity" };
            }

            internal void Part337()
            {
                RibbonTrace.At(1686); _3382 = new FormattedStringDefinition { StringOnly = "Plot the differences between the measured values of the two methods." };
                RibbonTrace.At(1687); _3380 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateDifferencePlot", Label = "Differences", SuperTip = _3382, Image = "DifferencePlotIdentity" };
                RibbonTrace.At(1688); _3386 = new FormattedStringDefinition { StringOnly = "Plot the folded empirical CDF of the differences between the measured values of the two methods." };
                RibbonTrace.At(1689); _3384 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateMountainPlot", Label = "Mountain", SuperTip = _3386, Image = "MountainPlot" };
                // This labelled separator sits just before the mean and median buttons in the
                // menu's item array, heading that section.
                RibbonTrace.At(1690); _3388 = new RibbonDefinition.RibbonSeparator { Label = "Average Bias Estimators" };
            }

            internal void Part338()
            {
                RibbonTrace.At(1691); _3392 = new FormattedStringDefinition { StringOnly = "Estimate the mean difference between the two methods." };
                // Both bias buttons share Action CreateDZFit and Activate DonZFit, and differ only
                // in Value, Mean or Median. One action therefore serves several estimators, chosen
                // through Value.
                RibbonTrace.At(1692); _3390 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateDZFit", Value = "Mean", Activate = "DonZFit", Label = "Mean Difference", SuperTip = _3392 };
                RibbonTrace.At(1693); _3396 = new FormattedStringDefinition { StringOnly = "Estimate the median difference between the two methods." };
                RibbonTrace.At(1694); _3394 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateDZFit", Value = "Median", Activate = "DonZFit", Label = "Median Difference", SuperTip = _3396 };
                // This unlabelled separator divides the bias buttons from the regression buttons
                // in the first menu.
                RibbonTrace.At(1695); _3398 = new RibbonDefinition.RibbonSeparator();
            }

            internal void Part339()
            {
                RibbonTrace.At(1696); _3402 = new FormattedStringDefinition { StringOnly = "Estimate the relationship between the methods using linear regression.\r\n\r\nAssumes the X method is measured without error, or with very little error relative to the Y method." };
                // All five regression buttons use Action CreateXYFit with Activate YonXFit. Value
                // selects OrdinaryLS, WeightedLS, OrdinaryDeming, WeightedDeming or PassingBablok.
                RibbonTrace.At(1697); _3400 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateXYFit", Value = "OrdinaryLS", Activate = "YonXFit", Label = "Ordinary Least Squares", SuperTip = _3402 };
                RibbonTrace.At(1698); _3406 = new FormattedStringDefinition { StringOnly = "Estimate the relationship between the methods using weighted linear regression.\r\n\r\nAssumes the X method is measured without error, or with very little error relative to the Y method." };
                RibbonTrace.At(1699); _3404 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateXYFit", Value = "WeightedLS", Activate = "YonXFit", Label = "Weighted Least Squares", SuperTip = _3406 };
                // This tooltip belongs to the Ordinary Deming button, which is created only at the
                // start of Part340, so Part339 must run before Part340.
                RibbonTrace.At(1700); _3410 = new FormattedStringDefinition { StringOnly = "Estimate the relationship between the methods using ordinary Deming regression.\r\n\r\nAssumes the methods exhibit constant SD across the measuring interval." };
            }

            internal void Part340()
            {
                RibbonTrace.At(1701); _3408 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateXYFit", Value = "OrdinaryDeming", Activate = "YonXFit", Label = "Ordinary Deming", SuperTip = _3410 };
                RibbonTrace.At(1702); _3414 = new FormattedStringDefinition { StringOnly = "Estimate the relationship between the methods using weighted Deming regression.\r\n\r\nAssumes the methods exhibit constant CV across the measuring interval." };
                RibbonTrace.At(1703); _3412 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateXYFit", Value = "WeightedDeming", Activate = "YonXFit", Label = "Weighted Deming", SuperTip = _3414 };
                RibbonTrace.At(1704); _3418 = new FormattedStringDefinition { StringOnly = "Estimate the relationship between the methods using Passing & Bablok regression.\r\n\r\nAssumes the ratio of the errors is equal to slope²." };
                RibbonTrace.At(1705); _3416 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateXYFit", Value = "PassingBablok", Activate = "YonXFit", Label = "Passing-Bablok", SuperTip = _3418 };
            }

            internal void Part341()
            {
                // Opens the agreement section. Both limit-of-agreement buttons call CreateLoA with
                // Activate DonZFit and select BlandAltman or Percentile through Value, while their
                // labels read Bland-Altman and Quantiles.
                RibbonTrace.At(1706); _3420 = new RibbonDefinition.RibbonSeparator { Label = "Agreement Estimators" };
                RibbonTrace.At(1707); _3424 = new FormattedStringDefinition { StringOnly = "Estimate the agreement using Bland-Altman limits of agreement." };
                RibbonTrace.At(1708); _3422 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateLoA", Value = "BlandAltman", Activate = "DonZFit", Label = "Bland-Altman", SuperTip = _3424 };
                RibbonTrace.At(1709); _3428 = new FormattedStringDefinition { StringOnly = "Estimate the agreement using non-parametric limits of agreement." };
                RibbonTrace.At(1710); _3426 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateLoA", Value = "Percentile", Activate = "DonZFit", Label = "Quantiles", SuperTip = _3428 };
            }

            internal void Part342()
            {
                RibbonTrace.At(1711); _3430 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1712); _3434 = new FormattedStringDefinition { StringOnly = "Estimate the positive / negative agreement and other statistics for a 2x2 table." };
                // The binary and semi-quantitative buttons carry no Value. Binary is the only
                // button in the agreement section given an Image.
                RibbonTrace.At(1713); _3432 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateBinary", Activate = "Frequencies", Label = "Binary (PPA/NPA)", SuperTip = _3434, Image = "AgreementPlot2x2" };
                RibbonTrace.At(1714); _3438 = new FormattedStringDefinition { StringOnly = "Estimate the agreement using Cohen’s weighted Kappa statistic that reflects the seriousness of the disagreement." };
                RibbonTrace.At(1715); _3436 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateSemiQuantitative", Activate = "Agreement", Label = "Semi-Quantitative", SuperTip = _3438 };
            }

            internal void Part343()
            {
                RibbonTrace.At(1716); _3440 = new FormattedStringDefinition { StringOnly = "Compare 2 methods of measurement to estimate the average difference and limits of agreement between them." };
                // The first menu, with Id Menu, takes the eighteen controls from Part336 to
                // Part342 in the order listed: three plots, the bias section, the five
                // regressions, and then the agreement section.
                RibbonTrace.At(1717); _3374 = new RibbonDefinition.RibbonMenu { Items = new RibbonDefinition.RibbonControl[] { _3376, _3380, _3384, _3388, _3390, _3394, _3398, _3400, _3404, _3408, _3412, _3416, _3420, _3422, _3426, _3430, _3432, _3436 }, Label = "Method Comparison", SuperTip = _3440, Image = "Agreement", Id = "Menu" };
                // From here the plot and agreement buttons are built again as new objects with
                // their own tooltip fields. The second menu therefore shares no instances with the
                // first, and changing a label or tooltip in one leaves the other as it was.
                RibbonTrace.At(1718); _3446 = new FormattedStringDefinition { StringOnly = "Plot the measured values of the two methods against each other." };
                RibbonTrace.At(1719); _3444 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateScatterPlot", Label = "Scatterplot", SuperTip = _3446, Image = "ScatterPlotIdentity" };
                // This tooltip belongs to the Differences button created at the start of Part344,
                // so Part343 must come first.
                RibbonTrace.At(1720); _3450 = new FormattedStringDefinition { StringOnly = "Plot the differences between the measured values of the two methods." };
            }

            internal void Part344()
            {
                RibbonTrace.At(1721); _3448 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateDifferencePlot", Label = "Differences", SuperTip = _3450, Image = "DifferencePlotIdentity" };
                RibbonTrace.At(1722); _3454 = new FormattedStringDefinition { StringOnly = "Plot the folded empirical CDF of the differences between the measured values of the two methods." };
                RibbonTrace.At(1723); _3452 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateMountainPlot", Label = "Mountain", SuperTip = _3454, Image = "MountainPlot" };
                RibbonTrace.At(1724); _3456 = new RibbonDefinition.RibbonSeparator();
                // This tooltip belongs to the Bland-Altman button created at the start of Part345.
                RibbonTrace.At(1725); _3460 = new FormattedStringDefinition { StringOnly = "Estimate the agreement using Bland-Altman limits of agreement." };
            }

            internal void Part345()
            {
                RibbonTrace.At(1726); _3458 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateLoA", Value = "BlandAltman", Activate = "DonZFit", Label = "Bland-Altman", SuperTip = _3460 };
                RibbonTrace.At(1727); _3464 = new FormattedStringDefinition { StringOnly = "Estimate the agreement using non-parametric limits of agreement." };
                RibbonTrace.At(1728); _3462 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateLoA", Value = "Percentile", Activate = "DonZFit", Label = "Quantiles", SuperTip = _3464 };
                RibbonTrace.At(1729); _3466 = new RibbonDefinition.RibbonSeparator();
                // This tooltip belongs to the Binary button created at the start of Part346.
                RibbonTrace.At(1730); _3470 = new FormattedStringDefinition { StringOnly = "Estimate the positive / negative agreement and other statistics for a 2x2 table." };
            }

            internal void Part346()
            {
                // Same Action, Activate and Image as the first menu's binary button, but labelled
                // Binary instead of Binary (PPA/NPA).
                RibbonTrace.At(1731); _3468 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateBinary", Activate = "Frequencies", Label = "Binary", SuperTip = _3470, Image = "AgreementPlot2x2" };
                RibbonTrace.At(1732); _3474 = new FormattedStringDefinition { StringOnly = "Estimate the agreement using Cohen’s weighted Kappa statistic that reflects the seriousness of the disagreement." };
                RibbonTrace.At(1733); _3472 = new RibbonDefinition.RibbonButton { Action = "MethodComparison.CreateSemiQuantitative", Activate = "Agreement", Label = "Semi-Quantitative", SuperTip = _3474 };
                RibbonTrace.At(1734); _3476 = new FormattedStringDefinition { StringOnly = "Compare 2 methods of measurement to estimate the agreement between them." };
                // The second menu, with Id Menu2 and the label Agreement, has nine items. They are
                // the three plots, the two limit-of-agreement buttons, and the binary and
                // semi-quantitative buttons, split by unlabelled separators. It leaves out the
                // bias and regression estimators.
                RibbonTrace.At(1735); _3442 = new RibbonDefinition.RibbonMenu { Items = new RibbonDefinition.RibbonControl[] { _3444, _3448, _3452, _3456, _3458, _3462, _3466, _3468, _3472 }, Label = "Agreement", SuperTip = _3476, Image = "Agreement", Id = "Menu2" };
            }

            internal void Part347()
            {
                // Places both menus side by side in one horizontal box with the LargeAndSmall
                // layout. Part343 and Part346 must already have run, so that the box receives both
                // menus instead of nulls.
                RibbonTrace.At(1736); _3372 = new RibbonDefinition.RibbonBox { Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, Layout = RibbonDefinition.RibbonBox.Layouts.LargeAndSmall, Items = new RibbonDefinition.RibbonControl[] { _3374, _3442 } };
                RibbonTrace.At(1737); _3486 = new FormattedStringDefinition { StringOnly = "Plot the measured values of the two methods against each other." };
                // Unlike the menu buttons, this scatter button uses the unprefixed Action
                // CreateScatterPlot with Value Default and Activate Descriptives.ScatterPlot. Its
                // label is Scatter rather than Scatterplot.
                RibbonTrace.At(1738); _3484 = new RibbonDefinition.RibbonButton { Action = "CreateScatterPlot", Value = "Default", Activate = "Descriptives.ScatterPlot", Label = "Scatter", SuperTip = _3486, Image = "ScatterPlotIdentity" };
                // A separate horizontal box that holds only that one scatter button.
                RibbonTrace.At(1739); _3482 = new RibbonDefinition.RibbonBox { Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, Layout = RibbonDefinition.RibbonBox.Layouts.LargeAndSmall, Items = new RibbonDefinition.RibbonControl[] { _3484 } };
                RibbonTrace.At(1740); _3492 = new FormattedStringDefinition { StringOnly = "Plot the differences between the measured values of the two methods." };
            }

            #endregion Controls
        }

    }
}
