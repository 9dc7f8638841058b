/*
 * Builds one stretch of a declarative ribbon description as a chain of object initializers stored
 * in numbered fields of the partial RibbonBuilder class. The first methods finish the Compare
 * Pairs controls: a contingency-table button, effect-size and proportions-test menus, and a Tasks
 * menu. These are then assembled into a group, a task and the RibbonDefinition bound to
 * ComparePairsAnalysisController. The later methods begin the correlation controls: two
 * correlation-matrix buttons and the item sets for two scatter-plot galleries. Containers read
 * fields set by earlier steps, so the PartNNN methods must run in ascending order, and within a
 * method each leaf is built before anything that holds it.
 */
using System;
using System.Linq;
using System.Drawing;

using IxmeRa;
using IxmeRa.UI.Windows;
using IxmeRa.Statistics;
using IxmeRa.Analyses.Correlation;
using IxmeRa.Stdlib;
using IxmeRa.Services;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel.Ribbon;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region RibbonBuilder

        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Part247 prepares the tooltip _2494 that Part248's Proportion Difference button
            /// reads, so Part247 must run first; otherwise that button's SuperTip takes whatever
            /// _2494 held before.
            /// </summary>
            internal void Part247()
            {
                // The RibbonTrace.At arguments rise by one per step, from 1236 here to 1290 at the
                // end of Part257, with no gap across method boundaries.
                RibbonTrace.At(1236);
                // The tooltip is assigned before the button on the next step because the
                // initializer reads _2484 when the button is constructed; swapping the two steps
                // would give the button the field's earlier value.
                _2484 = new FormattedStringDefinition() { StringOnly = "Show the joint and marginal frequency distributions of the pairs - frequencies, and relative frequencies." };
                RibbonTrace.At(1237);
                // Unlike the parameter-estimate and test buttons, this one sets no Value.
                _2482 = new RibbonDefinition.RibbonButton() { Action = "CreateContingencyTable", Activate = "Frequencies.ContingencyTable", Label = "Contingency Table", SuperTip = _2484 };
                RibbonTrace.At(1238);
                // The box holds only _2482, and Part252 places it in the group's item list between
                // _2460 and the separator _2486.
                _2480 = new RibbonDefinition.RibbonBox() { Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, Layout = RibbonDefinition.RibbonBox.Layouts.Horizontal, Items = new RibbonDefinition.RibbonControl[] { _2482 } };
                RibbonTrace.At(1239);
                _2486 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1240);
                _2494 = new FormattedStringDefinition() { StringOnly = "Estimate the difference of proportions (also known as the risk difference)." };
            }

            /// <summary>
            /// Both estimate buttons share Action "CreateParameterEstimate" and Activate
            /// "Proportions" and differ only in Value, so Value is what separates the proportion
            /// difference from the odds ratio.
            /// </summary>
            internal void Part248()
            {
                RibbonTrace.At(1241);
                _2492 = new RibbonDefinition.RibbonButton() { Action = "CreateParameterEstimate", Value = "ProportionDifference", Activate = "Proportions", Label = "Proportion Difference", SuperTip = _2494 };
                RibbonTrace.At(1242);
                _2498 = new FormattedStringDefinition() { StringOnly = "Estimate the odds ratio." };
                RibbonTrace.At(1243);
                _2496 = new RibbonDefinition.RibbonButton() { Action = "CreateParameterEstimate", Value = "OddsRatio", Activate = "Proportions", Label = "Odds Ratio", SuperTip = _2498 };
                RibbonTrace.At(1244);
                _2500 = new FormattedStringDefinition() { StringOnly = "Estimate the effect size between the parameters of the populations the samples represent." };
                RibbonTrace.At(1245);
                // The Items array is built from _2492 and _2496 as they stand at this point, so
                // both buttons must be assigned earlier in this method.
                _2490 = new RibbonDefinition.RibbonMenu() { Items = new RibbonDefinition.RibbonControl[] { _2492, _2496 }, Label = "Estimate Effect Size", SuperTip = _2500, Image = "Estimator" };
            }

            /// <summary>
            /// Part249 builds the contents of the Test Proportions menu: a labelled separator, then
            /// two buttons that share Action "CreateProportionsTest" and differ in Value.
            /// </summary>
            internal void Part249()
            {
                RibbonTrace.At(1246);
                // Unlike the plain separators, this one carries the label "2 x 2"; Part250 puts it
                // first in the Test Proportions menu, ahead of both tests.
                _2504 = new RibbonDefinition.RibbonSeparator() { Label = "2 x 2" };
                RibbonTrace.At(1247);
                // Each \r\n\r\n pair breaks the tooltip text into separate paragraphs.
                _2508 = new FormattedStringDefinition() { StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses a binomial distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level.\r\n\r\nRecommended for small sample sizes or sparse data." };
                RibbonTrace.At(1248);
                _2506 = new RibbonDefinition.RibbonButton() { Action = "CreateProportionsTest", Value = "McNemarMostellerExact", Activate = "Proportions", Label = "McNemar-Mosteller Exact", SuperTip = _2508 };
                RibbonTrace.At(1249);
                _2512 = new FormattedStringDefinition() { StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to McNemar’s X² test." };
                RibbonTrace.At(1250);
                _2510 = new RibbonDefinition.RibbonButton() { Action = "CreateProportionsTest", Value = "ScoreZ", Activate = "Proportions", Label = "Score Z", SuperTip = _2512 };
            }

            /// <summary>
            /// Part250 reads the three controls from Part249 to build menu _2502, then pairs that
            /// menu with _2490 from Part248 in box _2488. It then starts the Tasks section with
            /// separator _2516 and the first press button.
            /// </summary>
            internal void Part250()
            {
                RibbonTrace.At(1251);
                _2514 = new FormattedStringDefinition() { StringOnly = "Test for equality of the proportions of the populations the samples represent." };
                RibbonTrace.At(1252);
                _2502 = new RibbonDefinition.RibbonMenu() { Items = new RibbonDefinition.RibbonControl[] { _2504, _2506, _2510 }, Label = "Test Proportions", SuperTip = _2514, Image = "TestProportions" };
                RibbonTrace.At(1253);
                // The inline comments name the menu each field holds; the effect-size menu comes
                // before the test menu.
                _2488 = new RibbonDefinition.RibbonBox() { Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal, Layout = RibbonDefinition.RibbonBox.Layouts.Horizontal, Items = new RibbonDefinition.RibbonControl[] { _2490/* Estimate Effect Size */, _2502/* Test Proportions */ } };
                RibbonTrace.At(1254);
                _2516 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1255);
                // _2522 and _2524 in Part251 set only Action and Label and carry no SuperTip.
                _2522 = new RibbonDefinition.RibbonPressButton() { Action = "RemoveFrequenciesTask", Label = "Frequencies", };
            }

            /// <summary>
            /// Part251 finishes the Tasks menu items: a second press button, a separator and Reset.
            /// It also prepares _2532, the tooltip that the Tasks menu reads in Part252.
            /// </summary>
            internal void Part251()
            {
                RibbonTrace.At(1256);
                _2524 = new RibbonDefinition.RibbonPressButton() { Action = "RemoveProportionsTask", Label = "Proportions / Odds", };
                RibbonTrace.At(1257);
                _2526 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1258);
                _2530 = new FormattedStringDefinition() { StringOnly = "Reset the analysis to the saved defaults." };
                RibbonTrace.At(1259);
                _2528 = new RibbonDefinition.RibbonButton() { Action = "ResetDefaultTasks", Label = "Reset", SuperTip = _2530, };
                RibbonTrace.At(1260);
                _2532 = new FormattedStringDefinition() { StringOnly = "Remove plots, estimators and tests from the analysis." };
            }

            /// <summary>
            /// Each step here reads the result of the one before (menu, box, group, task,
            /// definition), so the order cannot change; _2460, _2278 and _2102 must already be
            /// assigned when this runs.
            /// </summary>
            internal void Part252()
            {
                RibbonTrace.At(1261);
                // Separator _2526 keeps the two press buttons apart from Reset in the menu.
                _2520 = new RibbonDefinition.RibbonMenu() { Items = new RibbonDefinition.RibbonControl[] { _2522/*Frequencies*/, _2524/*Proportions*/, _2526, _2528/*Reset*/ }, Label = "Tasks", SuperTip = _2532, Image = "Tasks" };
                RibbonTrace.At(1262);
                // This box uses BoxStyles.Vertical with Layouts.Horizontal, whereas the other
                // boxes here use Horizontal for both.
                _2518 = new RibbonDefinition.RibbonBox() { Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical, Layout = RibbonDefinition.RibbonBox.Layouts.Horizontal, Items = new RibbonDefinition.RibbonControl[] { _2520/*Tasks*/ } };
                RibbonTrace.At(1263);
                // Group order: _2460, the contingency-table box, a separator, the effect-size and
                // test box, a separator, then the Tasks box.
                _2458 = new RibbonDefinition.RibbonGroup() { AutoScale = true, Items = new RibbonDefinition.RibbonControl[] { _2460, _2480, _2486, _2488, _2516, _2518 }, Image = "ComparePairs" };
                RibbonTrace.At(1264);
                // _2278 precedes _2458, the group just built, in the task's Groups array.
                _2276 = new RibbonDefinition.RibbonTask() { Label = "Compare Pairs", Id = "Task", Groups = new RibbonDefinition.RibbonControl[] { _2278, _2458 } };
                RibbonTrace.At(1265);
                // Completes the object graph rooted at _2100, tying its Controls and Task to
                // ComparePairsAnalysisController through ContextType.
                _2100 = new RibbonDefinition() { ContextType = typeof(Analyses.ComparePairs.ComparePairsAnalysisController), Id = "ComparePairs", Controls = _2102, Task = _2276 };
            }

            /// <summary>
            /// Part253 starts a new set of controls whose Action strings carry a "Correlation."
            /// prefix, and it prepares _2554 for Part254's first gallery item.
            /// </summary>
            internal void Part253()
            {
                RibbonTrace.At(1266);
                _2542 = new FormattedStringDefinition() { StringOnly = "Show a matrix of the linear product-moment correlation coefficients for each pair of variables." };
                RibbonTrace.At(1267);
                // Both matrix buttons share Activate "Descriptives.CorrelationMatrix" and differ
                // only in Action, product-moment versus rank.
                _2540 = new RibbonDefinition.RibbonButton() { Action = "Correlation.CreateProductMomentCorrelationMatrix", Activate = "Descriptives.CorrelationMatrix", Label = "Correlation Matrix", SuperTip = _2542 };
                RibbonTrace.At(1268);
                _2546 = new FormattedStringDefinition() { StringOnly = "Show a matrix of the rank correlation coefficients for each pair of variables." };
                RibbonTrace.At(1269);
                _2544 = new RibbonDefinition.RibbonButton() { Action = "Correlation.CreateRankCorrelationMatrix", Activate = "Descriptives.CorrelationMatrix", Label = "Rank Correlation Matrix", SuperTip = _2546 };
                RibbonTrace.At(1270);
                _2554 = new FormattedStringDefinition() { StringOnly = "Plot the observed values as a scatter plot." };
            }

            /// <summary>
            /// Each item's Value is a DescriptivesTask.GalleryIds member rather than a literal
            /// string, and each item reads the tooltip assigned just before it; the first item
            /// reads the tooltip from Part253.
            /// </summary>
            internal void Part254()
            {
                RibbonTrace.At(1271);
                _2552 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem() { Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlot, Label = "Scatter Plot", SuperTip = _2554, Image = "ScatterPlotGallery" };
                RibbonTrace.At(1272);
                _2558 = new FormattedStringDefinition() { StringOnly = "Plot the observed values as a scatter plot and histograms on the edges." };
                RibbonTrace.At(1273);
                _2556 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem() { Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistograms, Label = "Scatter Plot and Histograms", SuperTip = _2558, Image = "ScatterPlotGalleryHistograms" };
                RibbonTrace.At(1274);
                _2562 = new FormattedStringDefinition() { StringOnly = "Plot the observed values as a scatter plot with a bivariate normal density ellipse and histograms on the edges." };
                RibbonTrace.At(1275);
                _2560 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem() { Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistogramsEllipse, Label = "Scatter Plot with Density Ellipse and Histograms", SuperTip = _2562, Image = "ScatterPlotGalleryHistogramsEllipse" };
            }

            internal void Part255()
            {
                RibbonTrace.At(1276);
                // With Columns = 3 and three items, the choices fill one row of 128 by 128 cells,
                // with the text below each one.
                _2550 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems() { Columns = 3, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.TextBelow, Activate = "Descriptives.ScatterPlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _2552, _2556, _2560 } };
                RibbonTrace.At(1277);
                _2566 = new FormattedStringDefinition() { StringOnly = "Plot the observed values." };
                RibbonTrace.At(1278);
                // The "More..." button sets Value "Default" and shares Activate
                // "Descriptives.ScatterPlot" with the item set above.
                _2564 = new RibbonDefinition.RibbonButton() { Action = "Correlation.CreateScatterPlot", Value = "Default", Activate = "Descriptives.ScatterPlot", Label = "More...", SuperTip = _2566 };
                RibbonTrace.At(1279);
                _2568 = new FormattedStringDefinition() { StringOnly = "Plot the observed values to visualize the association between the variables. A bivariate normal density ellipse illustrates the strength of linear correlation. Histograms for each variable visualize the distributions." };
                RibbonTrace.At(1280);
                // Items holds the gallery's three choices, while Commands holds _2564 apart from
                // them.
                _2548 = new RibbonDefinition.RibbonGallery() { Items = _2550, Commands = new RibbonDefinition.RibbonControl[] { _2564}, Label = "Scatterplot", SuperTip = _2568, Image = "ScatterPlot" };
            }

            /// <summary>
            /// Part256 starts the scatter-plot-matrix items, which reuse the same three GalleryIds
            /// values as Part254. Value alone therefore cannot tell a matrix item from a
            /// single-plot item; only Label, Image and the enclosing item set differ.
            /// </summary>
            internal void Part256()
            {
                RibbonTrace.At(1281);
                _2576 = new FormattedStringDefinition() { StringOnly = "Plot the observed values as a scatter plot matrix." };
                RibbonTrace.At(1282);
                _2574 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem() { Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlot, Label = "Scatter Plot Matrix", SuperTip = _2576, Image = "ScatterPlotMatrixGallery" };
                RibbonTrace.At(1283);
                _2580 = new FormattedStringDefinition() { StringOnly = "Plot the observed values as a scatter plot matrix and histograms on the diagonal." };
                RibbonTrace.At(1284);
                _2578 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem() { Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistograms, Label = "Scatter Plot Matrix and Histograms", SuperTip = _2580, Image = "ScatterPlotMatrixGalleryHistograms" };
                RibbonTrace.At(1285);
                _2584 = new FormattedStringDefinition() { StringOnly = "Plot the observed values as a scatter plot matrix with a bivariate normal density ellipse and histograms on the diagonal. " };
            }

            /// <summary>
            /// Part257 completes the matrix item set _2572 with the same 3-column, 128-pixel layout
            /// and Activate as _2550. It also builds a "More..." button _2586 that matches _2564.
            /// </summary>
            internal void Part257()
            {
                RibbonTrace.At(1286);
                _2582 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem() { Value = Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds.ScatterPlotHistogramsEllipse, Label = "Scatter Plot Matrix with Density Ellipse and Histograms", SuperTip = _2584, Image = "ScatterPlotMatrixGalleryHistogramsEllipse" };
                RibbonTrace.At(1287);
                _2572 = new RibbonDefinition.RibbonGallery.RibbonGalleryItems() { Columns = 3, Rows = 0, ItemHeight = 128, ItemWidth = 128, GalleryItemStyle = RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.TextBelow, Activate = "Descriptives.ScatterPlot", GalleryItems = new RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _2574, _2578, _2582 } };
                RibbonTrace.At(1288);
                _2588 = new FormattedStringDefinition() { StringOnly = "Plot the observed values." };
                RibbonTrace.At(1289);
                _2586 = new RibbonDefinition.RibbonButton() { Action = "Correlation.CreateScatterPlot", Value = "Default", Activate = "Descriptives.ScatterPlot", Label = "More...", SuperTip = _2588 };
                RibbonTrace.At(1290);
                // The text of _2590 matches that of _2568, the Scatterplot gallery's tooltip.
                _2590 = new FormattedStringDefinition() { StringOnly = "Plot the observed values to visualize the association between the variables. A bivariate normal density ellipse illustrates the strength of linear correlation. Histograms for each variable visualize the distributions." };
            }
        }

        #endregion // RibbonBuilder
    }
}
