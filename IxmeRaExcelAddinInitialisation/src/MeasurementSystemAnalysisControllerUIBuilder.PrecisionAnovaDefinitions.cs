/*
 * Builds a slice of a window definition for a precision analysis: tooltip texts, check boxes,
 * dropdowns, numeric edit boxes, vertical layouts, a separator and two grid columns. Each element
 * is stored in a builder field whose number matches the element's VariableId. Part33 to Part38
 * must run in ascending order, and any earlier parts must run before them, because the later
 * layouts and dropdowns read fields filled in earlier. An array initializer copies each field's
 * value at the moment it runs. A field still null at that point stays null inside the array, even
 * if the field is assigned afterwards.
 */
#region Imports
using System;

using Addin = IxmeRa.ExcelAddin;

using IxmeRa.UI.Windows;
using IxmeRa.Stdlib;
#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the ANOVA check box and the two nested vertical layouts that hold it, then
            /// creates a large ruled separator. The outer layout 90252 reads _90254, _90270, _90272
            /// and _90282, which must already have been set by earlier calls. The separator is only
            /// stored in a field here and is not placed in any layout.
            /// </summary>
            internal void Part33()
            {
                // The tooltip is created first because the check box below reads _90346 when its
                // SuperTip is assigned.
                this._90346 = new IxmeRa.Stdlib.FormattedStringDefinition
                    {
                        StringOnly = "Show the analysis of variance (ANOVA) table and expected mean squares (EMS)." };
                // Each local named parent is simply this, so assigning through it sets this
                // builder's own field, the same as writing this._90344.
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent = this;
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition checkBoxDefinition = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                checkBoxDefinition.Label = "ANOVA";
                checkBoxDefinition.SuperTip = this._90346;
                checkBoxDefinition.ValueBinding = "ShowANOVA";
                checkBoxDefinition.VariableId = 90344;
                parent._90344 = checkBoxDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent0 = this;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                // Fields _90314, _90316, _90332 and _90342 come from earlier calls, and _90344 was
                // set just above. The order of the array is the order of the controls inside the
                // layout.
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90314,
                        this._90316,
                        this._90332,
                        this._90342,
                        this._90344};
                verticalLayoutDefinition.VariableId = 90312;
                // The nested layouts in this file use a left margin of 120, and the outer layouts
                // use -1.
                verticalLayoutDefinition.LeftMargin = 120;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent0._90312 = verticalLayoutDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent1 = this;
                // The local variable is reused for a second, outer layout. The inner layout is
                // already held by _90312, so overwriting the local does not lose it.
                verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90254,
                        this._90270,
                        this._90272,
                        this._90282,
                        this._90312};
                // This is the only layout in this file that sets a ValueBinding. It binds the
                // group to the "ParameterEstimate" path, while its children keep their own
                // bindings.
                verticalLayoutDefinition.ValueBinding = "ParameterEstimate";
                verticalLayoutDefinition.VariableId = 90252;
                verticalLayoutDefinition.LeftMargin = -1;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent1._90252 = verticalLayoutDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent2 = this;
                // The separator's Size and Rule are set directly, with no label or binding.
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition separatorDefinition = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                separatorDefinition.VariableId = 90348;
                separatorDefinition.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large;
                separatorDefinition.Rule = true;
                parent2._90348 = separatorDefinition;
            }


            /// <summary>
            /// Creates the hypothesis-test check box, the two items for the test dropdown and that
            /// dropdown's tooltip. The dropdown itself is built in Part35, which reads _90358,
            /// _90360 and _90362, so this method must run first.
            /// </summary>
            internal void Part34()
            {
                this._90352 = new IxmeRa.Stdlib.FormattedStringDefinition
                    {
                        StringOnly = "Test a hypothesis about the imprecision." };
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent = this;
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition checkBoxDefinition = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                checkBoxDefinition.Label = "Hypothesis test";
                checkBoxDefinition.SuperTip = this._90352;
                checkBoxDefinition.ValueBinding = "HypothesisTest";
                checkBoxDefinition.VariableId = 90350;
                parent._90350 = checkBoxDefinition;
                // Each dropdown item pairs a display label with a value from the
                // PrecisionTask.TestIds enumeration. Choosing "X2" therefore stores
                // TestIds.ChiSquare into the bound "TestId" property, and choosing "F" stores
                // TestIds.F.
                this._90358 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                    {
                        Label = "X2",
                        _enumValue = IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.TestIds.ChiSquare };
                this._90360 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
                    {
                        Label = "F",
                        _enumValue = IxmeRa.Analyses.MSA.Tasks.Quantitative.PrecisionTask.TestIds.F };
                // This string is only created here and is attached as the dropdown's tooltip in
                // Part35.
                this._90362 = new IxmeRa.Stdlib.FormattedStringDefinition
                    {
                        StringOnly = "Hypothesis test." };
            }


            /// <summary>
            /// Builds the test dropdown from the items made in Part34, then the detail check box
            /// and a layout that contains only that check box. It ends by creating the tooltip that
            /// Part36 reads.
            /// </summary>
            internal void Part35()
            {
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition dropdownDefinition = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                dropdownDefinition.VariableId = 90356;
                dropdownDefinition.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                // The order of the items sets the order shown in the list: ChiSquare first, then
                // F.
                dropdownDefinition.Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
                        this._90358,
                        this._90360};
                dropdownDefinition.Label = "Test";
                dropdownDefinition.SuperTip = this._90362;
                dropdownDefinition.ValueBinding = "TestId";
                parent._90356 = dropdownDefinition;
                this._90368 = new IxmeRa.Stdlib.FormattedStringDefinition
                    {
                        StringOnly = "Show detailed statistics for the hypothesis test." };
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent0 = this;
                IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition checkBoxDefinition = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition();
                checkBoxDefinition.Label = "Detailed test statistics";
                checkBoxDefinition.SuperTip = this._90368;
                checkBoxDefinition.ValueBinding = "ShowDetail";
                checkBoxDefinition.VariableId = 90366;
                parent0._90366 = checkBoxDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent1 = this;
                // This layout wraps a single control and uses the outer margin of -1, unlike the
                // margin-120 groups.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90366};
                verticalLayoutDefinition.VariableId = 90364;
                verticalLayoutDefinition.LeftMargin = -1;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent1._90364 = verticalLayoutDefinition;
                // This tooltip is created one method ahead of its dropdown, because Part36 reads
                // _90372 when it assigns SuperTip.
                this._90372 = new IxmeRa.Stdlib.FormattedStringDefinition
                    {
                        StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the compos" +
                            "ite alternative hypothesis." };
            }


            /// <summary>
            /// Builds the hypotheses dropdown and the goal edit boxes, then groups the within and
            /// total edits into layout 90380. The repeatability edit 90388 is created here but only
            /// placed in a layout in Part37.
            /// </summary>
            internal void Part36()
            {
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent = this;
                IxmeRa.UI.Windows.XML.Elements.DropdownDefinition dropdownDefinition = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition();
                dropdownDefinition.VariableId = 90370;
                // This dropdown has no Items array. It names ItemLabel and ItemSupertip strings
                // instead, which the dropdown uses to get each entry's label and tooltip rather
                // than from fixed items.
                dropdownDefinition.ItemLabel = "H0H1Symbolic";
                dropdownDefinition.ItemSupertip = "H0H1Statements";
                dropdownDefinition.ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal;
                dropdownDefinition.Label = "Hypotheses";
                dropdownDefinition.SuperTip = this._90372;
                dropdownDefinition.ValueBinding = "Hypotheses";
                parent._90370 = dropdownDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent0 = this;
                // The edit boxes in Part36 to Part38 all use the DoubleWithError number type and a
                // width of 50. They differ only in label, id and binding.
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90382;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "Within SD / CV";
                editNumericDefinition.Width = 50;
                // Several edit boxes share a binding path. 90382, 90388 and 90394 all bind
                // "Goal2.Value", while 90384, 90390, 90396 and 90400 all bind "Goal.Value". Within
                // each pair the first box binds Goal2 and the second binds Goal.
                editNumericDefinition.ValueBinding = "Goal2.Value";
                parent0._90382 = editNumericDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent1 = this;
                editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90384;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "Total SD / CV";
                editNumericDefinition.Width = 50;
                editNumericDefinition.ValueBinding = "Goal.Value";
                parent1._90384 = editNumericDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent2 = this;
                // Both children were assigned just above in this method, so the array holds the
                // newly built edits and not nulls.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90382,
                        this._90384};
                verticalLayoutDefinition.VariableId = 90380;
                verticalLayoutDefinition.LeftMargin = 120;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent2._90380 = verticalLayoutDefinition;
                // This box is built here but its layout, 90386, is only created in Part37. That
                // layout reads _90388, which is why this method must run before Part37.
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent3 = this;
                editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90388;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "Repeatability SD / CV";
                editNumericDefinition.Width = 50;
                editNumericDefinition.ValueBinding = "Goal2.Value";
                parent3._90388 = editNumericDefinition;
            }


            /// <summary>
            /// Completes the repeatability and laboratory pair from Part36 as layout 90386. It then
            /// builds the repeatability and reproducibility edits and groups them as layout 90392.
            /// Both groups use the Goal2 and Goal pattern described above.
            /// </summary>
            internal void Part37()
            {
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent = this;
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90390;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "Laboratory SD / CV";
                editNumericDefinition.Width = 50;
                editNumericDefinition.ValueBinding = "Goal.Value";
                parent._90390 = editNumericDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent0 = this;
                // _90388 comes from Part36 and _90390 from just above. Both must be set before
                // this array is built.
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90388,
                        this._90390};
                verticalLayoutDefinition.VariableId = 90386;
                verticalLayoutDefinition.LeftMargin = 120;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent0._90386 = verticalLayoutDefinition;
                // The local editNumericDefinition is reused for each new box. Each box has already
                // been saved to its own field before the local is overwritten.
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent1 = this;
                editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90394;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "Repeatability SD / CV";
                editNumericDefinition.Width = 50;
                editNumericDefinition.ValueBinding = "Goal2.Value";
                parent1._90394 = editNumericDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent2 = this;
                editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90396;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "Reproducibility SD / CV";
                editNumericDefinition.Width = 50;
                editNumericDefinition.ValueBinding = "Goal.Value";
                parent2._90396 = editNumericDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent3 = this;
                // The layout local is reassigned for the second group. _90386 keeps the first
                // group.
                verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90394,
                        this._90396};
                verticalLayoutDefinition.VariableId = 90392;
                verticalLayoutDefinition.LeftMargin = 120;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent3._90392 = verticalLayoutDefinition;
            }


            /// <summary>
            /// Builds the single-box group 90398 and the outer layout 90378, which collects the
            /// four goal groups. It then defines a read-only text column and an editable numeric
            /// column for a grid. No grid is built in this method, and the columns are only stored
            /// in _90406 and _90408.
            /// </summary>
            internal void Part38()
            {
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent = this;
                IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition editNumericDefinition = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition();
                editNumericDefinition.VariableId = 90400;
                editNumericDefinition.NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.DoubleWithError;
                editNumericDefinition.Label = "SD / CV";
                editNumericDefinition.Width = 50;
                editNumericDefinition.ValueBinding = "Goal.Value";
                parent._90400 = editNumericDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent0 = this;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90400};
                verticalLayoutDefinition.VariableId = 90398;
                verticalLayoutDefinition.LeftMargin = 120;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent0._90398 = verticalLayoutDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent1 = this;
                // The outer layout depends on _90380 from Part36, on _90386 and _90392 from
                // Part37, and on _90398 from just above. Running Part38 before either earlier part
                // would leave nulls in this array.
                verticalLayoutDefinition = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                verticalLayoutDefinition.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
                        this._90380,
                        this._90386,
                        this._90392,
                        this._90398};
                verticalLayoutDefinition.VariableId = 90378;
                // Like 90252, this outer group uses the margin of -1, while its four child groups
                // use 120.
                verticalLayoutDefinition.LeftMargin = -1;
                verticalLayoutDefinition.ShowErrorsAfter = false;
                verticalLayoutDefinition.AnchorToBottom = false;
                parent1._90378 = verticalLayoutDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent2 = this;
                // The Level column reads the "ID" path and is read-only, so users cannot change
                // level identifiers through the grid.
                IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition textGridColumnDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.TextGridColumnDefinition();
                textGridColumnDefinition.VariableId = 90406;
                textGridColumnDefinition.Title = "Level";
                textGridColumnDefinition.Fixed = false;
                textGridColumnDefinition.Required = false;
                // Width and FillWeight are 0 with a MinWidth of 20. The numeric column below
                // instead sets a fixed Width of 120.
                textGridColumnDefinition.Width = 0;
                textGridColumnDefinition.MinWidth = 20;
                textGridColumnDefinition.MaxLength = 255;
                textGridColumnDefinition.FillWeight = 0;
                textGridColumnDefinition.AllowNegative = true;
                textGridColumnDefinition.Value = "ID";
                textGridColumnDefinition.ReadOnly = true;
                textGridColumnDefinition.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text;
                parent2._90406 = textGridColumnDefinition;
                Initialisation.MeasurementSystemAnalysisControllerUIBuilder parent3 = this;
                // The SD / CV column is the one editable column here. It reads and writes each
                // row's "Goal" path, which matches the "Goal.Value" used by the single edit boxes.
                IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition numericOrPercentGridColumnDefinition = new IxmeRa.UI.Windows.XML.Elements.GridDefinition.NumericOrPercentGridColumnDefinition();
                numericOrPercentGridColumnDefinition.VariableId = 90408;
                numericOrPercentGridColumnDefinition.Title = "SD / CV";
                numericOrPercentGridColumnDefinition.Fixed = false;
                numericOrPercentGridColumnDefinition.Required = false;
                numericOrPercentGridColumnDefinition.Width = 120;
                numericOrPercentGridColumnDefinition.MinWidth = 20;
                numericOrPercentGridColumnDefinition.MaxLength = 255;
                numericOrPercentGridColumnDefinition.FillWeight = 0;
                numericOrPercentGridColumnDefinition.AllowNegative = true;
                // The Type is set explicitly to NumericOrPercent, matching this column's class.
                // The text column above likewise sets Type to Text.
                numericOrPercentGridColumnDefinition.Value = "Goal";
                numericOrPercentGridColumnDefinition.ReadOnly = false;
                numericOrPercentGridColumnDefinition.Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericOrPercent;
                parent3._90408 = numericOrPercentGridColumnDefinition;
            }
        }
    }
}
