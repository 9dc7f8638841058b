/*
 * Builds part of the add-in's ribbon tree: the correlation buttons and galleries, two menus with
 * their placeholders and the box that holds them, then the first process-control chart buttons.
 * Most buttons follow one three-step pattern: a ValueExpression over an analysis controller type,
 * a MethodExpression pairing it with a method field, then a RibbonButtonControl taking that
 * expression and, where several buttons share a method, an enum value that tells them apart. The
 * Part methods share state only through the builder's fields, and several steps begin in one Part
 * and end in the next, so the order of calls matters. RibbonTrace.At runs before each step with a
 * number that rises by one per step, from 2721 to 2805.
 */
using System;

using IxmeRa.Analyses.Correlation;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation {
public partial class Initialisation : Addin.IInitialisation {
	private sealed partial class RibbonBuilder {
		/// <summary>
		/// Creates the Pearson and Spearman buttons. Part545 reads _5971 and _5981 from here when
		/// it builds menu 289, so this must run first.
		/// </summary>
		internal void Part544 () {
			RibbonTrace.At (2721);
			// The Pearson, Spearman and Kendall buttons all pass _5979 as the method. They differ
			// only in the estimator value passed as the last argument, so one handler serves all
			// three.
			_5974 = new MethodExpression (_5977, _5979);
			RibbonTrace.At (2722);
			_5971 = new RibbonButtonControl (_2594, null, null, _5974, CorrelationTask.Estimators.Pearsons) {
				Id = 295,
				Expression = _4306
			};
			RibbonTrace.At (2723);
			// Unlike _5974, which wraps the existing _5977, this button's method expression gets
			// its own new ValueExpression with a null first argument. Every later button in this
			// file uses that per-button form.
			_5987 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2724);
			_5984 = new MethodExpression (_5987, _5979);
			RibbonTrace.At (2725);
			_5981 = new RibbonButtonControl (_2598, null, null, _5984, CorrelationTask.Estimators.Spearmans) {
				Id = 296,
				Expression = _4306
			};
		}

		internal void Part545 () {
			RibbonTrace.At (2726);
			_5995 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2727);
			_5992 = new MethodExpression (_5995, _5979);
			RibbonTrace.At (2728);
			_5989 = new RibbonButtonControl (_2602, null, null, _5992, CorrelationTask.Estimators.Kendalls) {
				Id = 297,
				Expression = _4306
			};
			RibbonTrace.At (2729);
			var temp_0 = this;
			// Menu 289 takes eight children. Each field must be assigned before this line runs,
			// because the array copies their current values: a field that is still null here stays
			// null in the menu even if it is set later.
			var temp_1 = new RibbonMenuControl (_2538, _4660, null, null) {
				Id = 289,
				ChildControls = new RibbonControl[] { _5901, _5911, _5921, _5945, _5969, _5971, _5981, _5989 },
				Expression = _4306
			};
			// The menu is stored through temp_0 only after its initializer has run, so _5899 never
			// holds a partly built menu. The placeholder below then reads it.
			temp_0._5899 = temp_1;
			RibbonTrace.At (2730);
			var temp_2 = this;
			// Placeholder 287 wraps only the correlation menu. Part553 then puts it, as _5897,
			// first in box 62.
			var temp_3 = new RibbonPlaceHolderControl (_144, null, null) {
				Id = 287,
				ChildControls = new RibbonControl[] { _5899 },
				Expression = _4306
			};
			temp_2._5897 = temp_3;
		}

		/// <summary>
		/// Buttons 307 and 308 pass no trailing argument, unlike the estimator buttons, so only
		/// their method fields (_5909 and _6017) set them apart. Button 308 itself is created in
		/// Part547 from _6012, so Part547 must follow this call.
		/// </summary>
		internal void Part546 () {
			RibbonTrace.At (2731);
			_6007 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2732);
			_6004 = new MethodExpression (_6007, _5909);
			RibbonTrace.At (2733);
			_6001 = new RibbonButtonControl (_2610, null, null, _6004) {
				Id = 307,
				Expression = _4306
			};
			RibbonTrace.At (2734);
			_6015 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2735);
			_6012 = new MethodExpression (_6015, _6017);
		}

		internal void Part547 () {
			RibbonTrace.At (2736);
			_6009 = new RibbonButtonControl (_2614, null, null, _6012) {
				Id = 308,
				Expression = _4306
			};
			RibbonTrace.At (2737);
			_6025 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2738);
			// This is gallery 309's own method expression. The three gallery items 316 to 318 are
			// created with no method expression.
			_6022 = new MethodExpression (_6025, _5953);
			RibbonTrace.At (2739);
			_6027 = new RibbonGalleryItemControl (_2622, null, null) {
				Id = 316,
				Expression = _4306
			};
			RibbonTrace.At (2740);
			_6029 = new RibbonGalleryItemControl (_2626, null, null) {
				Id = 317,
				Expression = _4306
			};
		}

		internal void Part548 () {
			RibbonTrace.At (2741);
			_6031 = new RibbonGalleryItemControl (_2630, null, null) {
				Id = 318,
				Expression = _4306
			};
			RibbonTrace.At (2742);
			_6039 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2743);
			_6036 = new MethodExpression (_6039, _5929);
			RibbonTrace.At (2744);
			// The last entry of this gallery is a button, not a gallery item. It calls _5929 with
			// DescriptivesTask.GalleryIds.Default, so it runs separately from the gallery's own
			// method _6022.
			_6033 = new RibbonButtonControl (_2634, null, null, _6036, DescriptivesTask.GalleryIds.Default) {
				Id = 319,
				Expression = _4306
			};
			RibbonTrace.At (2745);
			var temp_0 = this;
			// The gallery is built only after its four children, because its ChildControls array
			// copies their fields. Its Id 309 is lower than theirs, so Ids don't follow creation
			// order, though no two controls in this file share one.
			var temp_1 = new RibbonGalleryControl (_2618, null, null, _6022, null, null) {
				Id = 309,
				ChildControls = new RibbonControl[] { _6027, _6029, _6031, _6033 },
				Expression = _4306
			};
			temp_0._6019 = temp_1;
		}

		/// <summary>
		/// Separator 310 and button 311 sit between the two galleries in menu 306. _6059, created
		/// at the end of this method, is turned into _6056 at the start of Part550.
		/// </summary>
		internal void Part549 () {
			RibbonTrace.At (2746);
			_6041 = new RibbonSeparatorControl (_2640, null, null) {
				Id = 310,
				Expression = _4306
			};
			RibbonTrace.At (2747);
			_6049 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2748);
			_6046 = new MethodExpression (_6049, _6051);
			RibbonTrace.At (2749);
			_6043 = new RibbonButtonControl (_2642, null, null, _6046) {
				Id = 311,
				Expression = _4306
			};
			RibbonTrace.At (2750);
			_6059 = new ValueExpression (null, typeof (CorrelationAnalysisController));
		}

		internal void Part550 () {
			RibbonTrace.At (2751);
			_6056 = new MethodExpression (_6059, _6061);
			RibbonTrace.At (2752);
			// Items 320 to 322 carry no method expression. Only gallery 312 (through _6056) and
			// its closing button 323 have one.
			_6063 = new RibbonGalleryItemControl (_2650, null, null) {
				Id = 320,
				Expression = _4306
			};
			RibbonTrace.At (2753);
			_6065 = new RibbonGalleryItemControl (_2654, null, null) {
				Id = 321,
				Expression = _4306
			};
			RibbonTrace.At (2754);
			_6067 = new RibbonGalleryItemControl (_2658, null, null) {
				Id = 322,
				Expression = _4306
			};
			RibbonTrace.At (2755);
			_6075 = new ValueExpression (null, typeof (CorrelationAnalysisController));
		}

		internal void Part551 () {
			RibbonTrace.At (2756);
			_6072 = new MethodExpression (_6075, _6061);
			RibbonTrace.At (2757);
			// In gallery 309 the closing button calls a different method from its gallery. This
			// one calls _6061, the same method as gallery 312's _6056, and differs only by passing
			// ScoresAndLoadings.
			_6069 = new RibbonButtonControl (_2662, null, null, _6072, PrincipalComponentsTask.BiPlotTask.GalleryIds.ScoresAndLoadings) {
				Id = 323,
				Expression = _4306
			};
			RibbonTrace.At (2758);
			var temp_0 = this;
			var temp_1 = new RibbonGalleryControl (_2646, null, null, _6056, null, null) {
				Id = 312,
				ChildControls = new RibbonControl[] { _6063, _6065, _6067, _6069 },
				Expression = _4306
			};
			temp_0._6053 = temp_1;
			RibbonTrace.At (2759);
			// _6080 is completed here but is first used by button 313 in Part552.
			_6083 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2760);
			_6080 = new MethodExpression (_6083, _6085);
		}

		internal void Part552 () {
			RibbonTrace.At (2761);
			_6077 = new RibbonButtonControl (_2666, null, null, _6080) {
				Id = 313,
				Expression = _4306
			};
			RibbonTrace.At (2762);
			_6087 = new RibbonSeparatorControl (_2670, null, null) {
				Id = 314,
				Expression = _4306
			};
			RibbonTrace.At (2763);
			_6095 = new ValueExpression (null, typeof (CorrelationAnalysisController));
			RibbonTrace.At (2764);
			_6092 = new MethodExpression (_6095, _6097);
			RibbonTrace.At (2765);
			_6089 = new RibbonButtonControl (_2672, null, null, _6092) {
				Id = 315,
				Expression = _4306
			};
		}

		internal void Part553 () {
			RibbonTrace.At (2766);
			var temp_0 = this;
			// Menu 306 collects nine children created in Part546 through Part552: five buttons,
			// two galleries and two separators. As with menu 289, every one of these fields must
			// be set before this array is built.
			var temp_1 = new RibbonMenuControl (_2608, _4660, null, null) {
				Id = 306,
				ChildControls = new RibbonControl[] {
				_6001,
				_6009,
				_6019,
				_6041,
				_6043,
				_6053,
				_6077,
				_6087,
				_6089
			},
				Expression = _4306
			};
			temp_0._5999 = temp_1;
			RibbonTrace.At (2767);
			var temp_2 = this;
			// Placeholder 288 mirrors placeholder 287, but wraps menu 306 instead of menu 289.
			var temp_3 = new RibbonPlaceHolderControl (_146, null, null) {
				Id = 288,
				ChildControls = new RibbonControl[] { _5999 },
				Expression = _4306
			};
			temp_2._5997 = temp_3;
			RibbonTrace.At (2768);
			var temp_4 = this;
			// Box 62 closes the nesting. The box holds placeholders 287 and 288, each holds one
			// menu, and the menus hold the buttons and galleries, so the box can only be built
			// after both placeholders.
			var temp_5 = new RibbonBoxControl (_142, _4306, null) {
				Id = 62,
				ChildControls = new RibbonControl[] { _5897, _5997 },
				Expression = _4306
			};
			temp_4._5895 = temp_5;
			RibbonTrace.At (2769);
			// Separator 63 gets _4670 as its second argument, where the box gets _4306 and the
			// menus get _4660. Separator 326 gets null there.
			_6099 = new RibbonSeparatorControl (_148, _4670, null) {
				Id = 63,
				Expression = _4306
			};
			RibbonTrace.At (2770);
			_6107 = new RibbonSeparatorControl (_1030, null, null) {
				Id = 326,
				Expression = _4306
			};
		}

		/// <summary>
		/// The Shewhart buttons 327 to 331 and 333 to 335 all call _6117. They differ only in the
		/// VariableControlChartTask.ShewhartTask.Types value they pass.
		/// </summary>
		internal void Part554 () {
			RibbonTrace.At (2771);
			_6115 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2772);
			_6112 = new MethodExpression (_6115, _6117);
			RibbonTrace.At (2773);
			_6109 = new RibbonButtonControl (_1032, null, null, _6112, VariableControlChartTask.ShewhartTask.Types.Median) {
				Id = 327,
				Expression = _4306
			};
			RibbonTrace.At (2774);
			_6125 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2775);
			_6122 = new MethodExpression (_6125, _6117);
		}

		/// <summary>
		/// Completes the moving-range button from _6122, which was made at the end of Part554. It
		/// then starts _6141, which Part556 uses.
		/// </summary>
		internal void Part555 () {
			RibbonTrace.At (2776);
			_6119 = new RibbonButtonControl (_1036, null, null, _6122, VariableControlChartTask.ShewhartTask.Types.Movingrange) {
				Id = 328,
				Expression = _4306
			};
			RibbonTrace.At (2777);
			_6133 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2778);
			_6130 = new MethodExpression (_6133, _6117);
			RibbonTrace.At (2779);
			_6127 = new RibbonButtonControl (_1040, null, null, _6130, VariableControlChartTask.ShewhartTask.Types.Xbar) {
				Id = 329,
				Expression = _4306
			};
			RibbonTrace.At (2780);
			_6141 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
		}

		internal void Part556 () {
			RibbonTrace.At (2781);
			_6138 = new MethodExpression (_6141, _6117);
			RibbonTrace.At (2782);
			_6135 = new RibbonButtonControl (_1044, null, null, _6138, VariableControlChartTask.ShewhartTask.Types.R) {
				Id = 330,
				Expression = _4306
			};
			RibbonTrace.At (2783);
			_6149 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2784);
			_6146 = new MethodExpression (_6149, _6117);
			RibbonTrace.At (2785);
			_6143 = new RibbonButtonControl (_1048, null, null, _6146, VariableControlChartTask.ShewhartTask.Types.Cusum) {
				Id = 331,
				Expression = _4306
			};
		}

		/// <summary>
		/// Separator 332 is created between the Cusum button and the Wma button.
		/// </summary>
		internal void Part557 () {
			RibbonTrace.At (2786);
			_6151 = new RibbonSeparatorControl (_1052, null, null) {
				Id = 332,
				Expression = _4306
			};
			RibbonTrace.At (2787);
			_6159 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2788);
			_6156 = new MethodExpression (_6159, _6117);
			RibbonTrace.At (2789);
			_6153 = new RibbonButtonControl (_1054, null, null, _6156, VariableControlChartTask.ShewhartTask.Types.Wma) {
				Id = 333,
				Expression = _4306
			};
			RibbonTrace.At (2790);
			// _6167 is turned into _6164 at the start of Part558, so the two calls stay paired.
			_6167 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
		}

		internal void Part558 () {
			RibbonTrace.At (2791);
			_6164 = new MethodExpression (_6167, _6117);
			RibbonTrace.At (2792);
			_6161 = new RibbonButtonControl (_1058, null, null, _6164, VariableControlChartTask.ShewhartTask.Types.Ewma) {
				Id = 334,
				Expression = _4306
			};
			RibbonTrace.At (2793);
			_6175 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2794);
			_6172 = new MethodExpression (_6175, _6117);
			RibbonTrace.At (2795);
			_6169 = new RibbonButtonControl (_1062, null, null, _6172, VariableControlChartTask.ShewhartTask.Types.Atewma) {
				Id = 335,
				Expression = _4306
			};
		}

		internal void Part559 () {
			RibbonTrace.At (2796);
			_6177 = new RibbonSeparatorControl (_1066, null, null) {
				Id = 336,
				Expression = _4306
			};
			RibbonTrace.At (2797);
			_6185 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2798);
			_6182 = new MethodExpression (_6185, _6187);
			RibbonTrace.At (2799);
			// Button 337 breaks the pattern: it calls _6187 with no trailing argument. Separators
			// 336 and 338 are created on either side of it.
			_6179 = new RibbonButtonControl (_1068, null, null, _6182) {
				Id = 337,
				Expression = _4306
			};
			RibbonTrace.At (2800);
			_6189 = new RibbonSeparatorControl (_1072, null, null) {
				Id = 338,
				Expression = _4306
			};
		}

		internal void Part560 () {
			RibbonTrace.At (2801);
			_6197 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2802);
			_6194 = new MethodExpression (_6197, _6199);
			RibbonTrace.At (2803);
			// This first attribute-chart button keeps the shared-method-plus-enum form, but with
			// the method field _6199 and an AttributeControlChartTask.ShewhartPlotTask.Types
			// value.
			_6191 = new RibbonButtonControl (_1074, null, null, _6194, AttributeControlChartTask.ShewhartPlotTask.Types.NpTrending) {
				Id = 339,
				Expression = _4306
			};
			RibbonTrace.At (2804);
			_6207 = new ValueExpression (null, typeof (ProcessControlAnalysisController));
			RibbonTrace.At (2805);
			// _6204 pairs a new ProcessControlAnalysisController expression with _6199, the same
			// method that button 339 uses.
			_6204 = new MethodExpression (_6207, _6199);
		}
	}
}
}
