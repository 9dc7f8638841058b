/*
 * Builds part of the ribbon for the compare-pairs analyses: buttons, separators, gallery items,
 * one gallery, a menu and the placeholder that holds that menu, each kept in a RibbonBuilder
 * field. Before every assignment the code calls RibbonTrace.At with a step number that rises by
 * one per assignment. A button's action is a MethodExpression that pairs a fresh ValueExpression
 * for the ComparePairsAnalysisController type with a method field. Buttons that share a method
 * field differ only in their last constructor argument. Fields assigned in one part are read by
 * later parts, so the parts must run in ascending order.
 */
using IxmeRa.Analyses.ComparePairs;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

using MultipleComparisonTaskMethods = IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods;
using ComparePairs = IxmeRa.Analyses.ComparePairs;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the Scheffe button, then the menu and placeholder above it, and then starts
            /// the next button's action. Every child field the menu reads must already be assigned
            /// by earlier calls.
            /// </summary>
            internal void Part507()
            {
                // Each trace number here precedes exactly one assignment, so 2536 to 2540 cover
                // the five steps of this method.
                RibbonTrace.At(2536);
// The last argument passes MultipleComparisonTaskMethods.Scheffe (the button's label and its
// definition's Value), so the shared action at _5440 can tell it apart from other buttons.
_5437 = new RibbonButtonControl(_1746, null, null, _5440, MultipleComparisonTaskMethods.Scheffe) {Id = 196, Expression =  _4306};
                RibbonTrace.At(2537);
// The menu's children are 48 fields, ending with _5437 from the step above. A child field still
// unassigned at this point would leave a null slot in the array, so the menu is built only after
// all of them.
_5061 = new RibbonMenuControl(_1510, _4660, null, null) {Id = 148, ChildControls = new RibbonControl[] {
                _5063,
_5073,
_5083,
_5131,
_5133,
_5143,
_5165,
_5175,
_5177,
_5187,
_5195,
_5203,
_5211,
_5221,
_5223,
_5231,
_5239,
_5247,
_5249,
_5259,
_5267,
_5275,
_5283,
_5285,
_5295,
_5303,
_5305,
_5313,
_5321,
_5323,
_5333,
_5341,
_5349,
_5351,
_5361,
_5369,
_5377,
_5379,
_5389,
_5391,
_5399,
_5407,
_5409,
_5417,
_5419,
_5427,
_5435,
_5437,
}, Expression =  _4306};
                RibbonTrace.At(2538);
// The placeholder's only child is the menu, so it has to follow the menu's assignment.
_5059 = new RibbonPlaceHolderControl(_134, null, null) {Id = 146, ChildControls = new RibbonControl[] {
                _5061
}, Expression =  _4306};
                RibbonTrace.At(2539);
// A new ValueExpression with a null first argument and the controller type; each action in this
// file builds its own instance instead of reusing one.
_5455 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2540);
// Pairs that target with method _5457; in this file _5452 becomes the action of button Id 217 in
// Part508 and nothing else.
_5452 = new  MethodExpression( _5455, _5457);
            }

            /// <summary>
            /// Builds buttons Id 217 and 218, each with its own method (_5457, _5467) and a null
            /// last argument, then leaves _5475 ready for Part509.
            /// </summary>
            internal void Part508()
            {
                RibbonTrace.At(2541);
_5449 = new RibbonButtonControl(_2106, null, null, _5452, null) {Id = 217, Expression =  _4306};
                RibbonTrace.At(2542);
_5465 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2543);
_5462 = new  MethodExpression( _5465, _5467);
                RibbonTrace.At(2544);
_5459 = new RibbonButtonControl(_2110, null, null, _5462, null) {Id = 218, Expression =  _4306};
                RibbonTrace.At(2545);
// _5475 is read by the first step of Part509, which is why Part509 cannot run before this method.
_5475 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
            }

            /// <summary>
            /// Completes action _5472 and starts a run of gallery items whose Ids go from 244 to
            /// 257 across this method and the next two.
            /// </summary>
            internal void Part509()
            {
                RibbonTrace.At(2546);
_5472 = new  MethodExpression( _5475, _5477);
                RibbonTrace.At(2547);
// Gallery items receive only their first argument and the shared _4306 Expression; no action is
// passed to them here.
_5479 = new RibbonGalleryItemControl(_2118, null, null) {Id = 244, Expression =  _4306};
                RibbonTrace.At(2548);
_5481 = new RibbonGalleryItemControl(_2122, null, null) {Id = 245, Expression =  _4306};
                RibbonTrace.At(2549);
_5483 = new RibbonGalleryItemControl(_2126, null, null) {Id = 246, Expression =  _4306};
                RibbonTrace.At(2550);
_5485 = new RibbonGalleryItemControl(_2130, null, null) {Id = 247, Expression =  _4306};
            }

            /// <summary>
            /// Continues the gallery items with Ids 248 to 252, trace steps 2551 to 2555.
            /// </summary>
            internal void Part510()
            {
                RibbonTrace.At(2551);
_5487 = new RibbonGalleryItemControl(_2132, null, null) {Id = 248, Expression =  _4306};
                RibbonTrace.At(2552);
_5489 = new RibbonGalleryItemControl(_2136, null, null) {Id = 249, Expression =  _4306};
                RibbonTrace.At(2553);
_5491 = new RibbonGalleryItemControl(_2140, null, null) {Id = 250, Expression =  _4306};
                RibbonTrace.At(2554);
_5493 = new RibbonGalleryItemControl(_2142, null, null) {Id = 251, Expression =  _4306};
                RibbonTrace.At(2555);
_5495 = new RibbonGalleryItemControl(_2146, null, null) {Id = 252, Expression =  _4306};
            }

            /// <summary>
            /// Ends the run of gallery items at Id 257, trace step 2560.
            /// </summary>
            internal void Part511()
            {
                RibbonTrace.At(2556);
_5497 = new RibbonGalleryItemControl(_2150, null, null) {Id = 253, Expression =  _4306};
                RibbonTrace.At(2557);
_5499 = new RibbonGalleryItemControl(_2152, null, null) {Id = 254, Expression =  _4306};
                RibbonTrace.At(2558);
_5501 = new RibbonGalleryItemControl(_2156, null, null) {Id = 255, Expression =  _4306};
                RibbonTrace.At(2559);
_5503 = new RibbonGalleryItemControl(_2160, null, null) {Id = 256, Expression =  _4306};
                RibbonTrace.At(2560);
_5505 = new RibbonGalleryItemControl(_2162, null, null) {Id = 257, Expression =  _4306};
            }

            internal void Part513()
            {
                RibbonTrace.At(2566);
_5523 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2567);
_5520 = new  MethodExpression( _5523, _5525);
                RibbonTrace.At(2568);
// The last argument is a DifferencesTask gallery id, unlike the test and estimator ids used by
// later buttons.
_5517 = new RibbonButtonControl(_2176, null, null, _5520, ComparePairs.Tasks.Quantitative.DifferencesTask.GalleryIds.Difference) {Id = 220, Expression =  _4306};
                RibbonTrace.At(2569);
// Separators take only their first argument and the shared Expression, with no action.
_5527 = new RibbonSeparatorControl(_2180, null, null) {Id = 221, Expression =  _4306};
                RibbonTrace.At(2570);
// _5535 is consumed by the first step of Part514.
_5535 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
            }

            internal void Part514()
            {
                RibbonTrace.At(2571);
_5532 = new  MethodExpression( _5535, _5537);
                RibbonTrace.At(2572);
// Button Id 222 passes no identifier and is the only user of method _5537 in this file.
_5529 = new RibbonButtonControl(_2182, null, null, _5532, null) {Id = 222, Expression =  _4306};
                RibbonTrace.At(2573);
_5545 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2574);
// _5542 becomes the gallery's own action in Part515. It uses method _5547, which the Frequencies
// button also reuses, through a separate ValueExpression.
_5542 = new  MethodExpression( _5545, _5547);
                RibbonTrace.At(2575);
_5549 = new RibbonGalleryItemControl(_2190, null, null) {Id = 260, Expression =  _4306};
            }

            /// <summary>
            /// Creates the last gallery child and then the gallery itself, because the gallery's
            /// children array reads all three fields.
            /// </summary>
            internal void Part515()
            {
                RibbonTrace.At(2576);
_5551 = new RibbonGalleryItemControl(_2194, null, null) {Id = 261, Expression =  _4306};
                RibbonTrace.At(2577);
_5559 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2578);
// Same method _5547 as the gallery action _5542, but with its own ValueExpression and
// MethodExpression objects.
_5556 = new  MethodExpression( _5559, _5547);
                RibbonTrace.At(2579);
// A button rather than a gallery item sits among the gallery's children, tagged with the
// FrequenciesTask default gallery id.
_5553 = new RibbonButtonControl(_2198, null, null, _5556, ComparePairs.Tasks.Categorical.FrequenciesTask.GalleryIds.Default) {Id = 262, Expression =  _4306};
                RibbonTrace.At(2580);
// The gallery holds exactly _5549, _5551 and _5553, with Ids 260 to 262, all assigned just before
// it.
_5539 = new RibbonGalleryControl(_2186, null, null,  _5542, null, null) {Id = 223, ChildControls = new RibbonControl[] {
                _5549,
_5551,
_5553,
}, Expression =  _4306};
            }

            internal void Part516()
            {
                RibbonTrace.At(2581);
_5561 = new RibbonSeparatorControl(_2204, null, null) {Id = 224, Expression =  _4306};
                RibbonTrace.At(2582);
_5569 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2583);
_5566 = new  MethodExpression( _5569, _5571);
                RibbonTrace.At(2584);
// Method _5571 serves six buttons in Part516 to Part520: MeanPaired, MeanIndependent, Quadratic,
// Welsh, MannWhitney and Friedman. Only the TestIds argument tells them apart.
_5563 = new RibbonButtonControl(_2206, null, null, _5566, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.MeanPaired) {Id = 225, Expression =  _4306};
                RibbonTrace.At(2585);
_5579 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
            }

            /// <summary>
            /// Two more _5571 buttons (Ids 226 and 227). Each again gets fresh expression objects.
            /// </summary>
            internal void Part517()
            {
                RibbonTrace.At(2586);
_5576 = new  MethodExpression( _5579, _5571);
                RibbonTrace.At(2587);
_5573 = new RibbonButtonControl(_2210, null, null, _5576, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.MeanIndependent) {Id = 226, Expression =  _4306};
                RibbonTrace.At(2588);
_5587 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2589);
_5584 = new  MethodExpression( _5587, _5571);
                RibbonTrace.At(2590);
_5581 = new RibbonButtonControl(_2214, null, null, _5584, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.Quadratic) {Id = 227, Expression =  _4306};
            }

            /// <summary>
            /// Adds the Welsh button on _5571 and prepares an action over a different method,
            /// _5605.
            /// </summary>
            internal void Part518()
            {
                RibbonTrace.At(2591);
_5595 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2592);
_5592 = new  MethodExpression( _5595, _5571);
                RibbonTrace.At(2593);
_5589 = new RibbonButtonControl(_2218, null, null, _5592, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.Welsh) {Id = 228, Expression =  _4306};
                RibbonTrace.At(2594);
_5603 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2595);
_5600 = new  MethodExpression( _5603, _5605);
            }

            internal void Part519()
            {
                RibbonTrace.At(2596);
// MeanIndependent appears a second time here (Id 229), but through method _5605 instead of _5571
// as with Id 226. The same identifier therefore reaches two different methods from two distinct
// buttons.
_5597 = new RibbonButtonControl(_2222, null, null, _5600, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.MeanIndependent) {Id = 229, Expression =  _4306};
                RibbonTrace.At(2597);
_5607 = new RibbonSeparatorControl(_2226, null, null) {Id = 230, Expression =  _4306};
                RibbonTrace.At(2598);
_5615 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2599);
_5612 = new  MethodExpression( _5615, _5571);
                RibbonTrace.At(2600);
// After separator Id 230, MannWhitney and then Friedman in Part520 return to the shared method
// _5571.
_5609 = new RibbonButtonControl(_2228, null, null, _5612, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.MannWhitney) {Id = 231, Expression =  _4306};
            }

            internal void Part520()
            {
                RibbonTrace.At(2601);
_5623 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2602);
_5620 = new  MethodExpression( _5623, _5571);
                RibbonTrace.At(2603);
_5617 = new RibbonButtonControl(_2232, null, null, _5620, ComparePairs.Tasks.Quantitative.LocationTask.TestIds.Friedman) {Id = 232, Expression =  _4306};
                RibbonTrace.At(2604);
// Separator Id 233 sits between the location tests and the proportion tests.
_5625 = new RibbonSeparatorControl(_2236, null, null) {Id = 233, Expression =  _4306};
                RibbonTrace.At(2605);
_5633 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
            }

            internal void Part521()
            {
                RibbonTrace.At(2606);
_5630 = new  MethodExpression( _5633, _5635);
                RibbonTrace.At(2607);
// ProportionsPaired and ProportionsIncorrelated (Ids 234 and 235) share method _5635 and differ
// only by TestIds.
_5627 = new RibbonButtonControl(_2238, null, null, _5630, ComparePairs.Tasks.Categorical.ProportionsTask.TestIds.ProportionsPaired) {Id = 234, Expression =  _4306};
                RibbonTrace.At(2608);
_5643 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2609);
_5640 = new  MethodExpression( _5643, _5635);
                RibbonTrace.At(2610);
_5637 = new RibbonButtonControl(_2242, null, null, _5640, ComparePairs.Tasks.Categorical.ProportionsTask.TestIds.ProportionsIncorrelated) {Id = 235, Expression =  _4306};
            }

            internal void Part522()
            {
                RibbonTrace.At(2611);
_5645 = new RibbonSeparatorControl(_2246, null, null) {Id = 236, Expression =  _4306};
                RibbonTrace.At(2612);
_5653 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2613);
_5650 = new  MethodExpression( _5653, _5655);
                RibbonTrace.At(2614);
// Method _5655 is shared by four estimator buttons, Ids 237 to 240: StepperMedian, MeanSd, Hl and
// MeanCi.
_5647 = new RibbonButtonControl(_2248, null, null, _5650, ComparePairs.Tasks.Quantitative.LocationTask.Estimators.StepperMedian) {Id = 237, Expression =  _4306};
                RibbonTrace.At(2615);
_5663 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
            }

            internal void Part523()
            {
                RibbonTrace.At(2616);
_5660 = new  MethodExpression( _5663, _5655);
                RibbonTrace.At(2617);
_5657 = new RibbonButtonControl(_2252, null, null, _5660, ComparePairs.Tasks.Quantitative.LocationTask.Estimators.MeanSd) {Id = 238, Expression =  _4306};
                RibbonTrace.At(2618);
_5671 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2619);
_5668 = new  MethodExpression( _5671, _5655);
                RibbonTrace.At(2620);
_5665 = new RibbonButtonControl(_2256, null, null, _5668, ComparePairs.Tasks.Quantitative.LocationTask.Estimators.Hl) {Id = 239, Expression =  _4306};
            }

            /// <summary>
            /// Adds the last _5655 estimator, MeanCi, then separator Id 241, and leaves _5689 for
            /// Part525.
            /// </summary>
            internal void Part524()
            {
                RibbonTrace.At(2621);
_5679 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2622);
_5676 = new  MethodExpression( _5679, _5655);
                RibbonTrace.At(2623);
_5673 = new RibbonButtonControl(_2260, null, null, _5676, ComparePairs.Tasks.Quantitative.LocationTask.Estimators.MeanCi) {Id = 240, Expression =  _4306};
                RibbonTrace.At(2624);
// Separator Id 241 divides the location estimators from the proportion estimators.
_5681 = new RibbonSeparatorControl(_2264, null, null) {Id = 241, Expression =  _4306};
                RibbonTrace.At(2625);
_5689 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
            }

            /// <summary>
            /// Finishes the proportion estimators, whose last Id here is 243 at trace step 2630.
            /// </summary>
            internal void Part525()
            {
                RibbonTrace.At(2626);
_5686 = new  MethodExpression( _5689, _5691);
                RibbonTrace.At(2627);
// Agresti and Newcombe (Ids 242 and 243) share method _5691, and their ProportionsTask Estimators
// argument is what tells them apart.
_5683 = new RibbonButtonControl(_2266, null, null, _5686, ComparePairs.Tasks.Categorical.ProportionsTask.Estimators.Agresti) {Id = 242, Expression =  _4306};
                RibbonTrace.At(2628);
_5699 = new  ValueExpression( null, typeof( ComparePairsAnalysisController));
                RibbonTrace.At(2629);
_5696 = new  MethodExpression( _5699, _5691);
                RibbonTrace.At(2630);
_5693 = new RibbonButtonControl(_2270, null, null, _5696, ComparePairs.Tasks.Categorical.ProportionsTask.Estimators.Newcombe) {Id = 243, Expression =  _4306};
            }
        }
    }
}
