/*
 * Builds part of the add-in's ribbon control tree in numbered steps, each method creating controls
 * and expressions and storing them in fields that later methods read. Leaf buttons, gallery items
 * and separators are created first and then set as ChildControls of galleries, menus and boxes,
 * which Part669 gathers into group 535, task 533 and placeholder 8. Almost every control in that
 * first subtree is bound to the expression _7603. From Part670 on, controls are bound to _7743, a
 * member read from a cast controller. Later methods read fields that earlier ones set, so the
 * methods must run in ascending order.
 */
using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
using IxmeRa.Analyses.ComparePairs;
using IxmeRa.Analyses.ComparePairs.Tasks;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Finishes gallery 619 by adding items 621 and 622 after _7614, and wraps the gallery
			/// alone in box 612. _7625 is built last because Part662 passes it to button 623.
			/// </summary>
			internal void Part661()
			{
				// Each construction is preceded by RibbonTrace.At with the next step number,
				// climbing by one from 3306 here to 3350 at the end of Part669.
				RibbonTrace.At(3306);
				_7616 = new RibbonGalleryItemControl(_2016, null, null){Id = 621, Expression = _7603};
				RibbonTrace.At(3307);
				// Button 622 passes the default GalleryIds value instead of a named entry.
				_7618 = new RibbonButtonControl(_2020, null, null, _7610, default(FrequenciesTask.GalleryIds)){Id = 622, Expression = _7603};
				RibbonTrace.At(3308);
				RibbonGalleryControl gallery = new RibbonGalleryControl(_2008, null, null, _7610, null, null);
				gallery.Id = 619;
				gallery.ChildControls = new RibbonControl[]{_7614,_7616,_7618};
				gallery.Expression = _7603;
				_7607 = gallery;
				RibbonTrace.At(3309);
				RibbonBoxControl box = new RibbonBoxControl(_2006, _7603, null);
				box.Id = 612;
				box.ChildControls = new RibbonControl[]{_7607};
				box.Expression = _7603;
				_7605 = box;
				RibbonTrace.At(3310);
				_7625 = new MethodExpression(_7603, _7627);
			}
			/// <summary>
			/// Creates the one-button box 613 and separator 614. It also creates _7638 and _7643,
			/// which every estimator button in Part663 takes.
			/// </summary>
			internal void Part662()
			{
				RibbonTrace.At(3311);
				_7622 = new RibbonButtonControl(_2028, null, null, _7625, null){Id = 623, Expression = _7603};
				RibbonTrace.At(3312);
				RibbonBoxControl box = new RibbonBoxControl(_2026, _7603, null);
				box.Id = 613;
				box.ChildControls = new RibbonControl[]{_7622};
				box.Expression = _7603;
				_7620 = box;
				RibbonTrace.At(3313);
				_7629 = new RibbonSeparatorControl(_2032, null, null){Id = 614, Expression = _7603};
				RibbonTrace.At(3314);
				_7638 = new PropertyExpression(_7603, _7640);
				RibbonTrace.At(3315);
				_7643 = new MethodExpression(_7603, _7645);
			}
			internal void Part663()
			{
				RibbonTrace.At(3316);
				// All three estimator buttons share _7638 and _7643. They differ only in the
				// ProportionsTask.Estimators value passed last.
				_7635 = new RibbonButtonControl(_2038, null, _7638, _7643, ProportionsTask.Estimators.ProportionDifference){Id = 626, Expression = _7603};
				RibbonTrace.At(3317);
				_7647 = new RibbonButtonControl(_2042, null, _7638, _7643, ProportionsTask.Estimators.ProportionRatio){Id = 627, Expression = _7603};
				RibbonTrace.At(3318);
				_7649 = new RibbonButtonControl(_2046, null, _7638, _7643, ProportionsTask.Estimators.OddsRatio){Id = 628, Expression = _7603};
				RibbonTrace.At(3319);
				// Menu 624 holds the estimator buttons in the order difference, ratio, odds ratio.
				RibbonMenuControl menu = new RibbonMenuControl(_2036, null, null, null);
				menu.Id = 624;
				menu.ChildControls = new RibbonControl[]{_7635,_7647,_7649};
				menu.Expression = _7603;
				_7633 = menu;
				RibbonTrace.At(3320);
				_7653 = new RibbonSeparatorControl(_2054, null, null){Id = 629, Expression = _7603};
			}
			internal void Part664()
			{
				RibbonTrace.At(3321);
				// _7658 is the method expression shared by all four test buttons built here and in
				// Part665.
				_7658 = new MethodExpression(_7603, _7660);
				RibbonTrace.At(3322);
				_7655 = new RibbonButtonControl(_2056, null, _7638, _7658, ProportionsTask.TestIds.Fisher){Id = 630, Expression = _7603};
				RibbonTrace.At(3323);
				_7662 = new RibbonButtonControl(_2060, null, _7638, _7658, ProportionsTask.TestIds.ScoreZ){Id = 631, Expression = _7603};
				RibbonTrace.At(3324);
				_7664 = new RibbonSeparatorControl(_2064, null, null){Id = 632, Expression = _7603};
				RibbonTrace.At(3325);
				// Unlike Fisher and ScoreZ, the PearsonX2 and LikelihoodRatioX2 buttons get null in
				// place of _7638.
				_7666 = new RibbonButtonControl(_2066, null, null, _7658, ProportionsTask.TestIds.PearsonX2){Id = 633, Expression = _7603};
			}
			internal void Part665()
			{
				RibbonTrace.At(3326);
				_7668 = new RibbonButtonControl(_2070, null, null, _7658, ProportionsTask.TestIds.LikelihoodRatioX2){Id = 634, Expression = _7603};
				RibbonTrace.At(3327);
				RibbonMenuControl menu = new RibbonMenuControl(_2052, null, null, null);
				menu.Id = 625;
				// Menu 625 starts with separator 629. Separator 632 then divides Fisher and
				// ScoreZ, which take _7638, from the two X2 tests, which take null in that
				// position.
				menu.ChildControls = new RibbonControl[]{_7653,_7655,_7662,_7664,_7666,_7668};
				menu.Expression = _7603;
				_7651 = menu;
				RibbonTrace.At(3328);
				// Box 615 places the estimator menu and the test menu side by side within a single
				// box.
				RibbonBoxControl box = new RibbonBoxControl(_2034, _7603, null);
				box.Id = 615;
				box.ChildControls = new RibbonControl[]{_7633,_7651};
				box.Expression = _7603;
				_7631 = box;
				RibbonTrace.At(3329);
				_7675 = new MethodExpression(_7603, _7677);
				RibbonTrace.At(3330);
				_7672 = new RibbonButtonControl(_2078, null, null, _7675, null){Id = 635, Expression = _7603};
			}
			/// <summary>
			/// Builds box 616 around button 635 and separator 617. It then forms _7688, which
			/// compares property _7693 of _7603 with a ValueExpression built from two null
			/// arguments using NotEquals.
			/// </summary>
			internal void Part666()
			{
				RibbonTrace.At(3331);
				RibbonBoxControl box = new RibbonBoxControl(_2076, _7603, null);
				box.Id = 616;
				box.ChildControls = new RibbonControl[]{_7672};
				box.Expression = _7603;
				_7670 = box;
				RibbonTrace.At(3332);
				_7679 = new RibbonSeparatorControl(_2082, null, null){Id = 617, Expression = _7603};
				RibbonTrace.At(3333);
				_7691 = new PropertyExpression(_7603, _7693);
				RibbonTrace.At(3334);
				_7696 = new ValueExpression(null, null);
				RibbonTrace.At(3335);
				_7688 = new BinaryOperatorExpression(_7603, Expression.Operators.NotEquals, _7691, _7696);
			}
			internal void Part667()
			{
				RibbonTrace.At(3336);
				_7699 = new MethodExpression(_7603, _7701);
				RibbonTrace.At(3337);
				// Press button 637 takes the same NotEquals expression _7688 in two argument
				// positions, and _7699 in the method position.
				_7685 = new RibbonPressButtonControl(_2088, null, _7688, _7688, _7699, null){Id = 637, Expression = _7603};
				RibbonTrace.At(3338);
				_7709 = new PropertyExpression(_7603, _7711);
				RibbonTrace.At(3339);
				_7714 = new ValueExpression(null, null);
				RibbonTrace.At(3340);
				// _7706 repeats the Part666 pattern for property _7711 and is used by press button
				// 638 in Part668.
				_7706 = new BinaryOperatorExpression(_7603, Expression.Operators.NotEquals, _7709, _7714);
			}
			internal void Part668()
			{
				RibbonTrace.At(3341);
				_7717 = new MethodExpression(_7603, _7719);
				RibbonTrace.At(3342);
				// Press button 638 follows the pattern of 637, passing _7706 twice and taking
				// _7717 as its method.
				_7703 = new RibbonPressButtonControl(_2090, null, _7706, _7706, _7717, null){Id = 638, Expression = _7603};
				RibbonTrace.At(3343);
				_7721 = new RibbonSeparatorControl(_2092, null, null){Id = 639, Expression = _7603};
				RibbonTrace.At(3344);
				_7726 = new MethodExpression(_7603, _7728);
				RibbonTrace.At(3345);
				_7723 = new RibbonButtonControl(_2094, null, null, _7726, null){Id = 640, Expression = _7603};
			}
			/// <summary>
			/// Closes the compare-groups subtree, so every field named in these arrays must have
			/// been assigned by an earlier Part method.
			/// </summary>
			internal void Part669()
			{
				RibbonTrace.At(3346);
				RibbonMenuControl menu = new RibbonMenuControl(_2086, null, null, null);
				menu.Id = 636;
				// Menu 636 lists the two press buttons, then separator 639, then the plain button
				// 640.
				menu.ChildControls = new RibbonControl[]{_7685,_7703,_7721,_7723};
				menu.Expression = _7603;
				_7683 = menu;
				RibbonTrace.At(3347);
				RibbonBoxControl box = new RibbonBoxControl(_2084, _7603, null);
				box.Id = 618;
				box.ChildControls = new RibbonControl[]{_7683};
				box.Expression = _7603;
				_7681 = box;
				RibbonTrace.At(3348);
				RibbonGroupControl group = new RibbonGroupControl(_2004, _7603, null);
				group.Id = 535;
				// Group 535 orders its seven children as box 612, box 613, separator 614, box 615,
				// box 616, separator 617, box 618. Each separator therefore falls between two
				// boxes.
				group.ChildControls = new RibbonControl[]{_7605,_7620,_7629,_7631,_7670,_7679,_7681};
				group.Expression = _7603;
				_7600 = group;
				RibbonTrace.At(3349);
				// Unlike its descendants, task 533 is bound to _7266 and also receives _6811. It
				// puts _7271 ahead of the group.
				RibbonTaskControl task = new RibbonTaskControl(_1752, _7266, _6811);
				task.Id = 533;
				task.ChildControls = new RibbonControl[]{_7271,_7600};
				task.Expression = _7266;
				_7263 = task;
				RibbonTrace.At(3350);
				RibbonPlaceHolderControl placeHolder = new RibbonPlaceHolderControl(_198, null, null);
				// Placeholder 8 gets PreActionMethod _6798 and is bound to _4306 rather than to
				// the task's _7266.
				placeHolder.PreActionMethod = _6798;
				placeHolder.Id = 8;
				placeHolder.ChildControls = new RibbonControl[]{_7263};
				placeHolder.Expression = _4306;
				_7261 = placeHolder;
			}
			internal void Part670()
			{
				RibbonTrace.At(3351);
				// Holds the target type for the TypeAs test on the next line. Here ValueExpression
				// takes null as its first argument and a Type as its second.
				_7738 = new ValueExpression(null, typeof (ComparePairsAnalysisController));
				RibbonTrace.At(3352);
				// This is _4431 as a ComparePairsAnalysisController (null for any other controller).
				// Every control of the pairs analysis depends on its result.
				_7735 = new BinaryOperatorExpression(_4306, Expression.Operators.TypeAs, _4431, _7738);
				RibbonTrace.At(3353);
				// Reads "AnalysisQuantitative" from the cast controller as a QuantitativeAnalysis.
				// Every control from here to the end of the file is bound to this expression.
				_7743 = new DynamicMemberExpression(_7735, "AnalysisQuantitative", typeof (QuantitativeAnalysis));
				RibbonTrace.At(3354);
				// _7750 is created here but first used in Part674, where it becomes gallery 653's
				// method expression.
				_7750 = new MethodExpression(_7743, _7752);
				RibbonTrace.At(3355);
				_7754 = new RibbonGalleryItemControl(_2286, null, null){Id = 654, Expression = _7743};
			}
			internal void Part671()
			{
				RibbonTrace.At(3356);
				// Gallery items 655 to 664 in this and the next method differ only in their first
				// argument and Id, and all are bound to _7743.
				_7756 = new RibbonGalleryItemControl(_2290, null, null){Id = 655, Expression = _7743};
				RibbonTrace.At(3357);
				_7758 = new RibbonGalleryItemControl(_2294, null, null){Id = 656, Expression = _7743};
				RibbonTrace.At(3358);
				_7760 = new RibbonGalleryItemControl(_2298, null, null){Id = 657, Expression = _7743};
				RibbonTrace.At(3359);
				_7762 = new RibbonGalleryItemControl(_2300, null, null){Id = 658, Expression = _7743};
				RibbonTrace.At(3360);
				_7764 = new RibbonGalleryItemControl(_2304, null, null){Id = 659, Expression = _7743};
			}
			internal void Part672()
			{
				RibbonTrace.At(3361);
				_7766 = new RibbonGalleryItemControl(_2308, null, null){Id = 660, Expression = _7743};
				RibbonTrace.At(3362);
				_7768 = new RibbonGalleryItemControl(_2310, null, null){Id = 661, Expression = _7743};
				RibbonTrace.At(3363);
				_7770 = new RibbonGalleryItemControl(_2314, null, null){Id = 662, Expression = _7743};
				RibbonTrace.At(3364);
				_7772 = new RibbonGalleryItemControl(_2318, null, null){Id = 663, Expression = _7743};
				RibbonTrace.At(3365);
				_7774 = new RibbonGalleryItemControl(_2320, null, null){Id = 664, Expression = _7743};
			}
			internal void Part674()
			{
				RibbonTrace.At(3371);
				// Gallery 653 takes sixteen items with Ids counting up from 654 in array order.
				// Box 644 then wraps the gallery alone, as boxes 612 and 616 do in the first
				// subtree.
				RibbonGalleryControl gallery = new RibbonGalleryControl(_2282, null, null, _7750, null, null);
				gallery.Id = 653;
				gallery.ChildControls = new RibbonControl[]{_7754,_7756,_7758,_7760,_7762,_7764,_7766,_7768,_7770,_7772,_7774,_7776,_7778,_7780,_7782,_7784};
				gallery.Expression = _7743;
				_7747 = gallery;
				RibbonTrace.At(3372);
				RibbonBoxControl box = new RibbonBoxControl(_2280, _7743, null);
				box.Id = 644;
				box.ChildControls = new RibbonControl[]{_7747};
				box.Expression = _7743;
				_7745 = box;
				RibbonTrace.At(3373);
				_7791 = new MethodExpression(_7743, _7793);
				RibbonTrace.At(3374);
				// Button 670 is a plain button with no extra value, and it fires _7791 on the same
				// _7743 target.
				_7788 = new RibbonButtonControl(_2344, null, null, _7791, null){Id = 670, Expression = _7743};
				RibbonTrace.At(3375);
				_7798 = new MethodExpression(_7743, _7800);
			}
		}
	}
}
