/*
 * Builds part of a settings panel as a tree of plain definition objects: check boxes, a percent
 * edit box, dropdowns whose items carry enum values, separators, a button, and the horizontal,
 * vertical, column and right-aligned layouts that hold them. Each PartN method creates some
 * elements, gives each a VariableId equal to the number in the name of the builder field it is
 * stored in, and writes it to that field. Later steps read those fields to fill layout Controls
 * arrays, dropdown Items arrays and SuperTip properties, so the methods must run in a fixed order:
 * each field has to be set before anything that reads it is built. Controls link to bound values
 * through ValueBinding strings such as "ShowMedianCI", "Quantiles" or "Layout". Tooltips are
 * FormattedStringDefinition objects kept in fields of their own.
 */
using System;


namespace IxmeRa.ExcelAddin.Initialisation

{
	public partial class Initialisation : Addin.IInitialisation

	{

		private sealed partial class ComparePairsAnalysisControllerUIBuilder

		{

			/// <summary>
			/// Builds the median confidence interval row: a check box and a percent-typed numeric
			/// edit placed side by side in horizontal layout _30132, followed by break _30140. The
			/// layout's Controls array reads _30134 and _30136, so both are assigned earlier in
			/// this same method.
			/// </summary>
			internal void Part12()

			{

				// builder1 is only an alias of this, so writing builder1._30134 sets this
				// instance's field, exactly as writing _30134 would. Every builderN local below
				// follows the same pattern.
				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				// The casts only pick the base-type member being set, with Label and ValueBinding
				// through ControlDefinition and VariableId through ElementDefinition. The object
				// itself is the same check box either way.
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition medianCICheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(medianCICheckBox)).Label = 

					"Median CI:";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(medianCICheckBox)).ValueBinding = 

					"ShowMedianCI";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(medianCICheckBox)).VariableId = 

					30134;

				// VariableId 30134 matches the field name _30134. Every element stored in this
				// file keeps that pairing, so a renumbered field needs its VariableId changed with
				// it.
				builder1._30134 = medianCICheckBox;

				// The tooltip is created before the edit box because the SuperTip assignment below
				// copies whatever reference _30138 holds at that moment. A later assignment to
				// _30138 would not reach the edit box.
				_30138 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Optional. Confidence interval for the mean." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				// The numeric edit gets no Label of its own. It sits beside the Median CI check
				// box, whose label serves the whole row.
				IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition medianConfidenceLevelEdit = ( 

					new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(medianConfidenceLevelEdit)).VariableId = 

					30136;

				// Percent is chosen from the definition's NumberTypes enum for the value bound to
				// "MedianConfidenceLevel", and Width is fixed at 50.
				medianConfidenceLevelEdit.NumberType = ( 

					IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percent );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(medianConfidenceLevelEdit)).SuperTip = 

					_30138;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(medianConfidenceLevelEdit)).Width = 50;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(medianConfidenceLevelEdit)).ValueBinding = 

					"MedianConfidenceLevel";

				builder2._30136 = medianConfidenceLevelEdit;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 

					this;

				// The Controls array takes the references in _30134 and _30136 as they are now.
				// Reassigning either field afterwards would not change this layout's children.
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition medianCILayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(medianCILayout)).VariableId = 

					30132;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(medianCILayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30134,

						_30136 };

				// This is the only layout in the file that sets AlignTop. ShowErrorsAfter is true
				// here and in _30160, and false in every other layout shown.
				medianCILayout.AlignTop = true;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(medianCILayout)).LeftMargin = -1;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(medianCILayout)).ShowErrorsAfter = 

					true;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(medianCILayout)).AnchorToBottom = 

					false;

				builder3._30132 = medianCILayout;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder4 = 

					this;

				// Break _30140 comes right after _30132 in the Controls of column layout _30122,
				// which Part14 builds.
				IxmeRa.UI.Windows.XML.Elements.BreakDefinition medianCIBreak = ( 

					new IxmeRa.UI.Windows.XML.Elements.BreakDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(medianCIBreak)).VariableId = 

					30140;

				builder4._30140 = medianCIBreak;
			}

			/// <summary>
			/// Creates the Minimum, Maximum and Range check boxes, break _30148 and the 1st
			/// quartile check box. None of them is placed in a layout here; Part14 reads all five
			/// fields, so this method must run before it.
			/// </summary>
			internal void Part13()

			{

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				// The Minimum, Maximum and Range check boxes have no SuperTip, only a label, a
				// binding and an id.
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition minimumCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(minimumCheckBox)).Label = 

					"Minimum";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(minimumCheckBox)).ValueBinding = 

					"ShowMinimum";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(minimumCheckBox)).VariableId = 

					30142;

				builder1._30142 = minimumCheckBox;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition maximumCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(maximumCheckBox)).Label = 

					"Maximum";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(maximumCheckBox)).ValueBinding = 

					"ShowMaximum";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(maximumCheckBox)).VariableId = 

					30144;

				builder2._30144 = maximumCheckBox;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition rangeCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(rangeCheckBox)).Label = 

					"Range";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(rangeCheckBox)).ValueBinding = 

					"ShowRange";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(rangeCheckBox)).VariableId = 

					30146;

				builder3._30146 = rangeCheckBox;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder4 = 

					this;

				// Break _30148 separates the Minimum, Maximum and Range boxes from the quartile
				// boxes in the Controls array built in Part14.
				IxmeRa.UI.Windows.XML.Elements.BreakDefinition quartileBreak = ( 

					new IxmeRa.UI.Windows.XML.Elements.BreakDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(quartileBreak)).VariableId = 

					30148;

				builder4._30148 = quartileBreak;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder5 = 

					this;

				// The 1st quartile box is created here, while its 3rd quartile partner _30152 is
				// created at the start of Part14.
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition q1CheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(q1CheckBox)).Label = 

					"1st quartile";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(q1CheckBox)).ValueBinding = 

					"ShowQ1";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(q1CheckBox)).VariableId = 

					30150;

				builder5._30150 = q1CheckBox;
			}

			/// <summary>
			/// Finishes the statistics block. It adds the 3rd quartile and IQR check boxes, then
			/// builds column layout _30122 from three column definitions and ten elements, and
			/// finally a medium separator. It must run after Part12 and Part13 and after _30124,
			/// _30126, _30128 and _30130 are assigned, because all of those fields feed the arrays
			/// built here.
			/// </summary>
			internal void Part14()

			{

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition q3CheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(q3CheckBox)).Label = 

					"3rd quartile";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(q3CheckBox)).ValueBinding = 

					"ShowQ3";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(q3CheckBox)).VariableId = 

					30152;

				builder1._30152 = q3CheckBox;

				// The IQR tooltip must exist before the check box below copies it into SuperTip.
				_30156 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Measure of the inter-quartile range." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition iqrCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(iqrCheckBox)).Label = "IQR";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(iqrCheckBox)).SuperTip = 

					_30156;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(iqrCheckBox)).ValueBinding = 

					"ShowIQR";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(iqrCheckBox)).VariableId = 

					30154;

				builder2._30154 = iqrCheckBox;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 

					this;

				// _30122 is the one column layout in the file, and its Columns and Controls are
				// separate arrays, with three column definitions and ten elements.
				IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition statisticsColumns = ( 

					new IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(statisticsColumns)).VariableId = 

					30122;

				// Both arrays capture the current field values. The Controls order is _30130, the
				// median CI row and its break, Minimum, Maximum, Range, the second break, then 1st
				// quartile, 3rd quartile and IQR, and the layout receives them in that order.
				statisticsColumns.Columns = new IxmeRa.UI.Windows.XML.Elements.ColumnLayoutDefinition.ColumnDefinition[] {

					_30124,

					_30126,

					_30128 };

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(statisticsColumns)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30130,

						_30132,

						_30140,

						_30142,

						_30144,

						_30146,

						_30148,

						_30150,

						_30152,

						_30154 };

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(statisticsColumns)).LeftMargin = -1;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(statisticsColumns)).ShowErrorsAfter = 

					false;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(statisticsColumns)).AnchorToBottom = 

					false;

				// LeftMargin -1 is also used by _30132, _30194 and _30192 in this file.
				builder3._30122 = statisticsColumns;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder4 = 

					this;

				// Medium size with Rule false. In _30060 this separator sits between _30122 and
				// the quantiles row _30160.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition statisticsSeparator = ( 

					new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(statisticsSeparator)).VariableId = 

					30158;

				statisticsSeparator.Size = ( 

					IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium );

				statisticsSeparator.Rule = false;

				builder4._30158 = statisticsSeparator;
			}

			/// <summary>
			/// Starts the quantiles row with a tooltip, the Quantiles check box and the first three
			/// dropdown items. Part16 adds six more items, and Part17 adds the rest and builds the
			/// dropdown, so the three methods must run in that order.
			/// </summary>
			internal void Part15()

			{

				_30164 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Show descriptive statistics - quantiles." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition quantilesCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(quantilesCheckBox)).Label = 

					"Quantiles";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(quantilesCheckBox)).SuperTip = 

					_30164;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(quantilesCheckBox)).ValueBinding = 

					"ShowQuantiles";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(quantilesCheckBox)).VariableId = 

					30162;

				builder1._30162 = quantilesCheckBox;

				// Each Item pairs a display label with a PreDefinedQuantiles value in _enumValue.
				// These quantile items set no SuperTip or Image.
				_30168 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Tertiles",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Tertiles }

					 );

				// Quartiles is offered here as a dropdown item, separate from the 1st and 3rd
				// quartile check boxes in the statistics block.
				_30170 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Quartiles",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Quartiles }

					 );

				_30172 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Quintiles",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Quintiles }

					 );
			}

			internal void Part16()

			{

				// Adds Sextiles and Deciles, then symmetric inner pairs whose labels name both
				// tails. For example, "10%, 90%" maps to InnerDeciles and "5%, 95%" to
				// InnerQuintiles.
				_30174 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Sextiles",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Sextiles }

					 );

				_30176 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Deciles",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Deciles }

					 );

				_30178 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "10%, 90%",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.InnerDeciles }

					 );

				// The label and the enum name describe the same pair of tails, so the label text
				// should change together with the enum value it carries.
				_30180 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "5%, 95%",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.InnerQuintiles }

					 );

				_30182 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "2.5%, 97.5%",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Inner95Percent }

					 );
			}

			/// <summary>
			/// Adds the last three quantile items and builds the quantiles dropdown from all eleven
			/// items created in Part15 to Part17. It then places the Quantiles check box and that
			/// dropdown in horizontal layout _30160.
			/// </summary>
			internal void Part17()

			{

				_30184 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "1%, 99%",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Inner99Percent }

					 );

				_30186 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "0.5%, 99.5%",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Inner99_5Percent }

					 );

				// The label lists eight levels, four lower and four upper, divided by a bar, and
				// maps to InnerCoreQuantiles.
				_30188 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "0.5%, 1%, 5%, 10% | 90%, 95%, 99%, 99.5%",

						_enumValue = 

							IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.InnerCoreQuantiles }

					 );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				// The dropdown has no Label, so the Quantiles check box beside it in _30160 names
				// the row.
				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition quantilesDropdown = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(quantilesDropdown)).VariableId = 

					30166;

				quantilesDropdown.ItemSize = ( 

					IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Auto );

				// Eleven items, _30168 through _30188 in steps of 2, run from Tertiles to the
				// eight-level item. A new item needs its field assigned before this line and its
				// own entry in this array.
				quantilesDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {

					_30168,

					_30170,

					_30172,

					_30174,

					_30176,

					_30178,

					_30180,

					_30182,

					_30184,

					_30186,

					_30188 };

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(quantilesDropdown)).ValueBinding = 

					"Quantiles";

				builder1._30166 = quantilesDropdown;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				// Check box _30162 and dropdown _30166 must both be assigned before this array is
				// built, which this method and Part15 ensure.
				IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition quantilesLayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(quantilesLayout)).VariableId = 

					30160;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(quantilesLayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30162,

						_30166 };

				// Gap 10 and LeftMargin 10 are set explicitly here, while several other layouts in
				// this file use a margin of -1.
				quantilesLayout.Gap = 10;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(quantilesLayout)).LeftMargin = 

					10;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(quantilesLayout)).ShowErrorsAfter = 

					true;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(quantilesLayout)).AnchorToBottom = 

					false;

				builder2._30160 = quantilesLayout;
			}

			/// <summary>
			/// Builds the bottom of the panel and the top-level vertical layout _30060. The Save as
			/// Defaults button goes into right-aligned row _30194, that row goes into vertical
			/// layout _30192, and _30060 then collects nine sections in order, ending with _30190
			/// and _30192.
			/// </summary>
			internal void Part18()

			{

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				// A small separator without a rule. In _30060 it comes between the quantiles row
				// and the button area.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition bottomSeparator = ( 

					new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(bottomSeparator)).VariableId = 

					30190;

				bottomSeparator.Size = ( 

					IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small );

				bottomSeparator.Rule = false;

				builder1._30190 = bottomSeparator;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 
					this;

				// Only a VariableId and a Label are set on the button, with no ValueBinding.
				// Nothing in this method connects it to an action.
				IxmeRa.UI.Windows.XML.Elements.ButtonDefinition saveDefaultsButton = ( 

					new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(saveDefaultsButton)).VariableId = 

					30196;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(saveDefaultsButton)).Label = 

					"Save as Defaults";

				builder2._30196 = saveDefaultsButton;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 

					this;

				// The right-aligned row holds just the button.
				IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition buttonRowLayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.HorizontalRightAlignLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(buttonRowLayout)).VariableId = 

					30194;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(buttonRowLayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30196 };

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(buttonRowLayout)).LeftMargin = 

					-1;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(buttonRowLayout)).ShowErrorsAfter = 

					false;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(buttonRowLayout)).AnchorToBottom = 

					false;

				builder3._30194 = buttonRowLayout;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder4 = 

					this;

				// The local verticalLayout is reused below for a second, separate layout. The
				// first object is kept only by _30192, so that field must be written before the
				// local is reassigned.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition

					verticalLayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30194 };

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(verticalLayout)).VariableId = 

					30192;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).LeftMargin = 

					-1;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).ShowErrorsAfter = 

					false;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).AnchorToBottom = 

					false;

				builder4._30192 = verticalLayout;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder5 = 

					this;

				// A new object replaces the local while _30192 still refers to the first layout.
				// The new layout lists the first one as its last child.
				verticalLayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30062,

						_30072,

						_30116,

						_30118,

						_30122,

						_30158,

						_30160,

						_30190,

						_30192 };

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(verticalLayout)).VariableId = 

					30060;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).LeftMargin = 

					10;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).ShowErrorsAfter = 

					false;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(verticalLayout)).AnchorToBottom = 

					false;

				// _30060 gathers fields _30062 through _30192. Every step that assigns one of its
				// nine children must therefore run before Part18, or the array keeps that field's
				// earlier value.
				builder5._30060 = verticalLayout;
			}

			/// <summary>
			/// Starts the dot-plot section with a large separator that has a rule, the Dot plot
			/// check box with its tooltip, and the Jitter layout item.
			/// </summary>
			internal void Part19()

			{

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition plotSeparator = ( 

					new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(plotSeparator)).VariableId = 

					30198;

				plotSeparator.Size = ( 

					IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large );

				// This is the only separator in the file with Rule set to true; the four others
				// use false.
				plotSeparator.Rule = ( 

					true );

				builder1._30198 = plotSeparator;

				_30204 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the observed values." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				// The check box binds to "DotPlot". Layout _30206, built in Part22, binds to the
				// same name.
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition dotPlotCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(dotPlotCheckBox)).Label = 

					"Dot plot";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(dotPlotCheckBox)).SuperTip = 

					_30204;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(dotPlotCheckBox)).ValueBinding = 

					"DotPlot";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(dotPlotCheckBox)).VariableId = 

					30202;

				builder2._30202 = dotPlotCheckBox;

				// Tooltip _30212 is set first because the Jitter item's initializer below copies
				// its reference into SuperTip.
				_30212 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Randomly space the points to avoid overlapping points." } );

				// Dot-plot layout items carry a SuperTip and an Image name as well as a label, and
				// their _enumValue is a DotPlot.Layouts value rather than a quantile choice.
				_30210 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Jitter",

						SuperTip = 

							_30212,

						Image = 

							"DotJitter",

						_enumValue = 

							IxmeRa.Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Jitter }

					 );
			}

			/// <summary>
			/// Creates the Align and Spread layout items, each after its own tooltip, and then
			/// tooltip _30222, which Part21 attaches to the layout dropdown.
			/// </summary>
			internal void Part20()

			{

				_30216 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Align the points." } );

				_30214 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Align",

						SuperTip = 

							_30216,

						Image = 

							"DotAlign",

						_enumValue = 

							IxmeRa.Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Align }

					 );

				// Same order as for Align: the tooltip first, then the item that reads it.
				_30220 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Spread the data uniformly to avoid overlapping points." } );

				_30218 = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()

					{

						Label = "Spread",

						SuperTip = 

							_30220,

						Image = 

							"DotSpread",

						_enumValue = 

							IxmeRa.Statistics.Plots.UnivariatePlot.DotPlot.Layouts.Spread }

					 );

				// No statement in this method reads _30222. Part21 sets it as the Layout
				// dropdown's SuperTip, so Part20 must run first.
				_30222 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Layout of the points on the dot plot." } );
			}

			/// <summary>
			/// Builds the Layout dropdown from the three items made in Part19 and Part20. It then
			/// adds the marker style and point label check boxes, each created after its own
			/// tooltip.
			/// </summary>
			internal void Part21()

			{

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition layoutDropdown = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(layoutDropdown)).VariableId = 

					30208;

				layoutDropdown.ItemSize = ( 

					IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Auto );

				// Items run Jitter, Align, Spread. Each item holds a DotPlot.Layouts value, and
				// the dropdown binds to "Layout".
				layoutDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {

					_30210,

					_30214,

					_30218 };

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(layoutDropdown)).Label = 

					"Layout";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(layoutDropdown)).SuperTip = 

					_30222;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(layoutDropdown)).ValueBinding = 

					"Layout";

				builder1._30208 = layoutDropdown;

				// This tooltip must be assigned before the style check box below reads it into
				// SuperTip.
				_30226 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Set the color / symbol of data point markers on the dot plot." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				// Binds to "ShowStyleBy"; the label describes varying marker color or symbol.
				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition styleByCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(styleByCheckBox)).Label = 

					"Vary marker color / symbol";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(styleByCheckBox)).SuperTip = 

					_30226;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(styleByCheckBox)).ValueBinding = 

					"ShowStyleBy";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(styleByCheckBox)).VariableId = 

					30224;

				builder2._30224 = styleByCheckBox;

				// This tooltip text belongs to the Label points box below, which binds to
				// "LabelObservations".
				_30230 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Label the points on the dot plot using the case label, if set, otherwise the observed value." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition labelPointsCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(labelPointsCheckBox)).Label = 

					"Label points";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(labelPointsCheckBox)).SuperTip = 

					_30230;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(labelPointsCheckBox)).ValueBinding = 

					"LabelObservations";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(labelPointsCheckBox)).VariableId = 

					30228;

				builder3._30228 = labelPointsCheckBox;
			}

			/// <summary>
			/// Adds the Connect observations check box and groups four dot-plot options into
			/// vertical layout _30206. It then adds separator _30236 and creates tooltip _30240,
			/// which nothing in this method reads.
			/// </summary>
			internal void Part22()

			{

				_30234 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Connect the observations with lines." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition connectCheckBox = ( 

					new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(connectCheckBox)).Label = 

					"Connect observations";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(connectCheckBox)).SuperTip = 

					_30234;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(connectCheckBox)).ValueBinding = 

					"ConnectObservations";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(connectCheckBox)).VariableId = 

					30232;

				builder1._30232 = connectCheckBox;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				// The four children are the Layout dropdown from Part21, the two check boxes from
				// Part21, and the connect box above, so Part21 must run before this line.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition dotPlotLayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(dotPlotLayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30208,

						_30224,

						_30228,

						_30232 };

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(dotPlotLayout)).ValueBinding = 

					"DotPlot";

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(dotPlotLayout)).VariableId = 

					30206;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(dotPlotLayout)).LeftMargin = 

					90;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(dotPlotLayout)).ShowErrorsAfter = 

					false;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(dotPlotLayout)).AnchorToBottom = 

					false;

				builder2._30206 = dotPlotLayout;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 

					this;

				// A medium separator with no rule closes the dot-plot options.
				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition dotPlotSeparator = ( 

					new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(dotPlotSeparator)).VariableId = 

					30236;

				dotPlotSeparator.Size = ( 

					IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium );

				dotPlotSeparator.Rule = false;

				builder3._30236 = dotPlotSeparator;

				_30240 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the mean and standard deviation of the distribution." } );
			}

			/// <summary>
			/// Builds the SDs dropdown from items _30270, _30272 and _30274, a small separator, and
			/// vertical layout _30260 holding _30262, _30266, the dropdown and the separator. All
			/// those fields must be assigned before this method runs, and it ends by creating
			/// tooltip _30284, which nothing here reads.
			/// </summary>
			internal void Part26()

			{

				// The tooltip is made first so the dropdown's SuperTip below gets this object
				// rather than an earlier value of _30276.
				_30276 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Number of standard deviations for error bar / band." } );

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder1 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.DropdownDefinition sdsDropdown = ( 

					new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(sdsDropdown)).VariableId = 

					30268;

				sdsDropdown.ItemSize = ( 

					IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Auto );

				// The Items array takes the references present now. If _30270 to _30274 were
				// assigned after this line, the dropdown would not see them.
				sdsDropdown.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {

					_30270,

					_30272,

					_30274 };

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(sdsDropdown)).Label = 

					"SDs";

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(sdsDropdown)).SuperTip = 

					_30276;

				((IxmeRa.UI.Windows.XML.Elements.ControlDefinition)(sdsDropdown)).ValueBinding = 

					"SDs";

				builder1._30268 = sdsDropdown;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder2 = 

					this;

				IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition sdsSeparator = ( 

					new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(sdsSeparator)).VariableId = 

					30278;

				sdsSeparator.Size = ( 

					IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small );

				sdsSeparator.Rule = false;

				builder2._30278 = sdsSeparator;

				IxmeRa.ExcelAddin.Initialisation.Initialisation.ComparePairsAnalysisControllerUIBuilder builder3 = 
					this;

				// LeftMargin is 205 here, against 90 for _30206 and 10 for _30060 and _30160.
				IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition meanSDLayout = ( 

					new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition() );

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(meanSDLayout)).Controls = new 

					IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {

						_30262,

						_30266,

						_30268,

						_30278 };

				((IxmeRa.UI.Windows.XML.Elements.ElementDefinition)(meanSDLayout)).VariableId = 

					30260;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(meanSDLayout)).LeftMargin = 

					205;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(meanSDLayout)).ShowErrorsAfter = 

					false;

				((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)(meanSDLayout)).AnchorToBottom = 

					false;

				builder3._30260 = meanSDLayout;

				// _30284 is only created here; whatever places it as a SuperTip has to run after
				// Part26.
				_30284 = ( 

					new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Plot the mean as a dot." } );
			}
		}
	}
}
