/*
 * Builds part of a declarative dialog definition for a compare-groups analysis out of check boxes,
 * dropdowns, separators, a numeric edit, a button and layout containers. Each element is stored in
 * a builder field named after its VariableId. Settings are linked to the dialog's model by
 * property-name strings in ValueBinding. The PartN methods only create objects and assign fields,
 * and containers are built from the fields' values when the container's array is created. Each
 * Part must therefore run after every field it reads has been assigned, or the arrays will hold
 * null entries. The statistics options end in the vertical layout _20032, and the dot-plot and
 * box-plot options end in groups bound to DotPlot and BoxPlot.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.Analyses;
using IxmeRa.UI.Windows.XML.Elements;
using StringDefinition = IxmeRa.Stdlib.FormattedStringDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		private sealed partial class CompareGroupsAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Creates the first-quartile, third-quartile and IQR check boxes, then the
			/// three-column grid _20104 that lists them after seven earlier controls, so ten
			/// controls are spread over three column definitions. The check boxes must be assigned
			/// before the Controls array is built.
			/// </summary>
			internal void Part12()
			{
				// context and its copies context0, context1 and context2 all refer to this same
				// builder, so assigning a field through any of them sets that field on this
				// instance.
				var context = this;
				CheckBoxDefinition var_20132 = new CheckBoxDefinition();
				var_20132.Label = "1st quartile";
				var_20132.ValueBinding = "ShowQ1";
				var_20132.VariableId = 20132;
				context._20132 = var_20132;
				var context0 = context;
				CheckBoxDefinition var_20134 = new CheckBoxDefinition();
				var_20134.Label = "3rd quartile";
				var_20134.ValueBinding = "ShowQ3";
				var_20134.VariableId = 20134;
				context0._20134 = var_20134;
				// The tip string is assigned before the IQR check box is built. SuperTip reads the
				// field's value at that moment, so a later assignment would not reach the check
				// box.
				_20138 = new StringDefinition {StringOnly = "Measure of the inter-quartile range."};
				var context1 = context;
				CheckBoxDefinition var_20136 = new CheckBoxDefinition();
				var_20136.Label = "IQR";
				var_20136.SuperTip = _20138;
				var_20136.ValueBinding = "ShowIQR";
				var_20136.VariableId = 20136;
				context1._20136 = var_20136;
				var context2 = context;
				ColumnLayoutDefinition var_20104 = new ColumnLayoutDefinition();
				var_20104.VariableId = 20104;
				// Both arrays copy the references the fields hold right now, so reassigning one of
				// these fields afterwards does not change the layout.
				var_20104.Columns = new ColumnLayoutDefinition.ColumnDefinition[] {_20106, _20108, _20110};
				var_20104.Controls = new ElementDefinition[]
				                     {
				                     	_20112, _20114, _20122, _20124, _20126, _20128, _20130, _20132, _20134, _20136
				                     };
				// LeftMargin is -1 here and on the other outer containers in this file, while
				// nested groups use positive margins such as 10, 80 and 205.
				var_20104.LeftMargin = -1;
				var_20104.ShowErrorsAfter = false;
				var_20104.AnchorToBottom = false;
				context2._20104 = var_20104;
			}

			/// <summary>
			/// Adds a small unruled separator and the Quantiles check box with its tip. It then
			/// starts the quantile dropdown's item list with the Tertiles and Quartiles items,
			/// which Part15 gathers.
			/// </summary>
			internal void Part13()
			{
				var context = this;
				SeparatorDefinition var_20140 = new SeparatorDefinition();
				var_20140.VariableId = 20140;
				var_20140.Size = SeparatorDefinition.Sizes.Small;
				var_20140.Rule = false;
				context._20140 = var_20140;
				_20146 = new StringDefinition {StringOnly = "Show descriptive statistics - quantiles."};
				var context0 = context;
				CheckBoxDefinition var_20144 = new CheckBoxDefinition();
				var_20144.Label = "Quantiles";
				var_20144.SuperTip = _20146;
				var_20144.ValueBinding = "ShowQuantiles";
				var_20144.VariableId = 20144;
				context0._20144 = var_20144;
				// Each dropdown item pairs a display label with a PreDefinedQuantiles enum value,
				// so the label text and the stored value are set side by side and must be kept
				// matching by hand.
				_20150 =
					new DropdownDefinition.Item {
					                           	Label = "Tertiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Tertiles
					                           };
				_20152 =
					new DropdownDefinition.Item {
					                           	Label = "Quartiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Quartiles
					                           };
			}

			/// <summary>
			/// Continues the same item list with five more entries, from Quintiles to the 5%/95%
			/// pair. These fields must exist before Part15 builds the Items array.
			/// </summary>
			internal void Part14()
			{
				_20154 =
					new DropdownDefinition.Item {
					                           	Label = "Quintiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Quintiles
					                           };
				_20156 =
					new DropdownDefinition.Item {
					                           	Label = "Sextiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Sextiles
					                           };
				_20158 =
					new DropdownDefinition.Item {
					                           	Label = "Deciles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Deciles
					                           };
				_20160 =
					new DropdownDefinition.Item {
					                           	Label = "10%, 90%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.TenNinety
					                           };
				_20162 =
					new DropdownDefinition.Item {
					                           	Label = "5%, 95%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.FiveNinetyFive
					                           };
			}

			/// <summary>
			/// Finishes the item list and builds dropdown _20148. Items is _20150 through _20170 in
			/// steps of two, which gives eleven entries, and the array order is the order shown,
			/// from Tertiles first to the Normality entry last.
			/// </summary>
			internal void Part15()
			{
				var context = this;
				_20164 =
					new DropdownDefinition.Item {
					                           	Label = "2.5%, 97.5%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.TwoPointFiveNinetySevenPointFive
					                           };
				_20166 =
					new DropdownDefinition.Item {
					                           	Label = "1%, 99%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.OneNinetyNine
					                           };
				_20168 =
					new DropdownDefinition.Item {
					                           	Label = "0.5%, 99.5%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.PointFiveNinetyNinePointFive
					                           };
				// The label lists eight cut points, four in each tail, for the Normality value.
				_20170 =
					new DropdownDefinition.Item {
					                           	Label = "0.5%, 1%, 5%, 10% | 90%, 95%, 99%, 99.5%",
					                           	_enumValue =
					                           		Core.Statistics.Quantiles.PreDefinedQuantiles.
					                           		Normality
					                           };
				// The dropdown has no Label of its own. It sits in a row beside the Quantiles
				// check box (see Part16), and that check box supplies the visible text.
				var var_20148 = new DropdownDefinition();
				var_20148.VariableId = 20148;
				var_20148.ItemSize = DropdownDefinition.ItemSizes.Normal;
				var_20148.Items = new[]
				                  {
				                  	_20150, _20152, _20154, _20156, _20158, _20160, _20162, _20164, _20166, _20168, _20170
				                  };
				// This binding name is the same as the box-plot quantile dropdown's in Part32, but
				// the lists differ: this one has eleven items including Normality, and that one
				// has ten.
				var_20148.ValueBinding = "Quantiles";
				context._20148 = var_20148;
			}

			/// <summary>
			/// Lays out the Quantiles check box and its dropdown as one row. It then adds a large
			/// separator and puts the Save as Defaults button in a right-aligned layout, which is
			/// itself wrapped in a vertical layout. It reads _20144 and _20148, so it must run
			/// after Part13 and Part15.
			/// </summary>
			internal void Part16()
			{
				var context = this;
				HorizontalLayoutDefinition var_20142 = new HorizontalLayoutDefinition();
				var_20142.VariableId = 20142;
				var_20142.Controls = new ElementDefinition[] {_20144, _20148};
				var_20142.Gap = 10;
				var_20142.LeftMargin = 10;
				// This row is the only container in this file with ShowErrorsAfter set to true,
				// while every other one sets it to false.
				var_20142.ShowErrorsAfter = true;
				var_20142.AnchorToBottom = false;
				context._20142 = var_20142;
				SeparatorDefinition var_20172 = new SeparatorDefinition();
				var_20172.VariableId = 20172;
				var_20172.Size = SeparatorDefinition.Sizes.Large;
				var_20172.Rule = false;
				context._20172 = var_20172;
				var context0 = context;
				// Only a label and id are set on the button here, with no ValueBinding and no
				// handler.
				ButtonDefinition var_20178 = new ButtonDefinition();
				var_20178.VariableId = 20178;
				var_20178.Label = "Save as Defaults";
				context0._20178 = var_20178;
				var context1 = context;
				HorizontalRightAlignLayoutDefinition var_20176 =
					new HorizontalRightAlignLayoutDefinition();
				var_20176.VariableId = 20176;
				var_20176.Controls = new ElementDefinition[] {_20178};
				var_20176.LeftMargin = -1;
				var_20176.ShowErrorsAfter = false;
				var_20176.AnchorToBottom = false;
				context1._20176 = var_20176;
				var context2 = context;
				VerticalLayoutDefinition var_20174 = new VerticalLayoutDefinition();
				var_20174.Controls = new ElementDefinition[] {_20176};
				var_20174.VariableId = 20174;
				var_20174.LeftMargin = -1;
				var_20174.ShowErrorsAfter = false;
				var_20174.AnchorToBottom = false;
				context2._20174 = var_20174;
			}

			/// <summary>
			/// Assembles the top-level vertical layout _20032 from nine prepared elements. It then
			/// begins the plot section with a ruled separator and the Dot plot check box, and ends
			/// by creating the tip that Part18's Jitter item needs.
			/// </summary>
			internal void Part17()
			{
				var context = this;
				VerticalLayoutDefinition var_20032 = new VerticalLayoutDefinition();
				// The array order is the top-to-bottom order: the column grid _20104 comes first
				// among these fields, then the small separator, the quantile row, the large
				// separator, and last the button layout _20174. Any control created after this
				// line will not appear in the layout.
				var_20032.Controls = new ElementDefinition[]
				                     {
				                     	_20034, _20044, _20098, _20100, _20104, _20140, _20142, _20172, _20174
				                     };
				var_20032.VariableId = 20032;
				var_20032.LeftMargin = 10;
				var_20032.ShowErrorsAfter = false;
				var_20032.AnchorToBottom = false;
				context._20032 = var_20032;
				SeparatorDefinition var_20180 = new SeparatorDefinition();
				var_20180.VariableId = 20180;
				var_20180.Size = SeparatorDefinition.Sizes.Standard;
				// This separator is Standard size and the only one in this file with Rule set to
				// true, so it marks the boundary between the statistics options and the plot
				// options.
				var_20180.Rule = true;
				context._20180 = var_20180;
				_20186 = new StringDefinition {StringOnly = "Plot the observed values."};
				var context0 = context;
				CheckBoxDefinition var_20184 = new CheckBoxDefinition();
				var_20184.Label = "Dot plot";
				var_20184.SuperTip = _20186;
				// The binding name DotPlot is reused by the group layout _20188 in Part20.
				var_20184.ValueBinding = "DotPlot";
				var_20184.VariableId = 20184;
				context0._20184 = var_20184;
				_20194 =
					new StringDefinition {StringOnly = "Randomly space the points to avoid overlapping points."};
			}

			/// <summary>
			/// Builds the three dot-plot layout items, Jitter, Align and Spread. Each item carries
			/// a tip, an image name and a Layouts enum value, and each tip string is assigned just
			/// before the item that reads it.
			/// </summary>
			internal void Part18()
			{
				_20192 =
					new DropdownDefinition.Item
					{
						Label = "Jitter",
						SuperTip = _20194,
						Image = "DotJitter",
						_enumValue = Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Jitter
					};
				_20198 = new StringDefinition {StringOnly = "Align the points."};
				_20196 =
					new DropdownDefinition.Item
					{
						Label = "Align",
						SuperTip = _20198,
						Image = "DotAlign",
						_enumValue = Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Align
					};
				_20202 =
					new StringDefinition {StringOnly = "Spread the data uniformly to avoid overlapping points."};
				_20200 =
					new DropdownDefinition.Item
					{
						Label = "Spread",
						SuperTip = _20202,
						Image = "DotSpread",
						_enumValue = Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Spread
					};
			}

			/// <summary>
			/// Builds the Layout dropdown from the three items made in Part18, in the order Jitter,
			/// Align, Spread. It then adds the marker color / symbol check box and creates the tip
			/// string used by the label-points check box in Part20.
			/// </summary>
			internal void Part19()
			{
				var context = this;
				_20204 = new StringDefinition {StringOnly = "Layout of the points on the dot plot."};
				var var_20190 = new DropdownDefinition();
				var_20190.VariableId = 20190;
				var_20190.ItemSize = DropdownDefinition.ItemSizes.Normal;
				var_20190.Items = new[] {_20192, _20196, _20200};
				var_20190.Label = "Layout";
				var_20190.SuperTip = _20204;
				var_20190.ValueBinding = "Layout";
				context._20190 = var_20190;
				// The tip is assigned before the check box on the following lines so that SuperTip
				// captures it rather than an earlier or null value.
				_20208 =
					new StringDefinition {StringOnly = "Set the color / symbol of data point markers on the dot plot."};
				var context0 = context;
				CheckBoxDefinition var_20206 = new CheckBoxDefinition();
				var_20206.Label = "Vary marker color / symbol";
				var_20206.SuperTip = _20208;
				var_20206.ValueBinding = "ShowStyleBy";
				var_20206.VariableId = 20206;
				context0._20206 = var_20206;
				_20212 =
					new StringDefinition {
					                     	StringOnly =
					                     		"Label the points on the dot plot using the case label, if set, otherwise the observed value."
					                     };
			}

			/// <summary>
			/// Completes the dot-plot options. The Label points check box joins the layout dropdown
			/// and the marker check box in the vertical group _20188, and then a small separator
			/// and the Mean plot check box follow.
			/// </summary>
			internal void Part20()
			{
				var context = this;
				CheckBoxDefinition var_20210 = new CheckBoxDefinition();
				var_20210.Label = "Label points";
				var_20210.SuperTip = _20212;
				var_20210.ValueBinding = "LabelObservations";
				var_20210.VariableId = 20210;
				context._20210 = var_20210;
				var context0 = context;
				VerticalLayoutDefinition var_20188 = new VerticalLayoutDefinition();
				var_20188.Controls = new ElementDefinition[] {_20190, _20206, _20210};
				// The group uses the same ValueBinding name, DotPlot, as the Dot plot check box.
				// The box-plot group in Part33 does likewise with BoxPlot, and its LeftMargin of
				// 80 indents it further than the outer layout's 10.
				var_20188.ValueBinding = "DotPlot";
				var_20188.VariableId = 20188;
				var_20188.LeftMargin = 80;
				var_20188.ShowErrorsAfter = false;
				var_20188.AnchorToBottom = false;
				context0._20188 = var_20188;
				SeparatorDefinition var_20214 = new SeparatorDefinition();
				var_20214.VariableId = 20214;
				var_20214.Size = SeparatorDefinition.Sizes.Small;
				var_20214.Rule = false;
				context._20214 = var_20214;
				_20218 = new StringDefinition {StringOnly = "Plot the mean and standard deviation of the distribution."};
				var context1 = context;
				CheckBoxDefinition var_20216 = new CheckBoxDefinition();
				var_20216.Label = "Mean plot";
				var_20216.SuperTip = _20218;
				var_20216.ValueBinding = "MeanPlot";
				var_20216.VariableId = 20216;
				context1._20216 = var_20216;
			}

			/// <summary>
			/// Builds the box-plot type dropdown from the items _20300, _20304 and _20308 and the
			/// tip _20312, so those fields must already be assigned. It adds the confidence-level
			/// numeric edit, a large separator and the first box-plot quantile item.
			/// </summary>
			internal void Part30()
			{
				var context = this;
				DropdownDefinition var_20298 = new DropdownDefinition();
				var_20298.VariableId = 20298;
				var_20298.ItemSize = DropdownDefinition.ItemSizes.Normal;
				var_20298.Items = new[] {_20300, _20304, _20308};
				var_20298.Label = "Plot";
				var_20298.SuperTip = _20312;
				var_20298.ValueBinding = "Type";
				context._20298 = var_20298;
				_20318 =
					new StringDefinition {
					                     	StringOnly =
					                     		"Optional. Plot a confidence interval for the median as a notch on the box."
					                     };
				var context0 = context;
				EditNumericDefinition var_20316 = new EditNumericDefinition();
				var_20316.VariableId = 20316;
				// Percentage makes the edit treat its value as a percentage. It is bound to
				// ConfidenceLevel at a width of 50, and by its tip it is optional.
				var_20316.NumberType = EditNumericDefinition.NumberTypes.Percentage;
				var_20316.Label = "Confidence interval";
				var_20316.SuperTip = _20318;
				var_20316.Width = 50;
				var_20316.ValueBinding = "ConfidenceLevel";
				context0._20316 = var_20316;
				SeparatorDefinition var_20320 = new SeparatorDefinition();
				var_20320.VariableId = 20320;
				var_20320.Size = SeparatorDefinition.Sizes.Large;
				var_20320.Rule = false;
				context._20320 = var_20320;
				_20324 =
					new DropdownDefinition.Item {
					                           	Label = "Tertiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Tertiles
					                           };
			}

			/// <summary>
			/// Creates five of the box-plot quantile items, from Quartiles to the 10%/90% pair.
			/// These are separate objects from the ones in Part13 to Part15, even though their
			/// labels and enum values match.
			/// </summary>
			internal void Part31()
			{
				_20326 =
					new DropdownDefinition.Item {
					                           	Label = "Quartiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Quartiles
					                           };
				_20328 =
					new DropdownDefinition.Item {
					                           	Label = "Quintiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Quintiles
					                           };
				_20330 =
					new DropdownDefinition.Item {
					                           	Label = "Sextiles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Sextiles
					                           };
				_20332 =
					new DropdownDefinition.Item {
					                           	Label = "Deciles",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.Deciles
					                           };
				_20334 =
					new DropdownDefinition.Item {
					                           	Label = "10%, 90%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.TenNinety
					                           };
			}

			/// <summary>
			/// Creates the last four box-plot quantile items and the dropdown _20322. Its ten items
			/// run from Tertiles to the 0.5%/99.5% pair, without the Normality entry.
			/// </summary>
			internal void Part32()
			{
				var context = this;
				_20336 =
					new DropdownDefinition.Item {
					                           	Label = "5%, 95%",
					                           	_enumValue =
					                           		Core.Statistics.Quantiles.PreDefinedQuantiles.
					                           		FiveNinetyFive
					                           };
				_20338 =
					new DropdownDefinition.Item {
					                           	Label = "2.5%, 97.5%",
					                           	_enumValue =
					                           		Core.Statistics.Quantiles.PreDefinedQuantiles.
					                           		TwoPointFiveNinetySevenPointFive
					                           };
				_20340 =
					new DropdownDefinition.Item {
					                           	Label = "1%, 99%",
					                           	_enumValue = Core.Statistics.Quantiles.PreDefinedQuantiles.OneNinetyNine
					                           };
				_20342 =
					new DropdownDefinition.Item {
					                           	Label = "0.5%, 99.5%",
					                           	_enumValue =
					                           		Core.Statistics.Quantiles.PreDefinedQuantiles.
					                           		PointFiveNinetyNinePointFive
					                           };
				var var_20322 = new DropdownDefinition();
				var_20322.VariableId = 20322;
				var_20322.ItemSize = DropdownDefinition.ItemSizes.Normal;
				var_20322.Items = new[]
				                  {
				                  	_20324, _20326, _20328, _20330, _20332, _20334, _20336, _20338, _20340, _20342
				                  };
				// Unlike _20148, this dropdown carries its own Quantiles label because no check
				// box sits beside it.
				var_20322.Label = "Quantiles";
				var_20322.ValueBinding = "Quantiles";
				context._20322 = var_20322;
			}

			/// <summary>
			/// Nests the confidence edit, a separator and the quantile dropdown in a vertical
			/// layout with LeftMargin 205. It then adds a large separator and the outlier-label
			/// check box, and gathers everything into the box-plot group _20296. It reads _20298,
			/// _20316, _20320 and _20322, so it must run after Part30 and Part32.
			/// </summary>
			internal void Part33()
			{
				var context = this;
				VerticalLayoutDefinition var_20314 = new VerticalLayoutDefinition();
				var_20314.Controls = new ElementDefinition[] {_20316, _20320, _20322};
				var_20314.VariableId = 20314;
				var_20314.LeftMargin = 205;
				var_20314.ShowErrorsAfter = false;
				var_20314.AnchorToBottom = false;
				context._20314 = var_20314;
				SeparatorDefinition var_20344 = new SeparatorDefinition();
				var_20344.VariableId = 20344;
				var_20344.Size = SeparatorDefinition.Sizes.Large;
				var_20344.Rule = false;
				context._20344 = var_20344;
				// As the tip describes the rule, with Q1 = 10 and Q3 = 20 the IQR is 10 and
				// 1.5*IQR is 15, so only points below -5 or above 35 would be labelled.
				_20348 =
					new StringDefinition {
					                     	StringOnly =
					                     		"Label the points more extreme than 1.5*IQR from each quartile using the case label, if set, otherwise the observed value."
					                     };
				var context0 = context;
				CheckBoxDefinition var_20346 = new CheckBoxDefinition();
				var_20346.Label = "Label possible outlier points";
				var_20346.SuperTip = _20348;
				var_20346.ValueBinding = "LabelPossibleOutliers";
				var_20346.VariableId = 20346;
				context0._20346 = var_20346;
				var context1 = context;
				VerticalLayoutDefinition var_20296 = new VerticalLayoutDefinition();
				// The order is the plot-type dropdown, then the nested confidence/quantile block,
				// then the separator and then the outlier check box. _20314 is placed inside this
				// group rather than beside it.
				var_20296.Controls = new ElementDefinition[] {_20298, _20314, _20344, _20346};
				var_20296.ValueBinding = "BoxPlot";
				var_20296.VariableId = 20296;
				var_20296.LeftMargin = 80;
				var_20296.ShowErrorsAfter = false;
				var_20296.AnchorToBottom = false;
				context1._20296 = var_20296;
			}
		}
	}
}
