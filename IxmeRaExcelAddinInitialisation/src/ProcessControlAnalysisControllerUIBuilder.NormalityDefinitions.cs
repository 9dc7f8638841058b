/*
 * Builds part of a declarative dialog definition for a process-control analysis. It covers
 * histogram and frequency-distribution class settings, a "Normality" collapsible panel (normal
 * probability plot options and a normality test), and the start of an attribute Shewhart chart
 * type dropdown. Each PartN method stores new element definitions in fields of the builder, always
 * creating children before the layouts that list them. A Controls or Items array copies each
 * field's value at the moment it is built. So a field assigned later is never seen by a parent
 * built earlier, and these methods must run in ascending order.
 */
using System;
using IxmeRa.Stdlib;


namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ProcessControlAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Finishes the histogram group. _60876, _60896 and _60900 must already be assigned
			/// before this runs, because the layout built here reads them.
			/// </summary>
			internal void Part89() {
				this._60904 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {VariableId=60904, Size=IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Default, Rule=false};
				this._60906 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {VariableId=60906, Label="Automatic histogram bins", ValueBinding="AutoDetermineBins"};
				// The five controls appear in array order: three earlier elements, then the
				// separator and the checkbox created just above.
				this._60874 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60874, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60876, _60896, _60900, _60904, _60906}, ValueBinding="Histogram", LeftMargin=60, ShowErrorsAfter=false, AnchorToBottom=false};
				// Tooltip text is created first and then passed as SuperTip, so the numeric field
				// below refers to an existing object.
				_60914 = new FormattedStringDefinition() {StringOnly="Start of the first class of the frequency distribution."};
				this._60912 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {VariableId=60912, NumberType=IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label="Start at", SuperTip=_60914, ValueBinding="Start"};
			}
			/// <summary>
			/// Builds the Classes/Width row. Both editors are created before the horizontal layout
			/// that reads them.
			/// </summary>
			internal void Part90() {
				_60920 = new FormattedStringDefinition() {StringOnly="Number of classes used to construct the frequency distribution."};
				// This is a spin editor with no NumberType, unlike the Float editors for Start,
				// Width and End.
				this._60918 = new IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition() {VariableId=60918, Label="Classes", SuperTip=_60920, ValueBinding="Count"};
				_60924 = new FormattedStringDefinition() {StringOnly="Width of each class used to construct the frequency distribution."};
				this._60922 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {VariableId=60922, NumberType=IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label="Width", SuperTip=_60924, ValueBinding="Width"};
				// Gap=10 spaces the two editors. ShowErrorsAfter is true here, while the vertical
				// layouts in this file use false.
				this._60916 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {VariableId=60916, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60918, _60922}, Gap=10, LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false};
			}
			/// <summary>
			/// Completes the class-definition block. It needs _60912 from Part89 and _60916 from
			/// Part90 to be set already.
			/// </summary>
			internal void Part91() {
				_60928 = new FormattedStringDefinition() {StringOnly="Read-only. End of the last class of the frequency distribution."};
				// Readonly=true makes "End at" display-only, matching its tooltip. Start, Count
				// and Width are left editable.
				this._60926 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {VariableId=60926, NumberType=IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Readonly=true, Label="End at", SuperTip=_60928, ValueBinding="End"};
				// Stacks Start, the Classes/Width row and End under the "Classes" binding, in that
				// top-to-bottom order.
				this._60910 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60910, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60912, _60916, _60926}, ValueBinding="Classes", LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
				_60934 = new FormattedStringDefinition() {StringOnly="Choose reasonable defaults for the frequency distribution classes using Scott’s or Freedman-Diaconis’ choice."};
				// The button has a label and tooltip but no ValueBinding, unlike the input
				// controls around it.
				this._60932 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition() {VariableId=60932, Label="Suggest Classes", SuperTip=_60934};
			}
			/// <summary>
			/// Adds the two suggestion buttons, then assembles the whole frequency-distribution
			/// tree from the inner groups outward.
			/// </summary>
			internal void Part92() {
				_60938 = new FormattedStringDefinition() {StringOnly="Use the scale applied to the variable, if possible."};
				this._60936 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition() {VariableId=60936, Label="Use Scale", SuperTip=_60938};
				// Reads _60932 from Part91. If Part91 has not run, this row does not get that
				// button.
				this._60930 = new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() {VariableId=60930, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60932, _60936}, Gap=4, LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false};
				// Groups the class editors with the button row under LeftMargin=130. It carries no
				// ValueBinding of its own.
				this._60908 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60908, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60910, _60930}, LeftMargin=130, ShowErrorsAfter=false, AnchorToBottom=false};
				// Top of the frequency-distribution tree: the histogram group from Part89 followed
				// by the class group from the line above.
				this._60872 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60872, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60874, _60908}, ValueBinding="FrequencyDistribution", LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
			}
			/// <summary>
			/// Starts the normal probability plot controls. _60950 must already hold the dropdown's
			/// single item.
			/// </summary>
			internal void Part94() {
				_60954 = new FormattedStringDefinition() {StringOnly="Type of normal probability plot. "};
				// Items holds exactly one entry, _60950, so the Plot dropdown offers one choice.
				this._60948 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {VariableId=60948, ItemSize=IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default, Items=new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]{_60950}, Label="Plot", SuperTip=_60954, ValueBinding="Type"};
				_60960 = new FormattedStringDefinition() {StringOnly="Label the points on the normal probability plot using the case label, if set, otherwise the observed value."};
				this._60958 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {VariableId=60958, Label="Label points", SuperTip=_60960, ValueBinding="LabelObservations"};
				// Small, unruled separator. Part95 places it between the two checkboxes.
				this._60962 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {VariableId=60962, Size=IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small, Rule=false};
			}
			/// <summary>
			/// Adds the fitted-line checkbox and wraps both checkboxes. _60958 and _60962 come from
			/// Part94.
			/// </summary>
			internal void Part95() {
				_60966 = new FormattedStringDefinition() {StringOnly="Plot the fitted normal distribution as a line. "};
				this._60964 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {VariableId=60964, Label="Normal distribution line", SuperTip=_60966, ValueBinding="FitDistribution"};
				this._60956 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60956, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60958, _60962, _60964}, LeftMargin=30, ShowErrorsAfter=false, AnchorToBottom=false};
				_60972 = new FormattedStringDefinition() {StringOnly="Optional. Plot a confidence band for the fitted normal distribution as a band."};
				// Width=50 narrows the editor. The value is entered as Float, unlike the
				// significance level, which uses Percentage.
				this._60970 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {VariableId=60970, NumberType=IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Float, Label="Confidence band", SuperTip=_60972, Width=50, ValueBinding="ConfidenceLevel"};
			}
			/// <summary>
			/// Builds the plot group and then the first controls of the test section.
			/// </summary>
			internal void Part96() {
				this._60968 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60968, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60970}, LeftMargin=160, ShowErrorsAfter=false, AnchorToBottom=false};
				// Assembles the NormalPlot group from three pieces: the dropdown from Part94, the
				// checkbox layout from Part95 and the confidence-band layout above.
				this._60946 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60946, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60948, _60956, _60968}, ValueBinding="NormalPlot", LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
				// Medium separator with Rule=true, the only ruled separator in this file. It
				// divides the plot group from the test controls.
				this._60974 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {VariableId=60974, Size=IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium, Rule=true};
				this._60976 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() {VariableId=60976, Label="Normality test", ValueBinding="HypothesisTest"};
				_60984 = new FormattedStringDefinition() {StringOnly="Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000."};
			}
			/// <summary>
			/// Builds the hypothesis selector and the significance level. Both are wrapped or
			/// referenced by Part99.
			/// </summary>
			internal void Part98() {
				_60994 = new FormattedStringDefinition() {StringOnly="Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."};
				// No Items array is given. ItemLabel and ItemSupertip name where each entry's text
				// comes from, and this dropdown relies on them.
				this._60992 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {VariableId=60992, ItemLabel="H0H1Symbolic", ItemSupertip="H0H1Statements", ItemSize=IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default, Label="Hypotheses", SuperTip=_60994, ValueBinding="Hypotheses"};
				_61000 = new FormattedStringDefinition() {StringOnly="Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "};
				// Percentage NumberType differs from the Float editors elsewhere in this file.
				this._60998 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() {VariableId=60998, NumberType=IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, Label="Significance level", SuperTip=_61000, Width=50, ValueBinding="SignificanceLevel"};
				this._60996 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60996, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60998}, LeftMargin=120, ShowErrorsAfter=false, AnchorToBottom=false};
			}
			/// <summary>
			/// Closes the Normality panel and registers it. Every referenced field must be set
			/// before this runs, including _60980 and _60944.
			/// </summary>
			internal void Part99() {
				// The "HypothesisTest" binding name is also used by the checkbox in Part96. Here
				// it sits on the layout that holds the test options.
				this._60978 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60978, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60980, _60992, _60996}, ValueBinding="HypothesisTest", LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
				this._60942 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() {VariableId=60942, Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60944, _60946, _60974, _60976, _60978}, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
				// Wraps the assembled tree in the collapsible "Normality" panel.
				this._60940 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition() {VariableId=60940, Caption="Normality", Controls=new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_60942}, ValueBinding="Normality", LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
				// Sets the task list to seven panels in the order shown, with Normality last. The
				// six earlier panel fields must be assigned first, or the array picks up their
				// current values.
				this._60092 = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks() {CollapsiblePanels=new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[]{_60094, _60332, _60472, _60598, _60672, _60744, _60940}};
				// Created here but used by Part100. Running Part100 first would give the np item
				// whatever _61012 held before.
				_61012 = new FormattedStringDefinition() {StringOnly="Plot the number of non-conforming units."};
			}
			/// <summary>
			/// Each item pairs a short label with a tooltip and a ShewhartPlotTask.Types value,
			/// which is the value the dropdown stores.
			/// </summary>
			internal void Part100() {
				_61010 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {Label="np", SuperTip=_61012, _enumValue=IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.NonconformingUnits};
				_61016 = new FormattedStringDefinition() {StringOnly="Plot the proportion of non-conforming units."};
				_61014 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {Label="p", SuperTip=_61016, _enumValue=IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.Proportion};
				_61020 = new FormattedStringDefinition() {StringOnly="Plot the total number of non-conformities per unit."};
				// Label "c" maps to Types.TotalNonconformingUnits.
				_61018 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {Label="c", SuperTip=_61020, _enumValue=IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.TotalNonconformingUnits};
			}
			/// <summary>
			/// Finishes the items, then builds the Type dropdown, which lists them in the order np,
			/// p, c, u.
			/// </summary>
			internal void Part101() {
				_61024 = new FormattedStringDefinition() {StringOnly="Plot the average number of non-conformities per unit."};
				_61022 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {Label="u", SuperTip=_61024, _enumValue=IxmeRa.Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.AverageNonconformingUnits};
				_61026 = new FormattedStringDefinition() {StringOnly="Type of Shewhart control chart."};
				// Needs _61010, _61014 and _61018 from Part100 plus _61022 from the line above.
				// Changing this array changes the order of the choices.
				this._61008 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() {VariableId=61008, ItemSize=IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Default, Items=new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]{_61010, _61014, _61018, _61022}, Label="Type", SuperTip=_61026, ValueBinding="Type"};
				// Default-size separator without a rule.
				this._61028 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() {VariableId=61028, Size=IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Default, Rule=false};
			}
		}
	}
}
