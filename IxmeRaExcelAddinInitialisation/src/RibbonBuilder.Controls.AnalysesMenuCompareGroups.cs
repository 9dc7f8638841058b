/*
 * Builds a run of ribbon buttons and separators for group-comparison analyses and stores each one
 * in a field of RibbonBuilder. Each button is made in three steps. First a ValueExpression wraps
 * the CompareGroupsAnalysisController type. Then a MethodExpression pairs it with one of a few
 * method fields. Last, a RibbonButtonControl receives that MethodExpression and a boxed enum value
 * picking a test, estimator or comparison method. Every control shares _4306 as its Expression and
 * takes the next Id from 157 to 194, and the Part methods must run in numeric order because
 * several leave a half-built pair that only the next Part consumes.
 */
using System;
using IxmeRa.Analyses;
using IxmeRa.Analyses.CompareGroups;
using IxmeRa.Analyses.CompareGroups.Tasks;
using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation: Addin.IInitialisation
    {
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Adds buttons 157 and 158, which pass LocationTask.TestIds 1 and 0, then creates
            /// _5201 for button 159. Part489 reads _5201 into its MethodExpression, so Part489 must
            /// not run before this method has assigned it.
            /// </summary>
            internal void Part488()
            {
                // The trace markers run consecutively, one before each assignment, from 2441 here
                // to 2535 at the end of Part506; they continue across the Part boundaries without
                // restarting.
                RibbonTrace.At(2441);
                // Button 157 takes the ready-made _5180 as its method argument rather than a pair
                // built just before it. The nested casts only box an enum value: 1 becomes
                // TestIds, then int, then TestIds again, then object, giving a boxed TestIds whose
                // underlying value is 1.
                _5177 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1612, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5180, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(1)))))))))){Id = 157,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2442);
                // A ValueExpression with a null first argument wraps the controller type itself;
                // the MethodExpression below takes it as its first argument together with the
                // method field _5185.
                _5193 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2443);
                _5190 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5193), _5185);
                RibbonTrace.At(2444);
                // Id 158 carries TestIds 0 while Id 157 carries 1, so Ids follow construction
                // order and say nothing about the enum value a button passes.
                _5187 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1616, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5190, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(0)))))))))){Id = 158,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2445);
                // Only the ValueExpression for button 159 is made here; the matching
                // MethodExpression and the button are built in Part489.
                _5201 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Completes button 159 from the _5201 left by Part488, then builds button 160 in full.
            /// Both call _5185 and pass TestIds 2 and 3, continuing the run 1, 0, 2, 3.
            /// </summary>
            internal void Part489()
            {
                RibbonTrace.At(2446);
                _5198 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5201), _5185);
                RibbonTrace.At(2447);
                // Each button here gets its own fresh ValueExpression and MethodExpression, even
                // when the controller type and method field match the previous button's.
                _5195 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1620, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5198, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(2)))))))))){Id = 159,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2448);
                _5209 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2449);
                _5206 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5209), _5185);
                RibbonTrace.At(2450);
                _5203 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1624, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5206, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(3)))))))))){Id = 160,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Button 161 is built on the method field _5219 instead of _5185, yet it passes
            /// LocationTask.TestIds 0. That is the same value button 158 hands to _5185, so one
            /// enum value reaches two different methods depending on the button. Separator 162
            /// follows, and _5229 is started for Part491.
            /// </summary>
            internal void Part490()
            {
                RibbonTrace.At(2451);
                _5217 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2452);
                // _5219 appears in this one MethodExpression only; every other TestIds button in
                // the run uses _5185.
                _5214 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5217), _5219);
                RibbonTrace.At(2453);
                _5211 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1628, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5214, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(0)))))))))){Id = 161,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2454);
                // Separators take a single _16xx value and two nulls, with no MethodExpression or
                // argument. They still use up an Id from the same counter, which is why button and
                // separator Ids interleave (161 button, 162 separator, 163 button).
                _5221 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1632, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 162,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2455);
                _5229 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Builds buttons 163 and 164 on _5185 with TestIds 4 and 5. The first uses the _5229
            /// created at the end of Part490, and the second uses a pair made here.
            /// </summary>
            internal void Part491()
            {
                RibbonTrace.At(2456);
                _5226 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5229), _5185);
                RibbonTrace.At(2457);
                _5223 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1634, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5226, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(4)))))))))){Id = 163,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2458);
                _5237 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2459);
                _5234 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5237), _5185);
                RibbonTrace.At(2460);
                _5231 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1638, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5234, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(5)))))))))){Id = 164,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Builds button 165, the last _5185 button, with TestIds 6, then separator 166. It
            /// also creates _5255, which Part493 needs for the first dispersion button.
            /// </summary>
            internal void Part492()
            {
                RibbonTrace.At(2461);
                _5245 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2462);
                _5242 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5245), _5185);
                RibbonTrace.At(2463);
                _5239 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1642, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5242, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.TestIds)(6)))))))))){Id = 165,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2464);
                // Separator 166 ends the run of location-test buttons; from here on the method
                // field changes to _5257.
                _5247 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1646, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 166,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2465);
                _5255 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Opens a run on method field _5257 that passes DispersionTask.TestIds instead of
            /// LocationTask.TestIds: button 167 gets 0 and button 168 gets 3.
            /// </summary>
            internal void Part493()
            {
                RibbonTrace.At(2466);
                _5252 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5255), _5257);
                RibbonTrace.At(2467);
                // DispersionTask.TestIds and LocationTask.TestIds are separate enum types. A boxed
                // DispersionTask.TestIds 0 therefore does not compare equal, as an object, to the
                // boxed LocationTask.TestIds 0 on button 158.
                _5249 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1648, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5252, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(0)))))))))){Id = 167,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2468);
                _5265 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2469);
                _5262 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5265), _5257);
                RibbonTrace.At(2470);
                _5259 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1652, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5262, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(3)))))))))){Id = 168,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Builds button 169 with DispersionTask.TestIds 1. The next pair is carried through to
            /// the finished MethodExpression _5278, but its button is only created at the start of
            /// Part495.
            /// </summary>
            internal void Part494()
            {
                RibbonTrace.At(2471);
                _5273 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2472);
                _5270 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5273), _5257);
                RibbonTrace.At(2473);
                _5267 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1656, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5270, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(1)))))))))){Id = 169,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2474);
                _5281 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2475);
                // _5278 is complete here, but it stays unattached to any button until Part495
                // passes it to button 170.
                _5278 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5281), _5257);
            }
            
            /// <summary>
            /// Finishes dispersion button 170 with value 2, so the four dispersion buttons carry 0,
            /// 3, 1, 2 in Id order. Separator 171 follows, then button 172 opens a _5293 run that
            /// passes ProportionsTask.TestIds 0.
            /// </summary>
            internal void Part495()
            {
                RibbonTrace.At(2476);
                // This button uses _5278 from Part494; if Part494 were skipped, the button would
                // receive whatever _5278 held before.
                _5275 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1660, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5278, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds)(2)))))))))){Id = 170,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2477);
                _5283 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1664, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 171,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2478);
                _5291 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2479);
                _5288 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5291), _5293);
                RibbonTrace.At(2480);
                // ProportionsTask lives in the Categorical namespace, unlike the Quantitative
                // location and dispersion tasks above; only the enum type and the method field
                // _5293 change, while the three-step pattern stays the same.
                _5285 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1666, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5288, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(0)))))))))){Id = 172,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Builds button 173 with ProportionsTask.TestIds 1 and then separator 174, so the
            /// proportions tests are split into values 0–1 and 2–3. It also creates _5311 for
            /// Part497.
            /// </summary>
            internal void Part496()
            {
                RibbonTrace.At(2481);
                _5301 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2482);
                _5298 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5301), _5293);
                RibbonTrace.At(2483);
                _5295 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1670, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5298, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(1)))))))))){Id = 173,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2484);
                _5303 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1674, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 174,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2485);
                _5311 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Builds buttons 175 and 176 on _5293 with ProportionsTask.TestIds 2 and 3. The first
            /// takes _5311 from Part496.
            /// </summary>
            internal void Part497()
            {
                RibbonTrace.At(2486);
                _5308 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5311), _5293);
                RibbonTrace.At(2487);
                _5305 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1676, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5308, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(2)))))))))){Id = 175,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2488);
                _5319 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2489);
                _5316 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5319), _5293);
                RibbonTrace.At(2490);
                _5313 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1680, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5316, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds)(3)))))))))){Id = 176,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Adds separator 177, then button 178, which opens a _5331 run whose argument is
            /// LocationTask.Estimators rather than TestIds, here value 0. It creates _5339 for
            /// Part499.
            /// </summary>
            internal void Part498()
            {
                RibbonTrace.At(2491);
                _5321 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1684, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 177,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2492);
                _5329 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2493);
                _5326 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5329), _5331);
                RibbonTrace.At(2494);
                // Estimators is a different nested enum of LocationTask than TestIds, so the same
                // number 0 used by buttons 158 and 161 boxes to a value of another type here.
                _5323 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1686, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5326, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(0)))))))))){Id = 178,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2495);
                _5339 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Builds buttons 179 and 180 on _5331 with LocationTask.Estimators 2 and then 1. The
            /// three estimator buttons therefore run 0, 2, 1 in Id order.
            /// </summary>
            internal void Part499()
            {
                RibbonTrace.At(2496);
                _5336 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5339), _5331);
                RibbonTrace.At(2497);
                _5333 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1690, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5336, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(2)))))))))){Id = 179,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2498);
                _5347 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2499);
                _5344 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5347), _5331);
                RibbonTrace.At(2500);
                _5341 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1694, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5344, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.LocationTask.Estimators)(1)))))))))){Id = 180,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Adds separator 181, then button 182, which starts a _5359 run with
            /// ProportionsTask.Estimators 1. It creates _5367 for Part501.
            /// </summary>
            internal void Part500()
            {
                RibbonTrace.At(2501);
                _5349 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1698, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 181,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2502);
                _5357 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2503);
                _5354 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5357), _5359);
                RibbonTrace.At(2504);
                // ProportionsTask.Estimators and LocationTask.Estimators are distinct types, so
                // this boxed 1 is not equal to the LocationTask.Estimators 1 on button 180.
                _5351 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1700, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5354, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators)(1)))))))))){Id = 182,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2505);
                _5367 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Builds buttons 183 and 184 on _5359 with ProportionsTask.Estimators 2 and 0,
            /// completing the order 1, 2, 0. Button 183 consumes _5367 from Part500.
            /// </summary>
            internal void Part501()
            {
                RibbonTrace.At(2506);
                _5364 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5367), _5359);
                RibbonTrace.At(2507);
                _5361 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1704, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5364, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators)(2)))))))))){Id = 183,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2508);
                _5375 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2509);
                _5372 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5375), _5359);
                RibbonTrace.At(2510);
                _5369 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1708, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5372, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.Estimators)(0)))))))))){Id = 184,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Adds separator 185, a single button 186 on _5387 with MultipleComparisonTask.Methods
            /// 2, and separator 187 directly after it. That button therefore sits alone between two
            /// separators.
            /// </summary>
            internal void Part502()
            {
                RibbonTrace.At(2511);
                _5377 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1712, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 185,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2512);
                _5385 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2513);
                _5382 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5385), _5387);
                RibbonTrace.At(2514);
                // _5387 is the method field for every MultipleComparisonTask.Methods button from
                // here to the end, Ids 186 through 194.
                _5379 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1714, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5382, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(2)))))))))){Id = 186,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2515);
                _5389 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1718, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 187,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Builds button 188 with Methods 0. The pair for the following button is built up to
            /// the MethodExpression _5402, which Part504 attaches to button 189.
            /// </summary>
            internal void Part503()
            {
                RibbonTrace.At(2516);
                _5397 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2517);
                _5394 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5397), _5387);
                RibbonTrace.At(2518);
                _5391 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1720, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5394, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(0)))))))))){Id = 188,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2519);
                _5405 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2520);
                _5402 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5405), _5387);
            }
            
            /// <summary>
            /// Finishes button 189 with Methods 4 and adds separator 190. It then builds button
            /// 191, whose argument is the named member Methods.Hsu rather than a number run through
            /// the cast chain; the result is still a boxed Methods value.
            /// </summary>
            internal void Part504()
            {
                RibbonTrace.At(2521);
                _5399 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1724, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5402, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(4)))))))))){Id = 189,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2522);
                _5407 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1728, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 190,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2523);
                _5415 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2524);
                _5412 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5415), _5387);
                RibbonTrace.At(2525);
                // Writing the member by name gives the same boxed type as the numeric casts; only
                // the form of the source differs.
                _5409 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1730, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5412, (((System.Object)(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.Hsu)))){Id = 191,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
            }
            
            /// <summary>
            /// Adds separator 192, then button 193 carrying Methods.Dunnett, again named rather
            /// than numbered. It creates _5433 for Part506.
            /// </summary>
            internal void Part505()
            {
                RibbonTrace.At(2526);
                _5417 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1734, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 192,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2527);
                _5425 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2528);
                _5422 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5425), _5387);
                RibbonTrace.At(2529);
                _5419 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1736, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5422, (((System.Object)(IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.Dunnett)))){Id = 193,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2530);
                _5433 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
            }
            
            /// <summary>
            /// Builds button 194 with Methods 5 and separator 195, then builds the pair _5443 and
            /// _5440, made like the pair behind every Methods button here: the controller type with
            /// _5387.
            /// </summary>
            internal void Part506()
            {
                RibbonTrace.At(2531);
                _5430 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5433), _5387);
                RibbonTrace.At(2532);
                // Button 194 takes _5430, which wraps the _5433 created at the end of Part505.
                _5427 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_1740, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _5430, (((System.Object)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(((System.Int32)(((IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods)(5)))))))))){Id = 194,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2533);
                _5435 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_1744, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null){Id = 195,Expression = ((IxmeRa.Stdlib.Expression)(_4306))};
                RibbonTrace.At(2534);
                _5443 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.CompareGroups.CompareGroupsAnalysisController));
                RibbonTrace.At(2535);
                // _5440 gets _5443 as target and _5387 as method, the same combination passed to
                // buttons 186 through 194.
                _5440 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)(_5443), _5387);
            }
        }
    }
}
