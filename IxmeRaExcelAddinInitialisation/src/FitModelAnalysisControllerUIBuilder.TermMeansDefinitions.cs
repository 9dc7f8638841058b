/*
 * Builds, in a fixed sequence, the definition objects for one section of the fit-model analysis
 * dialog: a grid of individual-effect terms, checkboxes for means and a means plot, the
 * multiple-comparison type, control-group, best, ordered and method controls, and the
 * confidence-interval and hypothesis-test rows. Each PartNN method creates definitions and stores
 * each one in a builder field. Dialog elements use a field named after their VariableId; tooltips
 * and dropdown items use their own number. Later steps read those fields back to fill layouts and
 * item arrays. Because an array initializer copies whatever reference a field holds at that
 * moment, the methods must run in ascending order from Part56 to Part67, and _50572 must already
 * be assigned.
 */
using System;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
        /// <summary>
        /// Controller UI Builder.
        /// </summary>
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
			/// <summary>
			/// Defines the Term column and the grid that holds it, wraps the grid in the
			/// "Individual effects" layout, and then adds a small separator and the Means checkbox.
			/// </summary>
			internal void Part56()
			{
				// Editable text column that shows each row's Name value. It accepts up to 255
				// characters and is at least 20 wide. Its Width and FillWeight are left at 0, and
				// its Type is NOMINAL.
				var FitModelAnalysisController_UIDefinition_GridDefinition_GridColumnDefinition_27 = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition()
				{
					VariableId = 50574,
					Title = "Term",
					Fixed = false,
					Required = false,
					Width = 0,
					MinWidth = 20,
					MaxLength = 255,
					FillWeight = 0,
					AllowNegative = true,
					Value = "Name",
					ReadOnly = false,
					Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NOMINAL,
				};
				// Stored before the grid is built, because the grid's column array below reads
				// _50574. If this assignment came later, the array would capture null.
				this._50574 = FitModelAnalysisController_UIDefinition_GridDefinition_GridColumnDefinition_27;
				// Two-column grid bound to Terms. The first column is _50572, so that field must
				// be set before this method runs. Rows cannot be added or removed one by one, but
				// AllowRemoveAll is true. MaxItems is int.MaxValue (2147483647), so the item count
				// has no practical cap. Height is 0 and the height is capped at 188.
				var FitModelAnalysisController_UIDefinition_GridDefinition_24 = new GridDefinition()
				{
					ColumnsDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition[]{_50572, _50574},
					Height = 0,
					MaxHeight = 188,
					HeightScale = IxmeRa.UI.Windows.XML.Elements.HeightScale.DEFAULT,
					AllowAdd = false,
					DeleteRemovesRow = false,
					AllowRemove = false,
					AllowRemoveAll = true,
					MaxItems = 2147483647,
					ValueBinding = @"Terms",
					VariableId = 50570,
					ShowSelectionWhenFocussedOnly = false,
					AlwaysSelection = true,
				};
				this._50570 = FitModelAnalysisController_UIDefinition_GridDefinition_24;
				// The vertical layout contains only the grid, reading it from the field assigned
				// just above. The layout binds to IndividualTerms, while the grid inside binds to
				// Terms.
				var FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_19 = new VerticalLayoutDefinition()
				{
					Controls = new ElementDefinition[]{this._50570},
					Label = "Individual effects",
					ValueBinding = @"IndividualTerms",
					VariableId = 50568,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				this._50568 = FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_19;
				// Small spacer with no rule line. Compare it with the LARGE ruled separator
				// created in Part57.
				var FitModelAnalysisController_UIDefinition_SeparatorDefinition_21 = new SeparatorDefinition()
				{
					VariableId = 50576,
					Size = SeparatorDefinition.Sizes.SMALL,
					Rule = false,
				};
				this._50576 = FitModelAnalysisController_UIDefinition_SeparatorDefinition_21;
				// The Means checkbox is created here, while its companion Means plot checkbox is
				// created at the start of Part57.
				var FitModelAnalysisController_UIDefinition_CheckBoxDefinition_24 = new CheckBoxDefinition()
				{
					Label = "Means",
					ValueBinding = @"ShowEffectMeans",
					VariableId = 50580,
				};
				this._50580 = FitModelAnalysisController_UIDefinition_CheckBoxDefinition_24;
			}

			/// <summary>
			/// Adds the Means plot checkbox, a large ruled separator and the Multiple comparisons
			/// checkbox. It then starts the items of the comparison Type dropdown with the
			/// Individual item.
			/// </summary>
			internal void Part57()
			{
				var FitModelAnalysisController_UIDefinition_CheckBoxDefinition_25 = new CheckBoxDefinition()
				{
					Label = "Means plot",
					ValueBinding = @"ShowEffectMeansPlot",
					VariableId = 50582,
				};
				// Each checkbox field uses the same number as its VariableId, for example _50582
				// with 50582. Keep the two in step when renumbering.
				this._50582 = FitModelAnalysisController_UIDefinition_CheckBoxDefinition_25;
				var FitModelAnalysisController_UIDefinition_SeparatorDefinition_22 = new SeparatorDefinition()
				{
					VariableId = 50584,
					Size = SeparatorDefinition.Sizes.LARGE,
					Rule = true,
				};
				this._50584 = FitModelAnalysisController_UIDefinition_SeparatorDefinition_22;
				var FitModelAnalysisController_UIDefinition_CheckBoxDefinition_26 = new CheckBoxDefinition()
				{
					Label = "Multiple comparisons",
					ValueBinding = @"ShowMultipleComparisons",
					VariableId = 50586,
				};
				this._50586 = FitModelAnalysisController_UIDefinition_CheckBoxDefinition_26;
				// Tooltip text objects have no VariableId. Each is stored first so that the item
				// built next can read it through its field.
				var FitModelAnalysisController_SuperTip_Term_178 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Compare groups using individual tests with no guarantee on the simultaneous correctness of the assertions." };
				this._50596 = FitModelAnalysisController_SuperTip_Term_178;
				// A dropdown item carries a display label, a tooltip and an enum value boxed to
				// object. Selecting "Individual" maps to Types.INDIVIDUAL.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_40 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Individual",
					SuperTip = _50596,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.INDIVIDUAL,
				};
				this._50594 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_40;
			}

			/// <summary>
			/// Adds the All pairs and With best items and prepares the tooltip for Against control.
			/// That item itself is built in Part59, which reads _50608.
			/// </summary>
			internal void Part58()
			{
				var FitModelAnalysisController_SuperTip_Term_179 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Compare all pairs of groups." };
				this._50600 = FitModelAnalysisController_SuperTip_Term_179;
				// Maps the label "All pairs" to Types.ALL_PAIRS.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_41 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "All pairs",
					SuperTip = _50600,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.ALL_PAIRS,
				};
				this._50598 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_41;
				var FitModelAnalysisController_SuperTip_Term_180 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Compare each group with the best of the other groups." };
				this._50604 = FitModelAnalysisController_SuperTip_Term_180;
				// Maps the label "With best" to Types.WITH_BEST.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_42 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "With best",
					SuperTip = _50604,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.WITH_BEST,
				};
				this._50602 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_42;
				// Only the tooltip is created in this step. The item that uses it is built at the
				// start of Part59, so Part58 must run before Part59.
				var FitModelAnalysisController_SuperTip_Term_181 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Compare all groups against a control group." };
				this._50608 = FitModelAnalysisController_SuperTip_Term_181;
			}

			/// <summary>
			/// Completes the comparison Type dropdown with its last two items and its own tooltip,
			/// then assembles the dropdown from items created across Part57 to Part59.
			/// </summary>
			internal void Part59()
			{
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_43 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Against control",
					SuperTip = _50608,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.AGAINST_CONTROL,
				};
				this._50606 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_43;
				var FitModelAnalysisController_SuperTip_Term_182 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Compare all possible contrasts." };
				this._50612 = FitModelAnalysisController_SuperTip_Term_182;
				// Maps the label "All contrasts" to Types.CONTRASTS_ONLY.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_44 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "All contrasts",
					SuperTip = _50612,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.CONTRASTS_ONLY,
				};
				this._50610 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_157_Item_44;
				var FitModelAnalysisController_SuperTip_Term_183 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Type of multiple comparison inference." };
				this._50614 = FitModelAnalysisController_SuperTip_Term_183;
				// Item order in this array is the order the user sees: Individual, All pairs, With
				// best, Against control, All contrasts. The selected enum value is bound to Type,
				// and the method items later filter on that path through their VisibleBinding.
				var FitModelAnalysisController_UIDefinition_DropdownDefinition_43 = new DropdownDefinition()
				{
					VariableId = 50592,
					ItemSize = DropdownDefinition.ItemSizes.FULL,
					Items = new DropdownDefinition.Item[]{_50594, _50598, _50602, _50606, _50610},
					Label = "Type",
					SuperTip = _50614,
					ValueBinding = @"Type",
				};
				this._50592 = FitModelAnalysisController_UIDefinition_DropdownDefinition_43;
			}

			/// <summary>
			/// Builds the Control group dropdown and the first option of the Best dropdown, and
			/// prepares the tooltip for the Smallest option.
			/// </summary>
			internal void Part60()
			{
				var FitModelAnalysisController_SuperTip_Term_184 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Group to compare all others against." };
				this._50618 = FitModelAnalysisController_SuperTip_Term_184;
				// No Items array is given here, unlike the Type and Best dropdowns, so this
				// control has no fixed option list in these definitions. It is 150 wide, the same
				// as Best, and binds to ControlGroup.
				var FitModelAnalysisController_UIDefinition_DropdownDefinition_44 = new DropdownDefinition()
				{
					VariableId = 50616,
					ItemSize = DropdownDefinition.ItemSizes.FULL,
					Label = "Control group",
					SuperTip = _50618,
					Width = 150,
					ValueBinding = "ControlGroup",
				};
				this._50616 = FitModelAnalysisController_UIDefinition_DropdownDefinition_44;
				var FitModelAnalysisController_SuperTip_Term_185 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Largest of the other group means." };
				this._50624 = FitModelAnalysisController_SuperTip_Term_185;
				// Maps the label "Largest" to BestFn.LARGEST. This is a different enum from the
				// comparison Types above.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_158_Item_18 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Largest",
					SuperTip = _50624,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.BestFn.LARGEST,
				};
				this._50622 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_158_Item_18;
				var FitModelAnalysisController_SuperTip_Term_186 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Smallest of the other group means." };
				this._50628 = FitModelAnalysisController_SuperTip_Term_186;
			}

			/// <summary>
			/// Finishes the Best dropdown and puts Type, Control group and Best side by side in one
			/// horizontal row. It then prepares the tooltip for the Ordered checkbox built in
			/// Part62.
			/// </summary>
			internal void Part61()
			{
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_158_Item_19 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Smallest",
					SuperTip = _50628,
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.BestFn.SMALLEST,
				};
				this._50626 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_158_Item_19;
				var FitModelAnalysisController_SuperTip_Term_187 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Group to use as the best." };
				this._50630 = FitModelAnalysisController_SuperTip_Term_187;
				// Contains two options, Largest and Smallest, read from _50622 and _50626. _50622
				// is set in Part60 and _50626 just above, so Part60 must run before this step.
				var FitModelAnalysisController_UIDefinition_DropdownDefinition_45 = new DropdownDefinition()
				{
					VariableId = 50620,
					ItemSize = DropdownDefinition.ItemSizes.FULL,
					Items = new DropdownDefinition.Item[]{_50622, _50626},
					Label = "Best",
					SuperTip = _50630,
					Width = 150,
					ValueBinding = @"Best",
				};
				this._50620 = FitModelAnalysisController_UIDefinition_DropdownDefinition_45;
				// Places the three dropdowns left to right in this order with a gap of 2.
				// ShowErrorsAfter is true here, whereas the vertical layouts in this section set
				// it to false.
				var FitModelAnalysisController_UIDefinition_HorizontalLayoutDefinition_35 = new HorizontalLayoutDefinition()
				{
					VariableId = 50590,
					Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]{_50592, _50616, _50620},
					Gap = 2,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
				this._50590 = FitModelAnalysisController_UIDefinition_HorizontalLayoutDefinition_35;
				// Stored ahead of the checkbox that uses it, which is created in Part62.
				var FitModelAnalysisController_SuperTip_Term_188 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Order the means from largest to smallest for comparison." };
				this._50636 = FitModelAnalysisController_SuperTip_Term_188;
			}

			/// <summary>
			/// Adds the Ordered checkbox and a small separator, then starts the Method dropdown
			/// items with the Student's t option.
			/// </summary>
			internal void Part62()
			{
				var FitModelAnalysisController_UIDefinition_CheckBoxDefinition_26 = new CheckBoxDefinition()
				{
					Label = "Ordered",
					SuperTip = _50636,
					ValueBinding = @"Ordered",
					VariableId = 50634,
				};
				// The checkbox reads _50636, which was assigned at the end of Part61.
				this._50634 = FitModelAnalysisController_UIDefinition_CheckBoxDefinition_26;
				var FitModelAnalysisController_UIDefinition_SeparatorDefinition_23 = new SeparatorDefinition()
				{
					VariableId = 50638,
					Size = SeparatorDefinition.Sizes.SMALL,
					Rule = false,
				};
				this._50638 = FitModelAnalysisController_UIDefinition_SeparatorDefinition_23;
				var FitModelAnalysisController_SuperTip_Term_189 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of each pair of groups using the Student's t method. Also known as unprotected Fisher's LSD, or when only performed following significant ANOVA F-test called protected Fisher's LSD.\r\n\r\nThe Type I error rate is controlled for each individual comparison." };
				this._50644 = FitModelAnalysisController_SuperTip_Term_189;
				// Each Method item has a VisibleBinding on Type, so the option list changes with
				// the chosen comparison type. This item shows when Type==Individual and carries
				// Methods.TUKEY_KRAMERLSD.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_15 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Student's t",
					SuperTip = _50644,
					VisibleBinding = "Type==Individual",
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.Methods.TUKEY_KRAMERLSD,
				};
				this._50642 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_15;
				// Only the tooltip is prepared here. The Tukey-Kramer item that uses it is created
				// at the start of Part63.
				var FitModelAnalysisController_SuperTip_Term_190 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all pairs of groups using the Tukey-Kramer method.\r\n\r\nControls the error rate simultaneously for all the k(k+1)/2 comparisons." };
				this._50648 = FitModelAnalysisController_SuperTip_Term_190;
			}

			/// <summary>
			/// Builds the Tukey-Kramer, Hsu and Dunnett method items, each shown for one value of
			/// Type.
			/// </summary>
			internal void Part63()
			{
				// Visible when Type==AllPairs and carries Methods.TUKEY_KRAMERHSD.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_16 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Tukey-Kramer HSD",
					SuperTip = _50648,
					VisibleBinding = "Type==AllPairs",
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.Methods.TUKEY_KRAMERHSD,
				};
				this._50646 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_16;
				var FitModelAnalysisController_SuperTip_Term_191 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all groups against the best of the other groups using the Hsu method.\r\n\r\nControls the error rate simultaneously for all the k comparisons." };
				this._50652 = FitModelAnalysisController_SuperTip_Term_191;
				// Visible when Type==WithBest and carries Methods.HSU_MCB.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_17 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Hsu",
					SuperTip = _50652,
					VisibleBinding = "Type==WithBest",
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.Methods.HSU_MCB,
				};
				this._50650 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_17;
				var FitModelAnalysisController_SuperTip_Term_192 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare all groups against a control using the Dunnett method.\r\n\r\nControls the Type I error rate simultaneously for all comparisons." };
				this._50656 = FitModelAnalysisController_SuperTip_Term_192;
				// Visible when Type==AgainstControl and carries Methods.DUNNETT.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_18 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Dunnett",
					SuperTip = _50656,
					VisibleBinding = "Type==AgainstControl",
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.Methods.DUNNETT,
				};
				this._50654 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_18;
			}

			/// <summary>
			/// Adds the Scheffé item, assembles the Method dropdown from the five method items, and
			/// stacks Ordered, a separator and Method in a vertical layout.
			/// </summary>
			internal void Part64()
			{
				var FitModelAnalysisController_SuperTip_Term_193 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = "Compare the means of all groups against all other groups using the Scheffé F method.\r\n\r\nControls the error rate simultaneously for all possible comparisons." };
				this._50660 = FitModelAnalysisController_SuperTip_Term_193;
				// Its VisibleBinding tests Type against "All", and the item carries
				// Methods.SCHEFFE.
				var FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_19 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
				{
					Label = "Scheffé",
					SuperTip = _50660,
					VisibleBinding = "Type==All",
					_enumValue = (object)IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.Methods.SCHEFFE,
				};
				this._50658 = FitModelAnalysisController_GridDefinition_DynamicRowDataSource_159_Item_19;
				var FitModelAnalysisController_SuperTip_Term_194 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Method to use to compute multiple comparisons." };
				this._50662 = FitModelAnalysisController_SuperTip_Term_194;
				// The five items come from Part62 to Part64 and are listed in the same order as
				// the Type dropdown options, so each type's method appears in the matching
				// position. The selection binds to Method.
				var FitModelAnalysisController_UIDefinition_DropdownDefinition_46 = new DropdownDefinition()
				{
					VariableId = 50640,
					ItemSize = DropdownDefinition.ItemSizes.FULL,
					Items = new DropdownDefinition.Item[]{_50642, _50646, _50650, _50654, _50658},
					Label = "Method",
					SuperTip = _50662,
					ValueBinding = @"Method",
				};
				this._50640 = FitModelAnalysisController_UIDefinition_DropdownDefinition_46;
				// The controls array reads _50634 and _50638 from Part62 and _50640 from just
				// above, so those steps must already have run.
				var FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_20 = new VerticalLayoutDefinition()
				{
					Controls = new ElementDefinition[]{_50634, _50638, _50640},
					VariableId = 50632,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				this._50632 = FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_20;
			}

			/// <summary>
			/// Adds an unsized separator and the confidence-interval controls: a numeric edit box
			/// and a bounds dropdown, both combined into one row in Part66.
			/// </summary>
			internal void Part65()
			{
				var FitModelAnalysisController_UIDefinition_SeparatorDefinition_24 = new SeparatorDefinition()
				{
					VariableId = 50664,
					Size = SeparatorDefinition.Sizes.NONE,
					Rule = false,
				};
				this._50664 = FitModelAnalysisController_UIDefinition_SeparatorDefinition_24;
				var FitModelAnalysisController_SuperTip_Term_195 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Optional. Compute a confidence interval for the parameter." };
				this._50670 = FitModelAnalysisController_SuperTip_Term_195;
				// The numeric box is typed as PROBABILITY and is 50 wide. Its tooltip marks it as
				// optional, and it binds to ConfidenceLevel.
				var FitModelAnalysisController_UIDefinition_EditBoxDefinition_34 = new EditNumericDefinition()
				{
					VariableId = 50668,
					NumberType = EditNumericDefinition.NumberTypes.PROBABILITY,
					Label = "Confidence interval",
					SuperTip = _50670,
					Width = 50,
					ValueBinding = "ConfidenceLevel",
				};
				this._50668 = FitModelAnalysisController_UIDefinition_EditBoxDefinition_34;
				var FitModelAnalysisController_SuperTip_Term_196 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Confidence bounds to compute." };
				this._50674 = FitModelAnalysisController_SuperTip_Term_196;
				// No Items or Label are set. Instead ItemLabel is given as "Symbolic", and the
				// selection binds to ConfidenceBounds.
				var FitModelAnalysisController_UIDefinition_DropdownDefinition_47 = new DropdownDefinition()
				{
					VariableId = 50672,
					ItemLabel = @"Symbolic",
					ItemSize = DropdownDefinition.ItemSizes.FULL,
					SuperTip = _50674,
					ValueBinding = "ConfidenceBounds",
				};
				this._50672 = FitModelAnalysisController_UIDefinition_DropdownDefinition_47;
			}

			/// <summary>
			/// Combines the confidence controls into one row, then adds a small separator, the
			/// Hypothesis test checkbox and the Hypotheses dropdown.
			/// </summary>
			internal void Part66()
			{
				// The row binds to ParameterEstimate and holds the level box followed by the
				// bounds dropdown. It uses a LeftMargin of 135, the same as the significance-level
				// layout in Part67, while the other layouts here use -1.
				var FitModelAnalysisController_UIDefinition_HorizontalLayoutDefinition_36 = new HorizontalLayoutDefinition()
				{
					VariableId = 50666,
					Controls = new ElementDefinition[]{_50668, _50672},
					ValueBinding = "ParameterEstimate",
					Gap = 2,
					LeftMargin = 135,
					ShowErrorsAfter = true,
					AnchorToBottom = false,
				};
				this._50666 = FitModelAnalysisController_UIDefinition_HorizontalLayoutDefinition_36;
				var FitModelAnalysisController_UIDefinition_SeparatorDefinition_25 = new SeparatorDefinition()
				{
					VariableId = 50676,
					Size = SeparatorDefinition.Sizes.SMALL,
					Rule = false,
				};
				this._50676 = FitModelAnalysisController_UIDefinition_SeparatorDefinition_25;
				// The checkbox binds to HypothesisTest. The vertical layout built in Part67 binds
				// to the same path.
				var FitModelAnalysisController_UIDefinition_CheckBoxDefinition_27 = new CheckBoxDefinition()
				{
					Label = "Hypothesis test",
					ValueBinding = @"HypothesisTest",
					VariableId = 50678,
				};
				this._50678 = FitModelAnalysisController_UIDefinition_CheckBoxDefinition_27;
				var FitModelAnalysisController_SuperTip_Term_197 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
				this._50684 = FitModelAnalysisController_SuperTip_Term_197;
				// Like the bounds dropdown, it has no fixed Items. It names ItemLabel
				// "H0H1Symbolic" and ItemSupertip "H0H1Statements" and binds to Hypotheses.
				var FitModelAnalysisController_UIDefinition_DropdownDefinition_48 = new DropdownDefinition()
				{
					VariableId = 50682,
					ItemLabel = @"H0H1Symbolic",
					ItemSupertip = @"H0H1Statements",
					ItemSize = DropdownDefinition.ItemSizes.FULL,
					Label = "Hypotheses",
					SuperTip = _50684,
					ValueBinding = "Hypotheses",
				};
				this._50682 = FitModelAnalysisController_UIDefinition_DropdownDefinition_48;
			}

			/// <summary>
			/// Adds the Significance level box and its indented layout, groups that layout with the
			/// Hypotheses dropdown under HypothesisTest, and ends with a large ruled separator.
			/// </summary>
			internal void Part67()
			{
				var FitModelAnalysisController_SuperTip_Term_198 = new IxmeRa.Stdlib.FormattedStringDefinition() { StringOnly = @"Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
				this._50690 = FitModelAnalysisController_SuperTip_Term_198;
				// The numeric box is typed as SIGNIFICANCE rather than PROBABILITY and is 50 wide.
				// Its tooltip marks it as optional, and it binds to SignificanceLevel.
				var FitModelAnalysisController_UIDefinition_EditBoxDefinition_35 = new EditNumericDefinition()
				{
					VariableId = 50688,
					NumberType = EditNumericDefinition.NumberTypes.SIGNIFICANCE,
					Label = "Significance level",
					SuperTip = _50690,
					Width = 50,
					ValueBinding = "SignificanceLevel",
				};
				this._50688 = FitModelAnalysisController_UIDefinition_EditBoxDefinition_35;
				// A single-control layout whose only role here is to give the significance box a
				// LeftMargin of 135, unlike the -1 of its parent.
				var FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_21 = new VerticalLayoutDefinition()
				{
					Controls = new ElementDefinition[]{_50688},
					VariableId = 50686,
					LeftMargin = 135,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				this._50686 = FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_21;
				// The Hypotheses dropdown (_50682, set in Part66) is placed above the indented
				// significance layout. The group binds to HypothesisTest, the same path as the
				// checkbox from Part66.
				var FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_22 = new VerticalLayoutDefinition()
				{
					Controls = new ElementDefinition[]{_50682, _50686},
					ValueBinding = @"HypothesisTest",
					VariableId = 50680,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false,
				};
				this._50680 = FitModelAnalysisController_UIDefinition_VerticalLayoutDefinition_22;
				// This large ruled separator matches the one created after the Means plot checkbox
				// in Part57.
				var FitModelAnalysisController_UIDefinition_SeparatorDefinition_26 = new SeparatorDefinition()
				{
					VariableId = 50692,
					Size = SeparatorDefinition.Sizes.LARGE,
					Rule = true,
				};
				this._50692 = FitModelAnalysisController_UIDefinition_SeparatorDefinition_26;
			}
        }
    }
}
