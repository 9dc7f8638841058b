/*
 * Builds, through a fixed sequence of calls, the ribbon controls for two menus and for the first
 * boxes of a section bound to a logistic analysis, keeping every control and expression in builder
 * fields. Each PartNNN method assigns fields that later parts read, so the parts must run in
 * numeric order. A part that builds a condition comes before the part that passes it to a control,
 * and containers are built only after their children. Controls nest as group, box, menu and
 * buttons. Each one receives a root expression: _8530 for the two menus, and _9039 from Part756
 * onward.
 */
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.Analyses;
using IxmeRa.Analyses.FitModel.Tasks;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Finishes the first menu by adding its last button, then wraps the ten buttons in
			/// menu 855, box 854 and group 800. The other nine children are read from fields, so
			/// the parts that assign them must already have run; an unassigned one would sit in the
			/// array as null.
			/// </summary>
			internal void Part746()
			{
				RibbonTrace.At(3731);
				_8866 = new MethodExpression(_8530, _8868);
				RibbonTrace.At(3732);
				// Button 865 takes _8866 from the step before as its last argument, so that
				// expression must exist first; its second slot is null and its third is _8791.
				_8863 = new RibbonButtonControl(_3198, null, _8791, _8866)
				{
					Id = 865,
					Expression = _8530
				};
				RibbonTrace.At(3733);
				// The alias is just this, and the field is assigned only after the whole
				// initializer has run, so the box below reads a fully built menu from _8786.
				RibbonBuilder menuOwner = this;
				RibbonMenuControl menu = new RibbonMenuControl(_3178)
				{
					Id = 855,
					ChildControls = new RibbonControl[]
					{
						_8788,
						_8817,
						_8824,
						_8826,
						_8833,
						_8840,
						_8847,
						_8854,
						_8856,
						_8863
					},
					Expression = _8530
				};
				menuOwner._8786 = menu;
				RibbonTrace.At(3734);
				RibbonBuilder boxOwner = this;
				// Box 854 and group 800 each hold one child, the container built in the step
				// before, and each takes _8530 both as a constructor argument and as Expression.
				RibbonBoxControl box = new RibbonBoxControl(_3176, _8530)
				{
					Id = 854,
					ChildControls = new RibbonControl[] {
						_8786
					},
					Expression = _8530
				};
				boxOwner._8784 = box;
				RibbonTrace.At(3735);
				RibbonBuilder groupOwner = this;
				RibbonGroupControl group = new RibbonGroupControl(_3174, _8530)
				{
					Id = 800,
					ChildControls = new RibbonControl[] {
						_8784
					},
					Expression = _8530
				};
				groupOwner._8782 = group;
			}

			/// <summary>
			/// Opens the second menu: builds press button 868, then prepares the not-null
			/// comparison that Part748 gives to the next press button.
			/// </summary>
			internal void Part747()
			{
				RibbonTrace.At(3736);
				_8879 = new MethodExpression(_8530, _8881);
				RibbonTrace.At(3737);
				// Both condition slots take _8559. The buttons that follow take the non-null
				// comparison built one part earlier, so only this first button depends on a field
				// set outside these parts.
				_8876 = new RibbonPressButtonControl(_3208, null, _8559, _8559, _8879)
				{
					Id = 868,
					Expression = _8530
				};
				RibbonTrace.At(3738);
				_8889 = new PropertyExpression(_8530, _8891);
				RibbonTrace.At(3739);
				// The right-hand side is a ValueExpression holding null, so _8886 compares the
				// property read by _8889 against null.
				_8894 = new ValueExpression(null);
				RibbonTrace.At(3740);
				// The same non-null comparison is passed twice to the next press button in Part748, so
				// this field must be assigned before Part748 runs. Each of Part747 to Part754
				// builds the comparison consumed by the following part in this way.
				_8886 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8889, _8894);
			}

			/// <summary>
			/// Same two steps as Part747 with the next set of fields: press button 869 consumes
			/// _8886, and the part ends by building _8904 for button 870.
			/// </summary>
			internal void Part748()
			{
				RibbonTrace.At(3741);
				_8897 = new MethodExpression(_8530, _8899);
				RibbonTrace.At(3742);
				_8883 = new RibbonPressButtonControl(_3210, null, _8886, _8886, _8897)
				{
					Id = 869,
					Expression = _8530
				};
				RibbonTrace.At(3743);
				_8907 = new PropertyExpression(_8530, _8909);
				RibbonTrace.At(3744);
				_8912 = new ValueExpression(null);
				RibbonTrace.At(3745);
				_8904 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8907, _8912);
			}

			/// <summary>
			/// Press button 870 uses _8904 from Part748 and leaves _8922 for button 871.
			/// </summary>
			internal void Part749()
			{
				RibbonTrace.At(3746);
				_8915 = new MethodExpression(_8530, _8917);
				RibbonTrace.At(3747);
				_8901 = new RibbonPressButtonControl(_3212, null, _8904, _8904, _8915)
				{
					Id = 870,
					Expression = _8530
				};
				RibbonTrace.At(3748);
				_8925 = new PropertyExpression(_8530, _8927);
				RibbonTrace.At(3749);
				_8930 = new ValueExpression(null);
				RibbonTrace.At(3750);
				_8922 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8925, _8930);
			}

			/// <summary>
			/// Press button 871 uses _8922 and leaves _8940 for button 872.
			/// </summary>
			internal void Part750()
			{
				RibbonTrace.At(3751);
				_8933 = new MethodExpression(_8530, _8935);
				RibbonTrace.At(3752);
				_8919 = new RibbonPressButtonControl(_3214, null, _8922, _8922, _8933)
				{
					Id = 871,
					Expression = _8530
				};
				RibbonTrace.At(3753);
				_8943 = new PropertyExpression(_8530, _8945);
				RibbonTrace.At(3754);
				_8948 = new ValueExpression(null);
				RibbonTrace.At(3755);
				_8940 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8943, _8948);
			}

			/// <summary>
			/// Press button 872 uses _8940 and leaves _8958 for button 873.
			/// </summary>
			internal void Part751()
			{
				RibbonTrace.At(3756);
				_8951 = new MethodExpression(_8530, _8953);
				RibbonTrace.At(3757);
				_8937 = new RibbonPressButtonControl(_3216, null, _8940, _8940, _8951)
				{
					Id = 872,
					Expression = _8530
				};
				RibbonTrace.At(3758);
				_8961 = new PropertyExpression(_8530, _8963);
				RibbonTrace.At(3759);
				_8966 = new ValueExpression(null);
				RibbonTrace.At(3760);
				_8958 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8961, _8966);
			}

			/// <summary>
			/// Press button 873 uses _8958 and leaves _8976 for button 874.
			/// </summary>
			internal void Part752()
			{
				RibbonTrace.At(3761);
				_8969 = new MethodExpression(_8530, _8971);
				RibbonTrace.At(3762);
				_8955 = new RibbonPressButtonControl(_3218, null, _8958, _8958, _8969)
				{
					Id = 873,
					Expression = _8530
				};
				RibbonTrace.At(3763);
				_8979 = new PropertyExpression(_8530, _8981);
				RibbonTrace.At(3764);
				_8984 = new ValueExpression(null);
				RibbonTrace.At(3765);
				_8976 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8979, _8984);
			}

			/// <summary>
			/// Press button 874 uses _8976 and leaves _8994 for button 875.
			/// </summary>
			internal void Part753()
			{
				RibbonTrace.At(3766);
				_8987 = new MethodExpression(_8530, _8989);
				RibbonTrace.At(3767);
				_8973 = new RibbonPressButtonControl(_3220, null, _8976, _8976, _8987)
				{
					Id = 874,
					Expression = _8530
				};
				RibbonTrace.At(3768);
				_8997 = new PropertyExpression(_8530, _8999);
				RibbonTrace.At(3769);
				_9002 = new ValueExpression(null);
				RibbonTrace.At(3770);
				_8994 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _8997, _9002);
			}

			/// <summary>
			/// Press button 875 uses _8994 and leaves _9012 for button 876 in Part755.
			/// </summary>
			internal void Part754()
			{
				RibbonTrace.At(3771);
				_9005 = new MethodExpression(_8530, _9007);
				RibbonTrace.At(3772);
				_8991 = new RibbonPressButtonControl(_3222, null, _8994, _8994, _9005)
				{
					Id = 875,
					Expression = _8530
				};
				RibbonTrace.At(3773);
				_9015 = new PropertyExpression(_8530, _9017);
				RibbonTrace.At(3774);
				_9020 = new ValueExpression(null);
				RibbonTrace.At(3775);
				_9012 = new BinaryOperatorExpression(_8530, Expression.Operators.NotEquals, _9015, _9020);
			}

			/// <summary>
			/// Builds the last press button, 876, from _9012, then separator 877 and plain button
			/// 878. Both condition slots of button 878 are null, so no comparison is built for it.
			/// </summary>
			internal void Part755()
			{
				RibbonTrace.At(3776);
				_9023 = new MethodExpression(_8530, _9025);
				RibbonTrace.At(3777);
				_9009 = new RibbonPressButtonControl(_3224, null, _9012, _9012, _9023)
				{
					Id = 876,
					Expression = _8530
				};
				RibbonTrace.At(3778);
				_9027 = new RibbonSeparatorControl(_3226)
				{
					Id = 877,
					Expression = _8530
				};
				RibbonTrace.At(3779);
				_9032 = new MethodExpression(_8530, _9034);
				RibbonTrace.At(3780);
				_9029 = new RibbonButtonControl(_3228, null, null, _9032)
				{
					Id = 878,
					Expression = _8530
				};
			}

			internal void Part756()
			{
				RibbonTrace.At(3781);
				RibbonBuilder menuOwner = this;
				// Child order sets the menu layout: press buttons 868 to 876, then separator 877,
				// then button 878. All eleven fields must be assigned by Part747 to Part755
				// beforehand.
				RibbonMenuControl menu = new RibbonMenuControl(_3206)
				{
					Id = 867,
					ChildControls = new RibbonControl[]
					{
						_8876,
						_8883,
						_8901,
						_8919,
						_8937,
						_8955,
						_8973,
						_8991,
						_9009,
						_9027,
						_9029
					},
					Expression = _8530
				};
				menuOwner._8874 = menu;
				RibbonTrace.At(3782);
				RibbonBuilder boxOwner = this;
				RibbonBoxControl box = new RibbonBoxControl(_3204, _8530)
				{
					Id = 866,
					ChildControls = new RibbonControl[] {
						_8874
					},
					Expression = _8530
				};
				boxOwner._8872 = box;
				RibbonTrace.At(3783);
				RibbonBuilder groupOwner = this;
				RibbonGroupControl group = new RibbonGroupControl(_3202, _8530)
				{
					Id = 801,
					ChildControls = new RibbonControl[] {
						_8872
					},
					Expression = _8530
				};
				groupOwner._8870 = group;
				RibbonTrace.At(3784);
				// _9039 reads the member AnalysisLogistic of _8522, typed as LogisticAnalysis. It
				// replaces _8530 as the root argument and Expression for every later control and
				// expression here, except _9058, which is built on _8522.
				_9039 = new DynamicMemberExpression(_8522, "AnalysisLogistic", typeof(LogisticAnalysis));
				RibbonTrace.At(3785);
				// Button 889 reuses _8537 in its second slot and _8542 as its action instead of
				// new expressions. The same _8537 also goes to separator 880 and button 891.
				_9043 = new RibbonButtonControl(_3238, _8537, null, _8542)
				{
					Id = 889,
					Expression = _9039
				};
			}

			internal void Part757()
			{
				RibbonTrace.At(3786);
				RibbonBuilder boxOwner = this;
				RibbonBoxControl box = new RibbonBoxControl(_3236, _9039)
				{
					Id = 879,
					ChildControls = new RibbonControl[] {
						_9043
					},
					Expression = _9039
				};
				boxOwner._9041 = box;
				RibbonTrace.At(3787);
				_9045 = new RibbonSeparatorControl(_3242, _8537)
				{
					Id = 880,
					Expression = _9039
				};
				RibbonTrace.At(3788);
				// _9052 negates _8537, so button 890 gets the opposite value in the slot where
				// button 891 gets _8537 itself. For example, with _8537 true, 891's condition is
				// true and 890's is false.
				_9052 = new UnaryOperatorExpression(_9039, Expression.Operators.not, _8537);
				RibbonTrace.At(3789);
				// _9058 reads property _9060 from _8522 rather than from the logistic member, and
				// _9055 negates it for the third slot of buttons 890 and 891.
				_9058 = new PropertyExpression(_8522, _9060);
				RibbonTrace.At(3790);
				_9055 = new UnaryOperatorExpression(_9039, Expression.Operators.not, _9058);
			}

			internal void Part758()
			{
				RibbonTrace.At(3791);
				_9063 = new MethodExpression(_9039, _9065);
				RibbonTrace.At(3792);
				// Buttons 890 and 891 share action _9063 and third-slot condition _9055. Only
				// their second slot differs, so the pair swaps as _8537 changes.
				_9049 = new RibbonButtonControl(_3246, _9052, _9055, _9063)
				{
					Id = 890,
					Expression = _9039
				};
				RibbonTrace.At(3793);
				_9067 = new RibbonButtonControl(_3250, _8537, _9055, _9063)
				{
					Id = 891,
					Expression = _9039
				};
				RibbonTrace.At(3794);
				_9072 = new MethodExpression(_9039, _9074);
				RibbonTrace.At(3795);
				// Button 892 has both condition slots null and its own action, _9072.
				_9069 = new RibbonButtonControl(_3254, null, null, _9072)
				{
					Id = 892,
					Expression = _9039
				};
			}

			internal void Part759()
			{
				RibbonTrace.At(3796);
				RibbonBuilder boxOwner = this;
				// Box 881 holds the three buttons from Part758 in the order 890, 891, 892.
				RibbonBoxControl box = new RibbonBoxControl(_3244, _9039)
				{
					Id = 881,
					ChildControls = new RibbonControl[]
					{
						_9049,
						_9067,
						_9069
					},
					Expression = _9039
				};
				boxOwner._9047 = box;
				RibbonTrace.At(3797);
				_9087 = new PropertyExpression(_9039, _9089);
				RibbonTrace.At(3798);
				// _9084 chains two property reads: _9089 on the logistic member, then _9091 on
				// that result. The null test below applies to the inner value.
				_9084 = new PropertyExpression(_9087, _9091);
				RibbonTrace.At(3799);
				_9094 = new ValueExpression(null);
				RibbonTrace.At(3800);
				// This non-null test (Fit.FitEstimates != null, as the hazards tab's _9251) is shared
				// by buttons 893, 894, 895 and 896 and toggle 900. Changing it affects all of them.
				_9081 = new BinaryOperatorExpression(_9039, Expression.Operators.NotEquals, _9084, _9094);
			}

			internal void Part760()
			{
				RibbonTrace.At(3801);
				_9097 = new MethodExpression(_9039, _9099);
				RibbonTrace.At(3802);
				// Button 893 has a null second slot and the shared not-null test in its third.
				_9078 = new RibbonButtonControl(_3260, null, _9081, _9097)
				{
					Id = 893,
					Expression = _9039
				};
				RibbonTrace.At(3803);
				_9107 = new PropertyExpression(_9039, _9109);
				RibbonTrace.At(3804);
				// The right-hand side is the enum value FitTypes.None, so the gt comparison is
				// false when the property equals None and true only for a value above it.
				_9112 = new ValueExpression(null, (object)LogisticAnalysis.FitTypes.None);
				RibbonTrace.At(3805);
				_9104 = new BinaryOperatorExpression(_9039, Expression.Operators.gt, _9107, _9112);
			}

			internal void Part761()
			{
				RibbonTrace.At(3806);
				_9115 = new MethodExpression(_9039, _9117);
				RibbonTrace.At(3807);
				// Button 894 puts the fit-type test _9104 in its second slot and the shared
				// not-null test _9081 in its third, so the two conditions can change
				// independently.
				_9101 = new RibbonButtonControl(_3264, _9104, _9081, _9115)
				{
					Id = 894,
					Expression = _9039
				};
				RibbonTrace.At(3808);
				RibbonBuilder boxOwner = this;
				RibbonBoxControl box = new RibbonBoxControl(_3258, _9039)
				{
					Id = 882,
					ChildControls = new RibbonControl[]
					{
						_9078,
						_9101
					},
					Expression = _9039
				};
				boxOwner._9076 = box;
				RibbonTrace.At(3809);
				// Separator 883 takes no condition argument, unlike separator 880, which takes
				// _8537.
				_9119 = new RibbonSeparatorControl(_3268)
				{
					Id = 883,
					Expression = _9039
				};
				RibbonTrace.At(3810);
				// _9126 is created here but first used by button 895 at the start of Part762, so
				// Part761 must run before Part762.
				_9126 = new MethodExpression(_9039, _9128);
			}

			internal void Part762()
			{
				RibbonTrace.At(3811);
				_9123 = new RibbonButtonControl(_3272, null, _9081, _9126)
				{
					Id = 895,
					Expression = _9039
				};
				RibbonTrace.At(3812);
				_9133 = new MethodExpression(_9039, _9135);
				RibbonTrace.At(3813);
				_9130 = new RibbonButtonControl(_3276, null, _9081, _9133)
				{
					Id = 896,
					Expression = _9039
				};
				RibbonTrace.At(3814);
				RibbonBuilder boxOwner = this;
				// Box 884 holds buttons 895 and 896. Both take _9081 and have null second slots,
				// so they differ only in the method expression they carry.
				RibbonBoxControl box = new RibbonBoxControl(_3270, _9039)
				{
					Id = 884,
					ChildControls = new RibbonControl[]
					{
						_9123,
						_9130
					},
					Expression = _9039
				};
				boxOwner._9121 = box;
				RibbonTrace.At(3815);
				// Separator 885 is only stored in _9137 by this part, so whatever container uses
				// it must read that field after Part762 runs.
				_9137 = new RibbonSeparatorControl(_3280)
				{
					Id = 885,
					Expression = _9039
				};
			}
		}
	}
}
