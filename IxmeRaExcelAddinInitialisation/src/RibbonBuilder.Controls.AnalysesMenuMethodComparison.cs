/*
 * Builds part of a ribbon control tree in a chain of PartN steps. Each step constructs a few
 * controls or expressions and stores them in RibbonBuilder fields. Most buttons follow one
 * pattern: a ValueExpression holding an analysis controller type, then a MethodExpression pairing
 * it with a shared method reference, then a RibbonButtonControl taking that MethodExpression and
 * an optional enum value. Later steps gather those fields into menus and galleries, wrap each in a
 * placeholder and wrap placeholders in boxes, so a field must be assigned before the container
 * that lists it is built. Steps reach across method boundaries, so the PartN methods only work
 * when called in ascending order.
 */
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;

using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.UI.Windows;
using IxmeRa.Services;
using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Adds the nP and C attribute-chart buttons with separator 341 between them. The nP
            /// button takes the existing _6204, while the C button gets a freshly built expression
            /// bound to _6199.
            /// </summary>
            internal void Part561()
            {
                // Each assignment is preceded by a RibbonTrace.At call whose number is one higher
                // than the previous one. The numbers run from 2806 here to 2885 in Part576 and
                // carry on across method boundaries, so a step inserted anywhere shifts every
                // number after it.
                RibbonTrace.At(2806);
                // Id is applied by the object initializer after the constructor runs, and every
                // control in these steps also receives _4306 as its Expression.
                _6201 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1078, null, null, _6204, IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.nP) { Id = 340, Expression = _4306 };
                RibbonTrace.At(2807);
                _6209 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1082, null, null) { Id = 341, Expression = _4306 };
                RibbonTrace.At(2808);
                // Each button gets its own ValueExpression instead of reusing one. The first
                // argument is null and the controller type is the second, the same shape used for
                // every controller reference below.
                _6217 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
                RibbonTrace.At(2809);
                // The button on the next step receives _6214, not _6217, so the controller type
                // reaches the button only through this MethodExpression.
                _6214 = new IxmeRa.Stdlib.MethodExpression(_6217, _6199);
                RibbonTrace.At(2810);
                // The C button binds _6199 and is told apart from the U button in Part562 only by
                // the ShewhartPlotTask.Types value in its last argument.
                _6211 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1084, null, null, _6214, IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.C) { Id = 342, Expression = _4306 };
            }

            /// <summary>
            /// Finishes the attribute group with the U button and separator 344. It then creates
            /// _6235, which Part563 reads, so Part563 must not run before this method.
            /// </summary>
            internal void Part562()
            {
                RibbonTrace.At(2811);
                _6225 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
                RibbonTrace.At(2812);
                // Reuses _6199, the same method reference as button 342; only the enum value
                // passed on the next line differs.
                _6222 = new IxmeRa.Stdlib.MethodExpression(_6225, _6199);
                RibbonTrace.At(2813);
                _6219 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1088, null, null, _6222, IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.U) { Id = 343, Expression = _4306 };
                RibbonTrace.At(2814);
                // Separator 344 ends the attribute-chart buttons; the buttons after it use
                // MovingAverageTask.Types instead of ShewhartPlotTask.Types.
                _6227 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1092, null, null) { Id = 344, Expression = _4306 };
                RibbonTrace.At(2815);
                _6235 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
            }

            /// <summary>
            /// Adds the XmR and XmR_mR variable-chart buttons. Both bind _6237 and differ only in
            /// their MovingAverageTask.Types value.
            /// </summary>
            internal void Part563()
            {
                RibbonTrace.At(2816);
                // _6235 was assigned at the end of Part562, so this line depends on that step
                // having run.
                _6232 = new IxmeRa.Stdlib.MethodExpression(_6235, _6237);
                RibbonTrace.At(2817);
                _6229 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1094, null, null, _6232, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask.Types.XmR) { Id = 345, Expression = _4306 };
                RibbonTrace.At(2818);
                _6245 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
                RibbonTrace.At(2819);
                _6242 = new IxmeRa.Stdlib.MethodExpression(_6245, _6237);
                RibbonTrace.At(2820);
                _6239 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1098, null, null, _6242, IxmeRa.Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask.Types.XmR_mR) { Id = 346, Expression = _4306 };
            }

            /// <summary>
            /// Adds the last button of this group, then builds menu 325 and wraps it in placeholder
            /// 324.
            /// </summary>
            internal void Part564()
            {
                RibbonTrace.At(2821);
                _6253 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
                RibbonTrace.At(2822);
                _6250 = new IxmeRa.Stdlib.MethodExpression(_6253, _6255);
                RibbonTrace.At(2823);
                // Button 347 binds _6255 and passes null where the other chart buttons pass a
                // chart-type enum.
                _6247 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1102, null, null, _6250, null) { Id = 347, Expression = _4306 };
                RibbonTrace.At(2824);
                // The child array is built at this moment, so a listed field that is still
                // unassigned goes in as a null entry. It lists 22 controls, and the last eight
                // (_6201 through _6247) are the ones assigned in Part561 to Part564. _4670 is
                // passed here as the second constructor argument and again to both galleries
                // below.
                this._6105 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_1028, _4670, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null) { Id = 325, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6107, _6109, _6119, _6127, _6135, _6143, _6151, _6153, _6161, _6169, _6177, _6179, _6189, _6191, _6201, _6209, _6211, _6219, _6227, _6229, _6239, _6247 }, Expression = _4306 };
                RibbonTrace.At(2825);
                // The placeholder's only child is the menu just built, so this line must follow
                // the menu's assignment.
                this._6103 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_152, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null) { Id = 324, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6105 }, Expression = _4306 };
            }

            /// <summary>
            /// Closes the chart block in box 64. It then starts a gallery tied to
            /// ParetoAnalysisController by building its MethodExpression _6264 and its two items,
            /// 351 and 352.
            /// </summary>
            internal void Part565()
            {
                RibbonTrace.At(2826);
                // Box 64 receives _4306 both as its second constructor argument and as its
                // Expression.
                this._6101 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_150, _4306, (IxmeRa.Stdlib.Expression)null) { Id = 64, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6103 }, Expression = _4306 };
                RibbonTrace.At(2827);
                _6267 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController));
                RibbonTrace.At(2828);
                // _6264 is not given to a button; Part566 passes it to gallery 350 as the
                // gallery's fourth constructor argument.
                _6264 = new IxmeRa.Stdlib.MethodExpression(_6267, _6269);
                RibbonTrace.At(2829);
                _6271 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_1438, null, null) { Id = 351, Expression = _4306 };
                RibbonTrace.At(2830);
                _6273 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_1442, null, null) { Id = 352, Expression = _4306 };
            }

            /// <summary>
            /// Builds gallery 350 from the items made in Part565, then starts a second gallery
            /// bound to ProcessControlAnalysisController through _6285.
            /// </summary>
            internal void Part566()
            {
                RibbonTrace.At(2831);
                // The two gallery items are plain RibbonGalleryItemControls with no expression of
                // their own; _6264 is attached to the gallery itself.
                this._6261 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_1434, _4670, (IxmeRa.Stdlib.Expression)null, _6264, (IxmeRa.Stdlib.MethodExpression)null, null) { Id = 350, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6271, _6273 }, Expression = _4306 };
                RibbonTrace.At(2832);
                this._6259 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_156, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null) { Id = 348, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6261 }, Expression = _4306 };
                RibbonTrace.At(2833);
                _6283 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.ProcessControl.ProcessControlAnalysisController));
                RibbonTrace.At(2834);
                _6280 = new IxmeRa.Stdlib.MethodExpression(_6283, _6285);
                RibbonTrace.At(2835);
                _6287 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_1112, null, null) { Id = 354, Expression = _4306 };
            }

            /// <summary>
            /// Completes gallery 353 and puts placeholders 348 and 349 side by side in box 65. It
            /// then builds _6297, which both condition expressions in Part568 use.
            /// </summary>
            internal void Part567()
            {
                RibbonTrace.At(2836);
                _6289 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryItemControl(_1116, null, null) { Id = 355, Expression = _4306 };
                RibbonTrace.At(2837);
                // Same constructor shape as gallery 350, with _6280 from Part566 in the fourth
                // position.
                this._6277 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGalleryControl(_1108, _4670, (IxmeRa.Stdlib.Expression)null, _6280, (IxmeRa.Stdlib.MethodExpression)null, null) { Id = 353, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6287, _6289 }, Expression = _4306 };
                RibbonTrace.At(2838);
                this._6275 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_158, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null) { Id = 349, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6277 }, Expression = _4306 };
                RibbonTrace.At(2839);
                // Box 65 is the only box here with two children, one placeholder per gallery.
                this._6257 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_154, _4306, (IxmeRa.Stdlib.Expression)null) { Id = 65, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6259, _6275 }, Expression = _4306 };
                RibbonTrace.At(2840);
                // _6297 is a PropertyExpression over _4325 and _6299; it is built once and shared
                // by two conditions rather than rebuilt.
                _6297 = new IxmeRa.Stdlib.PropertyExpression(_4325, _6299);
            }

            /// <summary>
            /// Builds the conditions for separator 66 and for the method-comparison menu, then
            /// starts that menu's first button expression.
            /// </summary>
            internal void Part568()
            {
                RibbonTrace.At(2841);
                // Combines _4665 and _6297 with the Or operator; the result feeds separator 66's
                // second argument, while its Expression stays _4306.
                _6294 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.Or, _4665, _6297);
                RibbonTrace.At(2842);
                _6291 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_160, _6294, (IxmeRa.Stdlib.Expression)null) { Id = 66, Expression = _4306 };
                RibbonTrace.At(2843);
                // Applies the RefEq operator to _4665 alone; the result is used only inside _6308
                // on the next step.
                _6311 = new IxmeRa.Stdlib.UnaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.RefEq, _4665);
                RibbonTrace.At(2844);
                // Joins _6297 with the RefEq test using OrIfNull. The result becomes the second
                // constructor argument of menu 357 in Part573.
                _6308 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.OrIfNull, _6297, _6311);
                RibbonTrace.At(2845);
                _6319 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
            }

            /// <summary>
            /// Adds buttons 358 and 359, each bound to MethodComparisonAnalysisController through
            /// its own method reference, _6321 and _6331.
            /// </summary>
            internal void Part569()
            {
                RibbonTrace.At(2846);
                _6316 = new IxmeRa.Stdlib.MethodExpression(_6319, _6321);
                RibbonTrace.At(2847);
                _6313 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3444, null, null, _6316, null) { Id = 358, Expression = _4306 };
                RibbonTrace.At(2848);
                _6329 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2849);
                _6326 = new IxmeRa.Stdlib.MethodExpression(_6329, _6331);
                RibbonTrace.At(2850);
                _6323 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3448, null, null, _6326, null) { Id = 359, Expression = _4306 };
            }

            /// <summary>
            /// Adds button 360 and separator 361, then prepares the controller expression that
            /// Part571 needs.
            /// </summary>
            internal void Part570()
            {
                RibbonTrace.At(2851);
                _6339 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2852);
                _6336 = new IxmeRa.Stdlib.MethodExpression(_6339, _6341);
                RibbonTrace.At(2853);
                _6333 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3452, null, null, _6336, null) { Id = 360, Expression = _4306 };
                RibbonTrace.At(2854);
                _6343 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3456, null, null) { Id = 361, Expression = _4306 };
                RibbonTrace.At(2855);
                _6351 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
            }

            /// <summary>
            /// Adds the Normal and Qb limits-of-agreement buttons. Both bind _6353 and differ only
            /// in the DonZFitTask.LoAEstimators value.
            /// </summary>
            internal void Part571()
            {
                RibbonTrace.At(2856);
                _6348 = new IxmeRa.Stdlib.MethodExpression(_6351, _6353);
                RibbonTrace.At(2857);
                _6345 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3458, null, null, _6348, IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.LoAEstimators.Normal) { Id = 362, Expression = _4306 };
                RibbonTrace.At(2858);
                _6361 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2859);
                _6358 = new IxmeRa.Stdlib.MethodExpression(_6361, _6353);
                RibbonTrace.At(2860);
                _6355 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3462, null, null, _6358, IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.LoAEstimators.Qb) { Id = 363, Expression = _4306 };
            }

            /// <summary>
            /// Adds separator 364 and button 365, then builds _6381 for Part573.
            /// </summary>
            internal void Part572()
            {
                RibbonTrace.At(2861);
                _6363 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3466, null, null) { Id = 364, Expression = _4306 };
                RibbonTrace.At(2862);
                _6371 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2863);
                _6368 = new IxmeRa.Stdlib.MethodExpression(_6371, _6373);
                RibbonTrace.At(2864);
                _6365 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3468, null, null, _6368, null) { Id = 365, Expression = _4306 };
                RibbonTrace.At(2865);
                _6381 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
            }

            /// <summary>
            /// Adds button 366 and assembles menu 357, then wraps it in placeholder 356 and box 67.
            /// </summary>
            internal void Part573()
            {
                RibbonTrace.At(2866);
                _6378 = new IxmeRa.Stdlib.MethodExpression(_6381, _6383);
                RibbonTrace.At(2867);
                _6375 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3472, null, null, _6378, null) { Id = 366, Expression = _4306 };
                RibbonTrace.At(2868);
                // The nine children are grouped by the two separators: three buttons, separator
                // 361, the two estimator buttons, separator 364 and the last two buttons. Unlike
                // menu 325, this menu receives the _6308 condition instead of _4670.
                this._6305 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_3442, _6308, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null) { Id = 357, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6313, _6323, _6333, _6343, _6345, _6355, _6363, _6365, _6375 }, Expression = _4306 };
                RibbonTrace.At(2869);
                this._6303 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_164, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null) { Id = 356, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6305 }, Expression = _4306 };
                RibbonTrace.At(2870);
                this._6301 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_162, _4306, (IxmeRa.Stdlib.Expression)null) { Id = 67, ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _6303 }, Expression = _4306 };
            }

            /// <summary>
            /// Starts a second run of method-comparison buttons (369 onward) that reuse _6321,
            /// _6331 and _6341, the same references as buttons 358 to 360. Both runs therefore bind
            /// the same methods on the same controller type.
            /// </summary>
            internal void Part574()
            {
                RibbonTrace.At(2871);
                _6397 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2872);
                _6394 = new IxmeRa.Stdlib.MethodExpression(_6397, _6321);
                RibbonTrace.At(2873);
                _6391 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3376, null, null, _6394, null) { Id = 369, Expression = _4306 };
                RibbonTrace.At(2874);
                _6405 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2875);
                _6402 = new IxmeRa.Stdlib.MethodExpression(_6405, _6331);
            }

            /// <summary>
            /// Uses _6402 from Part574, then adds button 371 and separator 372.
            /// </summary>
            internal void Part575()
            {
                RibbonTrace.At(2876);
                _6399 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3380, null, null, _6402, null) { Id = 370, Expression = _4306 };
                RibbonTrace.At(2877);
                _6413 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2878);
                _6410 = new IxmeRa.Stdlib.MethodExpression(_6413, _6341);
                RibbonTrace.At(2879);
                _6407 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3384, null, null, _6410, null) { Id = 371, Expression = _4306 };
                RibbonTrace.At(2880);
                _6415 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_3388, null, null) { Id = 372, Expression = _4306 };
            }

            /// <summary>
            /// Adds button 373, which binds _6425 with DonZFitTask.FitTypes.Simple. It then builds
            /// _6430, which pairs a new controller expression with the same _6425.
            /// </summary>
            internal void Part576()
            {
                RibbonTrace.At(2881);
                _6423 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2882);
                _6420 = new IxmeRa.Stdlib.MethodExpression(_6423, _6425);
                RibbonTrace.At(2883);
                _6417 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_3390, null, null, _6420, IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.FitTypes.Simple) { Id = 373, Expression = _4306 };
                RibbonTrace.At(2884);
                _6433 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController));
                RibbonTrace.At(2885);
                _6430 = new IxmeRa.Stdlib.MethodExpression(_6433, _6425);
            }
        }
    }
}
