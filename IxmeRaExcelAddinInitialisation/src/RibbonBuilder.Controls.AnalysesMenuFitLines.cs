using IxmeRa.Stdlib;

using IxmeRa.Analyses.MethodComparison;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.Analyses.MSA;
using IxmeRa.Analyses.DiagnosticPerformance;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
    private sealed partial class RibbonBuilder
    {
		/// <summary>
		/// These parts form one sequence split across methods, and they must run in numeric order.
		/// Several controls take an expression that was built at the end of the previous part; for
		/// example the cubic button in Part579 uses the expression from Part578.
		/// </summary>
		internal void Part577()
    	{
// FitLine button
RibbonTrace.At(2886);   _6427 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3394,
	null, null,
	_6430,
	DonZFitTask.FitTypes.Line
	){Id = 374,
		Expression = _4306};

// Separator line
RibbonTrace.At(2887);   _6435 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_3398,
	null, null){Id = 375,
		Expression = _4306};

// Model 1, line button
RibbonTrace.At(2888);   _6443 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
// Every Model 1 button wraps the same method, _6445. Only the fit type passed as the last
// constructor argument tells the line, quadratic, cubic, quartic and reset buttons apart, so a
// wrong enum value silently runs a different fit.
RibbonTrace.At(2889);   _6440 = new MethodExpression(
	_6443,
	_6445);
RibbonTrace.At(2890);   _6437 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3400,
	null, null,
	_6440,
	YonXFitTask.FitTypes.OrdinaryLeastSquares // Model 1, line
	){Id = 376,
		Expression = _4306};
    	}

		internal void Part578()
    	{
// Model 1, quadratic button
RibbonTrace.At(2891);   _6453 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
RibbonTrace.At(2892);   _6450 = new MethodExpression(
	_6453,
	_6445);
RibbonTrace.At(2893);   _6447 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3404,
	null, null,
	_6450,
	YonXFitTask.FitTypes.WeightedLeastSquares // Weighted least squares
	){Id = 377,
		Expression = _4306};

// Model 1, cubic button
RibbonTrace.At(2894);   _6461 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
// This expression is used by the cubic button built at the start of Part579, so this part must run
// before that one.
RibbonTrace.At(2895);   _6458 = new MethodExpression(
	_6461,
	_6445);
    	}

		internal void Part579()
    	{
RibbonTrace.At(2896);   _6455 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3408,
	null, null,
	_6458,
	YonXFitTask.FitTypes.Cubic // Model 1, cubic
	){Id = 378,
		Expression = _4306};

// Model 1, quartic button
RibbonTrace.At(2897);   _6469 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
// The quartic button follows the same pattern as the line, quadratic and cubic buttons, with a new
// expression object for each button.
RibbonTrace.At(2898);   _6466 = new MethodExpression(
	_6469,
	_6445);
RibbonTrace.At(2899);   _6463 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3412,
	null, null,
	_6466,
	YonXFitTask.FitTypes.Quartic // Model 1, quartic
	){Id = 379,
		Expression = _4306};

// Model 1, reset button
RibbonTrace.At(2900);   _6477 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
    	}

		/// <summary>
		/// This part continues the reset button whose value expression was created at the end of
		/// Part579.
		/// </summary>
		internal void Part580()
    	{
// The reset entry still goes through _6445, with ResetModel as its argument.
RibbonTrace.At(2901);   _6474 = new MethodExpression(
	_6477,
	_6445);
RibbonTrace.At(2902);   _6471 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3416,
	null, null,
	_6474,
	YonXFitTask.FitTypes.ResetModel
	){Id = 380,
		Expression = _4306};

// Separator line
RibbonTrace.At(2903);   _6479 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_3420,
	null, null){Id = 381,
		Expression = _4306};

// Proportional button
RibbonTrace.At(2904);   _6487 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
// The proportional and heteroscedastic buttons share method _6353. The LoA estimator value passed
// to each button is the only difference between them.
RibbonTrace.At(2905);   _6484 = new MethodExpression(
	_6487,
	_6353);
    	}

		internal void Part581()
    	{
// This button uses the expression built at the end of Part580.
RibbonTrace.At(2906);   _6481 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3422,
	null, null,
	_6484,
	DonZFitTask.LoAEstimators.Proportional
	){Id = 382,
		Expression = _4306};

// Heteroscedastic button
RibbonTrace.At(2907);   _6495 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
RibbonTrace.At(2908);   _6492 = new MethodExpression(
	_6495,
	_6353);
RibbonTrace.At(2909);   _6489 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3426,
	null, null,
	_6492,
	DonZFitTask.LoAEstimators.Heteroscedastic
	){Id = 383,
		Expression = _4306};

// Separator line
RibbonTrace.At(2910);   _6497 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_3430,
	null, null){Id = 384,
		Expression = _4306};
    	}

		internal void Part582()
    	{
// Change classes button
RibbonTrace.At(2911);   _6505 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
// This button and the reset classes button pass null instead of an enum value, so the target
// methods get no per-button argument.
RibbonTrace.At(2912);   _6502 = new MethodExpression(
    	_6505,
    	_6373);
RibbonTrace.At(2913);   _6499 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3432,
	null, null,
	_6502,
	null){Id = 385,
		Expression = _4306};

// Reset classes button
RibbonTrace.At(2914);   _6513 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MethodComparisonAnalysisController));
RibbonTrace.At(2915);   _6510 = new MethodExpression(
    	_6513,
    	_6383);
    	}

		internal void Part583()
    	{
RibbonTrace.At(2916);   _6507 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3436,
	null, null,
	_6510,
	null){Id = 386,
		Expression = _4306};

// Method comparison menu
RibbonTrace.At(2917);   Initialisation.RibbonBuilder menuTarget = this;
    	// The order of this array is the order the entries appear in the menu. The separators only
    	// make sense between the groups they sit between, so move them along with their
    	// neighbours.
    	menuTarget._6389 = new Excel.Ribbon.Controls.RibbonMenuControl(
	_3374,
	_4665, null,
	null){Id = 368,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6391,
_6399,
_6407,
_6415,
_6417,
// FitLine button
_6427,
// Separator line
_6435,
// Model 1, line button
_6437,
// Model 1, quadratic button
_6447,
// Model 1, cubic button
_6455,
// Model 1, quartic button
_6463,
// Model 1, reset button
_6471,
// Separator line
_6479,
// Proportional button
_6481,
// Heteroscedastic button
_6489,
// Separator line
_6497,
// Change classes button
_6499,
// Reset classes button
_6507}
, Expression = _4306};

// The placeholder wraps only the menu, so the menu must be assigned above before this runs.
RibbonTrace.At(2918);   Initialisation.RibbonBuilder placeHolderTarget = this;
    	placeHolderTarget._6387 = new Excel.Ribbon.Controls.RibbonPlaceHolderControl(
	_168,
	null, null){Id = 367,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6389},
		Expression = _4306};

// Ribbon group
RibbonTrace.At(2919);   Initialisation.RibbonBuilder boxTarget = this;
    	// The group box holds the placeholder, which holds the menu, so this nesting has to be
    	// built from the inside out.
    	boxTarget._6385 = new Excel.Ribbon.Controls.RibbonBoxControl(
	_166,
	_4306, null){Id = 68,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6387},
		Expression = _4306};

// Separator
RibbonTrace.At(2920);   _6515 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_170,
	_4665, null){Id = 69,
		Expression = _4306};
    	}

		/// <summary>
		/// The single MSA button is wrapped in a placeholder and then a box. The same inside-out
		/// order applies here.
		/// </summary>
		internal void Part584()
    	{
// Measurement System Analysis button
RibbonTrace.At(2921);   _6527 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2922);   _6524 = new MethodExpression(
    	_6527,
    	_6529);
RibbonTrace.At(2923);   _6521 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3688,
	_4665, null,
	_6524,
	null){Id = 388,
		Expression = _4306};

// Ribbon groups
RibbonTrace.At(2924);   Initialisation.RibbonBuilder placeHolderTarget = this;
    	placeHolderTarget._6519 = new Excel.Ribbon.Controls.RibbonPlaceHolderControl(
	_174,
	null, null){Id = 387,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6521},
		Expression = _4306};
RibbonTrace.At(2925);   Initialisation.RibbonBuilder boxTarget = this;
    	boxTarget._6517 = new Excel.Ribbon.Controls.RibbonBoxControl(
	_172,
	_4306, null){Id = 70,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6519},
		Expression = _4306};
    	}

		/// <summary>
		/// The baseline placeholder is built here, and the box that holds it is built only in
		/// Part591.
		/// </summary>
		internal void Part585()
    	{
// Baseline method comparison button
RibbonTrace.At(2926);   _6541 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2927);   _6538 = new MethodExpression(
    	_6541,
    	_6543);
RibbonTrace.At(2928);   _6535 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3724,
	_4665, null,
	_6538,
	null){Id = 392,
		Expression = _4306};

// Ribbon groups
RibbonTrace.At(2929);   Initialisation.RibbonBuilder placeHolderTarget = this;
    	placeHolderTarget._6533 = new Excel.Ribbon.Controls.RibbonPlaceHolderControl(
	_178,
	null, null){Id = 389,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6535},
		Expression = _4306};

// Sample size button
RibbonTrace.At(2930);   _6555 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
    	}

		/// <summary>
		/// This part finishes the sample size button, whose value expression was created at the end
		/// of Part585.
		/// </summary>
		internal void Part586()
    	{
RibbonTrace.At(2931);   _6552 = new MethodExpression(
    	_6555,
    	_6557);
RibbonTrace.At(2932);   _6549 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3694,
	null, null,
	_6552,
	null){Id = 394,
		Expression = _4306};

// MVU button
RibbonTrace.At(2933);   _6565 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2934);   _6562 = new MethodExpression(
    	_6565,
    	_6567);
RibbonTrace.At(2935);   _6559 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3698,
	null, null,
	_6562,
	null){Id = 395,
		Expression = _4306};
    	}

		internal void Part587()
    	{
// MVU checks button
RibbonTrace.At(2936);   _6575 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2937);   _6572 = new MethodExpression(
    	_6575,
    	_6577);
RibbonTrace.At(2938);   _6569 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3702,
	null, null,
	_6572,
	null){Id = 396,
		Expression = _4306};

// RLL button
RibbonTrace.At(2939);   _6585 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2940);   _6582 = new MethodExpression(
    	_6585,
    	_6587);
    	}

		/// <summary>
		/// This part completes the RLL button using the expression from the end of Part587.
		/// </summary>
		internal void Part588()
    	{
RibbonTrace.At(2941);   _6579 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3706,
	null, null,
	_6582,
	null){Id = 397,
		Expression = _4306};

// Separator line
RibbonTrace.At(2942);   _6589 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_3710,
	null, null){Id = 398,
		Expression = _4306};

// MVU sweep button
RibbonTrace.At(2943);   _6597 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2944);   _6594 = new MethodExpression(
    	_6597,
    	_6599);
RibbonTrace.At(2945);   _6591 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3712,
	null, null,
	_6594,
	null){Id = 399,
		Expression = _4306};
    	}

		internal void Part589()
    	{
// Separator line
RibbonTrace.At(2946);   _6601 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_3716,
	null, null){Id = 400,
		Expression = _4306};

// Design of experiment button
RibbonTrace.At(2947);   _6609 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2948);   _6606 = new MethodExpression(
    	_6609,
    	_6611);
RibbonTrace.At(2949);   _6603 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3718,
	null, null,
	_6606,
	null){Id = 401,
		Expression = _4306};

// Simple analysis menu
RibbonTrace.At(2950);   Initialisation.RibbonBuilder menuTarget = this;
    	// Every child listed here comes from Part586 to Part589, so those parts must have run
    	// before this menu is created.
    	menuTarget._6547 = new Excel.Ribbon.Controls.RibbonMenuControl(
	_3692,
	_4665, null,
	null){Id = 393,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
// Sample size button
_6549,
// MVU button
_6559,
// MVU checks button
_6569,
// RLL button
_6579,
// Separator line
_6589,
// MVU sweep button
_6591,
// Separator line
_6601,
// Design of experiment button
_6603}
, Expression = _4306};
    	}

		/// <summary>
		/// The placeholder uses _6547, the menu built at the end of Part589.
		/// </summary>
		internal void Part590()
    	{
RibbonTrace.At(2951);   Initialisation.RibbonBuilder simplePlaceHolderTarget = this;
    	simplePlaceHolderTarget._6545 = new Excel.Ribbon.Controls.RibbonPlaceHolderControl(
	_180,
	null, null){Id = 390,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6547},
		Expression = _4306};

// Repeatability button
RibbonTrace.At(2952);   _6621 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(MeasurementSystemAnalysisController));
RibbonTrace.At(2953);   _6618 = new MethodExpression(
    	_6621,
    	_6623);
RibbonTrace.At(2954);   _6615 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3728,
	_4665, null,
	_6618,
	null){Id = 402,
		Expression = _4306};

// Detailed analysis group
RibbonTrace.At(2955);   Initialisation.RibbonBuilder detailedPlaceHolderTarget = this;
    	detailedPlaceHolderTarget._6613 = new Excel.Ribbon.Controls.RibbonPlaceHolderControl(
	_182,
	null, null){Id = 391,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6615},
		Expression = _4306};
    	}

		/// <summary>
		/// All three MSA placeholders must be assigned before this box copies them.
		/// </summary>
		internal void Part591()
    	{
// MSA group
RibbonTrace.At(2956);   Initialisation.RibbonBuilder boxTarget = this;
    	// This box combines the three placeholders from Part585, Part590 and this part's
    	// predecessor. The array order sets their order inside the group.
    	boxTarget._6531 = new Excel.Ribbon.Controls.RibbonBoxControl(
	_176,
	_4306, null){Id = 71,
	ChildControls = new Excel.Ribbon.Controls.RibbonControl[]
{
_6533,
_6545,
// Detailed analysis group
_6613},
		Expression = _4306};

// Separator
RibbonTrace.At(2957);   _6625 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_184,
	_6294, null){Id = 72,
		Expression = _4306};

// Diagnostic Performance button
RibbonTrace.At(2958);   _6639 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(DiagnosticPerformanceAnalysisController));
RibbonTrace.At(2959);   _6636 = new MethodExpression(
    	_6639,
    	_6641);
RibbonTrace.At(2960);   _6633 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3846,
	null, null,
	_6636,
	null){Id = 405,
		Expression = _4306};
    	}

		/// <summary>
		/// This part builds controls for the diagnostic performance group. No menu or box for them
		/// is created in these parts.
		/// </summary>
		internal void Part592()
    	{
// Separator line
RibbonTrace.At(2961);   _6643 = new Excel.Ribbon.Controls.RibbonSeparatorControl(
	_3850,
	null, null){Id = 406,
		Expression = _4306};

// Positive and negative predictions button
RibbonTrace.At(2962);   _6651 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(DiagnosticPerformanceAnalysisController));
RibbonTrace.At(2963);   _6648 = new MethodExpression(
    	_6651,
    	_6653);
RibbonTrace.At(2964);   _6645 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3852,
	null, null,
	_6648,
	null){Id = 407,
		Expression = _4306};

// Positive and negative predictions boundaries button
RibbonTrace.At(2965);   _6661 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(DiagnosticPerformanceAnalysisController));
    	}

		/// <summary>
		/// The boundaries button takes the expression whose value part was created at the end of
		/// Part592.
		/// </summary>
		internal void Part593()
    	{
RibbonTrace.At(2966);   _6658 = new MethodExpression(
    	_6661,
    	_6663);
RibbonTrace.At(2967);   _6655 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3856,
	null, null,
	_6658,
	null){Id = 408,
		Expression = _4306};

// Extrapolate Diagnostic Performance button
RibbonTrace.At(2968);   _6671 = new ValueExpression(
	null, // called from the controller, don't need the object
	typeof(DiagnosticPerformanceAnalysisController));
// The menu's child array copies the field values as they stand right now, so every button and
// separator listed here must already be assigned by the earlier parts; a part that has not run
// leaves a null entry in the menu.
RibbonTrace.At(2969);   _6668 = new MethodExpression(
    	_6671,
    	_6673);
// Id values increase through the parts. The Id 403 and 404 gap before the Diagnostic Performance
// button is not used by any control built here.
RibbonTrace.At(2970);   _6665 = new Excel.Ribbon.Controls.RibbonButtonControl(
	_3860,
	null, null,
	_6668,
	null){Id = 409,
		Expression = _4306};
    	}
    }
    }
}
