/*
 * Builds the UI definitions for the histogram and frequency-distribution options of a reference
 * interval analysis, and the parameter editors for Box-Cox and Manly exponential transformations.
 * Each part creates check boxes, numeric edits, a spinner, buttons, tooltip strings and layouts.
 * It stores every control and layout in a field whose numeric suffix equals its VariableId, so
 * later parts can pick them up by field. Tooltips are often made one part ahead of the control
 * that uses them, and children are always made before the layout that lists them, so parts that
 * share fields must run in ascending order. Part23 closes the frequency-distribution tree by
 * nesting the histogram layout and the class-options layout under one outer layout.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates the normal-curve and reference-limits check boxes, a separator between them,
            /// and the tooltip for the confidence edit. Part19 reads _110192, _110196, _110198 and
            /// _110206, so this must run first. It also reads _110194, which must already hold the
            /// curve tooltip.
            /// </summary>
            internal void Part18()
            {
                // SuperTip copies whatever reference _110194 holds at this moment, so assigning
                // _110194 later would not reach this check box.
                CheckBoxDefinition fitCheckBox = new CheckBoxDefinition();
                fitCheckBox.Label = "Normal distribution curve";
                fitCheckBox.SuperTip = this._110194;
                fitCheckBox.ValueBinding = "FitDistribution";
                fitCheckBox.VariableId = 110192;
                this._110192 = fitCheckBox;
                // In the histogram layout built in Part19, this separator sits between the curve
                // check box (_110192) and the reference-limits check box (_110198).
                SeparatorDefinition separator = new SeparatorDefinition();
                separator.VariableId = 110196;
                separator.Size = SeparatorDefinition.Sizes.Small;
                separator.Rule = false;
                this._110196 = separator;
                // This tooltip is built before its check box because the check box below reads it
                // from the field.
                this._110200 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the reference limits on the histogram."
                };
                CheckBoxDefinition limitsCheckBox = new CheckBoxDefinition();
                limitsCheckBox.Label = "Reference limits";
                limitsCheckBox.SuperTip = this._110200;
                limitsCheckBox.ValueBinding = "ShowReferenceInterval";
                limitsCheckBox.VariableId = 110198;
                this._110198 = limitsCheckBox;
                // Built here but read only by the confidence edit in Part19, which is why Part18
                // must precede it.
                this._110206 = new FormattedStringDefinition
                {
                    StringOnly = "Optional. Compute a confidence interval for the reference limits."
                };
            }
            /// <summary>
            /// Builds the confidence-level edit and its own layout, plus the transferred-limits
            /// check box. It then assembles the "Histogram" layout from eight children, some of
            /// which were stored by Part18.
            /// </summary>
            internal void Part19()
            {
                // The decimal edit is bound to "ConfidenceLevel". Its width is fixed at 50 rather
                // than left to the layout.
                EditNumericDefinition confidenceEdit = new EditNumericDefinition();
                confidenceEdit.VariableId = 110204;
                confidenceEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                confidenceEdit.Label = "Confidence interval";
                confidenceEdit.SuperTip = this._110206;
                confidenceEdit.Width = 50;
                confidenceEdit.ValueBinding = "ConfidenceLevel";
                this._110204 = confidenceEdit;
                // Wrapping the single edit in its own vertical layout gives it a LeftMargin of
                // 188, set apart from the 60 used on the enclosing histogram layout.
                VerticalLayoutDefinition confidenceLayout = new VerticalLayoutDefinition();
                confidenceLayout.Controls = new ElementDefinition[]
                {
                    this._110204
                };
                confidenceLayout.VariableId = 110202;
                confidenceLayout.LeftMargin = 188;
                confidenceLayout.ShowErrorsAfter = false;
                confidenceLayout.AnchorToBottom = false;
                this._110202 = confidenceLayout;
                // This tooltip goes to the transferred-limits check box below, which Part19 also
                // places last in the histogram layout.
                this._110210 = new FormattedStringDefinition
                {
                    StringOnly = "Plot the transferred reference limits on the histogram."
                };
                CheckBoxDefinition transferredCheckBox = new CheckBoxDefinition();
                transferredCheckBox.Label = "Transferred reference limits";
                transferredCheckBox.SuperTip = this._110210;
                transferredCheckBox.ValueBinding = "ShowTransferredReferenceInterval";
                transferredCheckBox.VariableId = 110208;
                this._110208 = transferredCheckBox;
                VerticalLayoutDefinition histogramLayout = new VerticalLayoutDefinition();
                // The array copies the references the fields hold right now, so _110166, _110186
                // and _110190 must already be assigned. Setting a field after this line would not
                // change the layout. The listing order is the order of the children in the layout.
                histogramLayout.Controls = new ElementDefinition[]
				{
					this._110166,
					this._110186,
					this._110190,
					this._110192,
					this._110196,
					this._110198,
					this._110202,
					this._110208
				};
                // "Histogram" binds this whole group; its children carry their own bindings such
                // as "FitDistribution" and "ShowReferenceInterval".
                histogramLayout.ValueBinding = "Histogram";
                histogramLayout.VariableId = 110164;
                histogramLayout.LeftMargin = 60;
                histogramLayout.ShowErrorsAfter = false;
                histogramLayout.AnchorToBottom = false;
                this._110164 = histogramLayout;
            }
            /// <summary>
            /// Builds the medium separator that heads the class options, and the Start and End
            /// edits for the class range. Part21 reads _110220 and _110224 to lay the two edits out
            /// side by side, and Part23 reads _110214.
            /// </summary>
            internal void Part20()
            {
                // Part23 lists this separator first in the class-options layout, above the
                // "Classes" group.
                SeparatorDefinition separator = new SeparatorDefinition();
                separator.VariableId = 110214;
                separator.Size = SeparatorDefinition.Sizes.Medium;
                separator.Rule = false;
                this._110214 = separator;
                this._110222 = new FormattedStringDefinition
                {
                    StringOnly = "Start of the first class of the frequency distribution."
                };
                EditNumericDefinition startEdit = new EditNumericDefinition();
                startEdit.VariableId = 110220;
                startEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                startEdit.Label = "Start at";
                startEdit.SuperTip = this._110222;
                startEdit.ValueBinding = "Start";
                this._110220 = startEdit;
                this._110226 = new FormattedStringDefinition
                {
                    StringOnly = "Read-only. End of the last class of the frequency distribution."
                };
                // Among the class edits, only this one sets Readonly. The user can see End but
                // cannot type into it, and its value arrives only through the "End" binding.
                EditNumericDefinition endEdit = new EditNumericDefinition();
                endEdit.VariableId = 110224;
                endEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                endEdit.Readonly = true;
                endEdit.Label = "End at";
                endEdit.SuperTip = this._110226;
                endEdit.ValueBinding = "End";
                this._110224 = endEdit;
            }
            /// <summary>
            /// Places Start and End in one row, then builds the Width edit and the Count spinner
            /// that Part22 lays out. It must run after Part20, whose edits it reads.
            /// </summary>
            internal void Part21()
            {
                // The row holds Start then End with a gap of 20. LeftMargin -1 is used on every
                // horizontal layout in this file and on the Classes and FrequencyDistribution
                // layouts.
                HorizontalLayoutDefinition rangeLayout = new HorizontalLayoutDefinition();
                rangeLayout.VariableId = 110218;
                rangeLayout.Controls = new ElementDefinition[]
                {
                    this._110220,
                    this._110224
                };
                rangeLayout.Gap = 20;
                rangeLayout.LeftMargin = -1;
                // ShowErrorsAfter is true on each horizontal layout here and false on each
                // vertical layout.
                rangeLayout.ShowErrorsAfter = true;
                rangeLayout.AnchorToBottom = false;
                this._110218 = rangeLayout;
                this._110232 = new FormattedStringDefinition
                {
                    StringOnly = "Width of each class used to construct the frequency distribution."
                };
                EditNumericDefinition widthEdit = new EditNumericDefinition();
                widthEdit.VariableId = 110230;
                widthEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                widthEdit.Label = "Width";
                widthEdit.SuperTip = this._110232;
                widthEdit.ValueBinding = "Width";
                this._110230 = widthEdit;
                this._110236 = new FormattedStringDefinition
                {
                    StringOnly = "Number of classes used to construct the frequency distribution."
                };
                // Unlike the decimal edits, the class count uses a spin edit, and no NumberType is
                // set on it.
                EditNumericSpinDefinition countSpin = new EditNumericSpinDefinition();
                countSpin.VariableId = 110234;
                countSpin.Label = "Classes";
                countSpin.SuperTip = this._110236;
                countSpin.ValueBinding = "Count";
                this._110234 = countSpin;
            }
            /// <summary>
            /// Lays out the Width and Count row, stacks the range row and this row into the
            /// "Classes" group, and builds the Suggest Classes button. It also prepares the tooltip
            /// that Part23 gives to the Use Scale button.
            /// </summary>
            internal void Part22()
            {
                HorizontalLayoutDefinition sizeLayout = new HorizontalLayoutDefinition();
                sizeLayout.VariableId = 110228;
                sizeLayout.Controls = new ElementDefinition[]
                {
                    this._110230,
                    this._110234
                };
                // The width row uses a gap of 16, against 20 on the range row built in Part21.
                sizeLayout.Gap = 16;
                sizeLayout.LeftMargin = -1;
                sizeLayout.ShowErrorsAfter = true;
                sizeLayout.AnchorToBottom = false;
                this._110228 = sizeLayout;
                // The range row from Part21 sits above the width and count row. The "Classes"
                // binding covers the Start, End, Width and Count bindings inside it.
                VerticalLayoutDefinition classesLayout = new VerticalLayoutDefinition();
                classesLayout.Controls = new ElementDefinition[]
                {
                    this._110218,
                    this._110228
                };
                classesLayout.ValueBinding = "Classes";
                classesLayout.VariableId = 110216;
                classesLayout.LeftMargin = -1;
                classesLayout.ShowErrorsAfter = false;
                classesLayout.AnchorToBottom = false;
                this._110216 = classesLayout;
                this._110242 = new FormattedStringDefinition
                {
                    StringOnly = "Choose reasonable defaults for the frequency distribution classes using Scott’s or Freedman-Diaconis’ choice."
                };
                // Buttons here set no ValueBinding. VariableId 110240 and its field are the only
                // handles this code gives to the button.
                ButtonDefinition suggestButton = new ButtonDefinition();
                suggestButton.VariableId = 110240;
                suggestButton.Label = "Suggest Classes";
                suggestButton.SuperTip = this._110242;
                this._110240 = suggestButton;
                // Created here but read in Part23 by the Use Scale button, so Part22 must run
                // first.
                this._110246 = new FormattedStringDefinition
                {
                    StringOnly = "Use the scale applied to the variable, if possible."
                };
            }
            /// <summary>
            /// Builds the Use Scale button and a button row, then nests the finished pieces into
            /// three levels of layouts. The class options go under the "FrequencyDistribution"
            /// layout, which goes under the outer layout. Every field it reads must be set by
            /// earlier parts.
            /// </summary>
            internal void Part23()
            {
                ButtonDefinition scaleButton = new ButtonDefinition();
                scaleButton.VariableId = 110244;
                scaleButton.Label = "Use Scale";
                scaleButton.SuperTip = this._110246;
                this._110244 = scaleButton;
                HorizontalLayoutDefinition buttonLayout = new HorizontalLayoutDefinition();
                buttonLayout.VariableId = 110238;
                buttonLayout.Controls = new ElementDefinition[]
                {
                    this._110240,
                    this._110244
                };
                // Gap 4 keeps the two buttons closer together than the edit rows, which use 20 and
                // 16.
                buttonLayout.Gap = 4;
                buttonLayout.LeftMargin = -1;
                buttonLayout.ShowErrorsAfter = true;
                buttonLayout.AnchorToBottom = false;
                this._110238 = buttonLayout;
                // Order matters: the medium separator from Part20, then the "Classes" group from
                // Part22, then the button row built just above.
                VerticalLayoutDefinition classOptionsLayout = new VerticalLayoutDefinition();
                classOptionsLayout.Controls = new ElementDefinition[]
                {
                    this._110214,
                    this._110216,
                    this._110238
                };
                classOptionsLayout.VariableId = 110212;
                classOptionsLayout.LeftMargin = 60;
                classOptionsLayout.ShowErrorsAfter = false;
                classOptionsLayout.AnchorToBottom = false;
                this._110212 = classOptionsLayout;
                // The histogram group from Part19 comes before the class options. Both are grouped
                // under the "FrequencyDistribution" binding.
                VerticalLayoutDefinition frequencyLayout = new VerticalLayoutDefinition();
                frequencyLayout.Controls = new ElementDefinition[]
                {
                    this._110164,
                    this._110212
                };
                frequencyLayout.ValueBinding = "FrequencyDistribution";
                frequencyLayout.VariableId = 110162;
                frequencyLayout.LeftMargin = -1;
                frequencyLayout.ShowErrorsAfter = false;
                frequencyLayout.AnchorToBottom = false;
                this._110162 = frequencyLayout;
                // _110158 must already be assigned, because the array takes its current reference.
                // This layout, with LeftMargin 10, is the top of the tree built in this file.
                VerticalLayoutDefinition outerLayout = new VerticalLayoutDefinition();
                outerLayout.Controls = new ElementDefinition[]
                {
                    this._110158,
                    this._110162
                };
                outerLayout.VariableId = 110156;
                outerLayout.LeftMargin = 10;
                outerLayout.ShowErrorsAfter = false;
                outerLayout.AnchorToBottom = false;
                this._110156 = outerLayout;
            }
            /// <summary>
            /// Builds the Base edit and its layout, the Shift edit, and the tooltip for the lambda
            /// edit made in Part29. It reads _110290, which must already hold the Base tooltip.
            /// </summary>
            internal void Part28()
            {
                EditNumericDefinition baseEdit = new EditNumericDefinition();
                baseEdit.VariableId = 110288;
                baseEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                // AllowNegative is set to false only on Base and Shift. The Lambda and Gamma edits
                // leave it unset.
                baseEdit.AllowNegative = false;
                baseEdit.Label = "Base";
                baseEdit.SuperTip = this._110290;
                baseEdit.ValueBinding = "Base";
                this._110288 = baseEdit;
                // The single-child layout gives the Base edit a LeftMargin of 80, against 120 on
                // the transformation parameter layouts.
                VerticalLayoutDefinition baseLayout = new VerticalLayoutDefinition();
                baseLayout.Controls = new ElementDefinition[]
                {
                    this._110288
                };
                baseLayout.VariableId = 110286;
                baseLayout.LeftMargin = 80;
                baseLayout.ShowErrorsAfter = false;
                baseLayout.AnchorToBottom = false;
                this._110286 = baseLayout;
                // The leading spaces and the CR/LF pairs are part of the literal and go into
                // StringOnly as they stand.
                this._110298 = new FormattedStringDefinition
                {
                    StringOnly = "              Shift parameter for a 2-parameter Box-Cox transformation. All values will be transformed x+shift value.\r\n\r\n            "
                };
                EditNumericDefinition shiftEdit = new EditNumericDefinition();
                shiftEdit.VariableId = 110296;
                shiftEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                shiftEdit.AllowNegative = false;
                shiftEdit.Label = "Shift parameter";
                shiftEdit.SuperTip = this._110298;
                shiftEdit.ValueBinding = "Shift";
                this._110296 = shiftEdit;
                // Stored for Part29, where the Lambda edit reads it as its SuperTip.
                this._110302 = new FormattedStringDefinition
                {
                    StringOnly = "              Lambda parameter for a 1- or 2-parameter Box-Cox transformation. A value of zero indicates the natural logarithm.\r\n\r\n              An unspecified value indicates that the value will be computed using maximum likelihood for the sample (varying values are used for each bootstrap sample).\r\n\r\n            "
                };
            }
            /// <summary>
            /// Builds the Lambda edit and groups it with the Shift edit from Part28. It then builds
            /// the first Gamma edit and its layout. Part30 reads _110294 and _110304, so this must
            /// run before it.
            /// </summary>
            internal void Part29()
            {
                EditNumericDefinition lambdaEdit = new EditNumericDefinition();
                lambdaEdit.VariableId = 110300;
                lambdaEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                lambdaEdit.Label = "Lambda parameter";
                lambdaEdit.SuperTip = this._110302;
                lambdaEdit.ValueBinding = "Lambda";
                this._110300 = lambdaEdit;
                // Shift comes before Lambda in this layout. Shift is built in Part28, so that part
                // must already have run.
                VerticalLayoutDefinition boxCoxLayout = new VerticalLayoutDefinition();
                boxCoxLayout.Controls = new ElementDefinition[]
                {
                    this._110296,
                    this._110300
                };
                boxCoxLayout.VariableId = 110294;
                boxCoxLayout.LeftMargin = 120;
                boxCoxLayout.ShowErrorsAfter = false;
                boxCoxLayout.AnchorToBottom = false;
                this._110294 = boxCoxLayout;
                this._110308 = new FormattedStringDefinition
                {
                    StringOnly = "              Gamma parameter for an Manly exponential transformation. A value of zero indicates the identity transform y=x.\r\n\r\n              An unspecified value indicates that the value will be computed using maximum likelihood for the sample (varying values are used for each bootstrap sample).\r\n\r\n            "
                };
                // This Gamma edit carries the maximum-likelihood tooltip. Part30 builds a second
                // edit bound to the same "Gamma" name with a different tooltip.
                EditNumericDefinition gammaEdit = new EditNumericDefinition();
                gammaEdit.VariableId = 110306;
                gammaEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                gammaEdit.Label = "Gamma parameter";
                gammaEdit.SuperTip = this._110308;
                gammaEdit.ValueBinding = "Gamma";
                this._110306 = gammaEdit;
                // Like the Box-Cox group, this layout has a LeftMargin of 120.
                VerticalLayoutDefinition gammaLayout = new VerticalLayoutDefinition();
                gammaLayout.Controls = new ElementDefinition[]
                {
                    this._110306
                };
                gammaLayout.VariableId = 110304;
                gammaLayout.LeftMargin = 120;
                gammaLayout.ShowErrorsAfter = false;
                gammaLayout.AnchorToBottom = false;
                this._110304 = gammaLayout;
            }
            /// <summary>
            /// Builds the Estimate button and the parameters layout that stacks the Box-Cox group,
            /// the gamma group and the button. It then makes a second Gamma edit whose tooltip
            /// describes estimation by zero skewness.
            /// </summary>
            internal void Part30()
            {
                this._110312 = new FormattedStringDefinition
                {
                    StringOnly = "            Estimate the unknown parameters using the profile likelihood. Note that the value is fixed for all bootstrap samples.\r\n\r\n          "
                };
                ButtonDefinition estimateButton = new ButtonDefinition();
                estimateButton.VariableId = 110310;
                estimateButton.Label = "Estimate unknown parameters";
                estimateButton.SuperTip = this._110312;
                this._110310 = estimateButton;
                // All three children were stored by Part29 or just above, and the references are
                // copied when this array is built.
                VerticalLayoutDefinition parametersLayout = new VerticalLayoutDefinition();
                parametersLayout.Controls = new ElementDefinition[]
                {
                    this._110294,
                    this._110304,
                    this._110310
                };
                parametersLayout.VariableId = 110292;
                parametersLayout.LeftMargin = 120;
                parametersLayout.ShowErrorsAfter = false;
                parametersLayout.AnchorToBottom = false;
                this._110292 = parametersLayout;
                this._110318 = new FormattedStringDefinition
                {
                    StringOnly = "            Gamma parameter for an Manly exponential transformation. A value of zero indicates the identity transform y=x.\r\n\r\n            An unspecified value indicates that the value will be computed to achieve skewness=0 (varying values are used for each bootstrap sample).\r\n\r\n          "
                };
                // Same label and "Gamma" binding as _110306, but stored separately in _110316 with
                // the skewness tooltip from _110318.
                EditNumericDefinition gammaEdit = new EditNumericDefinition();
                gammaEdit.VariableId = 110316;
                gammaEdit.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                gammaEdit.Label = "Gamma parameter";
                gammaEdit.SuperTip = this._110318;
                gammaEdit.ValueBinding = "Gamma";
                this._110316 = gammaEdit;
            }
        }
    }
}
