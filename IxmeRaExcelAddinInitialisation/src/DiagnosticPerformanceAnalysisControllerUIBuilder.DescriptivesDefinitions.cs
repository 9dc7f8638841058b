/*
 * Builds the definition objects for the statistics and frequency-distribution options of a
 * diagnostic performance panel, one step per PartNN method, and stores each object in a builder
 * field whose number matches its VariableId. Each step creates tooltips as
 * FormattedStringDefinition objects, then check boxes, numeric edits, a dropdown, buttons and
 * separators. It then groups them, bottom-up, into horizontal and vertical layouts that end in
 * _100124 for the statistics and _100166 for the plots. Fields written in one part are read by
 * later parts, so Part12 through Part22 must run in ascending order. In the code shown, the
 * ValueBinding strings are the only link between each control and the setting it represents.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {

        private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
        {

            /// <summary>
            /// Creates the sensitivity/specificity row and builds ahead of time the
            /// likelihood-ratio tooltip _100140, which Part13 reads. Running Part13 first would
            /// give its check box whatever _100140 held before.
            /// </summary>
            internal void Part12()
            {
                SeparatorDefinition sensitivitySeparator = new SeparatorDefinition();
                // Each VariableId set in this file equals the number in the field that stores the
                // object, here 100130 and _100130. Keep the pair in step when adding controls.
                sensitivitySeparator.VariableId = 100130;
                sensitivitySeparator.Size = SeparatorDefinition.Sizes.Small;
                // Small separators with no rule go between the statistic rows. Only the plots
                // separator in Part15 is ExtraLarge with Rule set to true.
                sensitivitySeparator.Rule = false;
                _100130 = sensitivitySeparator;
                // The tooltip is built before the check box because the check box stores a
                // reference to it as its SuperTip.
                _100134 = new FormattedStringDefinition(){StringOnly = "Show the sensitivity and specificity –defined as the probability of getting a positive test result in subjects with the condition, and the probability of getting a negative test result in subject without the condition respectively."};
                CheckBoxDefinition sensitivityCheckBox = new CheckBoxDefinition();
                sensitivityCheckBox.Label = "Sensitivity / Specificity";
                sensitivityCheckBox.SuperTip = _100134;
                // Names the setting this check box is bound to. The other statistic check boxes
                // use the same Show-prefixed pattern.
                sensitivityCheckBox.ValueBinding = "ShowSensitivitySpecificity";
                sensitivityCheckBox.VariableId = 100132;
                _100132 = sensitivityCheckBox;
                SeparatorDefinition likelihoodSeparator = new SeparatorDefinition();
                likelihoodSeparator.VariableId = 100136;
                likelihoodSeparator.Size = SeparatorDefinition.Sizes.Small;
                likelihoodSeparator.Rule = false;
                _100136 = likelihoodSeparator;
                // Each \r\n\r\n separates paragraphs with a blank line. As a worked case of the
                // definition given here: with sensitivity 0.8 and specificity 0.9, LR+ is 0.8 / (1
                // − 0.9) = 8 and LR- is (1 − 0.8) / 0.9 ≈ 0.22.
                _100140 = new FormattedStringDefinition(){StringOnly = "Show the positive and negative likelihood ratios – defined as the ratio of the probability of an expected test result in subjects with the condition to the probability in subjects without the condition.\r\n\r\nLR+ is how many times more likely a positive test result occurs in subjects with the condition than in those without the condition. LR- is how much less likely a negative test result occurs in subjects with the condition that in those without."};
            }

            /// <summary>
            /// Builds the likelihood-ratio and predictive-value rows, then the prior-probability
            /// tooltip _100152, which the edit in Part14 needs.
            /// </summary>
            internal void Part13()
            {
                CheckBoxDefinition likelihoodCheckBox = new CheckBoxDefinition();
                likelihoodCheckBox.Label = "Likelihood ratio";
                likelihoodCheckBox.SuperTip = _100140;
                likelihoodCheckBox.ValueBinding = "ShowLikelihoodRatio";
                likelihoodCheckBox.VariableId = 100138;
                _100138 = likelihoodCheckBox;
                SeparatorDefinition predictiveSeparator = new SeparatorDefinition();
                predictiveSeparator.VariableId = 100142;
                predictiveSeparator.Size = SeparatorDefinition.Sizes.Small;
                predictiveSeparator.Rule = false;
                _100142 = predictiveSeparator;
                // The last paragraph ties this row to the prior-probability edit built in Part14.
                // That edit is placed directly after this check box in the statistics list.
                _100146 = new FormattedStringDefinition(){StringOnly = "Show positive and negative predictive values –defined as the probability of having the condition for a subject with a positive test result, and the probability of not having the condition for a subject with a negative test result respectively.\r\n\r\nPredictive values are dependent on the prior probability of the condition."};
                CheckBoxDefinition predictiveCheckBox = new CheckBoxDefinition();
                predictiveCheckBox.Label = "Predictive value";
                predictiveCheckBox.SuperTip = _100146;
                predictiveCheckBox.ValueBinding = "ShowPredictiveValue";
                predictiveCheckBox.VariableId = 100144;
                _100144 = predictiveCheckBox;
                // Leaving the field empty is a valid input. Per this text, it falls back to the
                // sample prevalence, so the edit should not be treated as required.
                _100152 = new FormattedStringDefinition(){StringOnly = "Probability of a subject having the condition prior to the test result.\r\n\r\nIn the absence of any other information the prior probability is usually the prevalence of the condition in the population.\r\n\r\nAn unspecified value uses the prevalence of the condition in the sample."};
            }

            /// <summary>
            /// Builds the prior-probability edit inside its own layout, then the odds-ratio row.
            /// </summary>
            internal void Part14()
            {
                EditNumericDefinition priorProbabilityEdit = new EditNumericDefinition();
                priorProbabilityEdit.VariableId = 100150;
                // Real allows fractional values such as 0.25. This definition sets no bounds, so
                // nothing here limits the entry to the range 0 to 1.
                priorProbabilityEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                priorProbabilityEdit.Label = "Prior probability";
                priorProbabilityEdit.SuperTip = _100152;
                priorProbabilityEdit.Width = 50;
                priorProbabilityEdit.ValueBinding = "PriorProbability";
                _100150 = priorProbabilityEdit;
                // Wrapping the single edit in its own layout lets it carry a LeftMargin of 110.
                // The other statistic rows sit directly in the statistics layout, which uses -1.
                VerticalLayoutDefinition priorProbabilityLayout = new VerticalLayoutDefinition();
                priorProbabilityLayout.Controls = new ElementDefinition[]{_100150};
                priorProbabilityLayout.VariableId = 100148;
                priorProbabilityLayout.LeftMargin = 110;
                priorProbabilityLayout.ShowErrorsAfter = false;
                priorProbabilityLayout.AnchorToBottom = false;
                _100148 = priorProbabilityLayout;
                SeparatorDefinition oddsRatioSeparator = new SeparatorDefinition();
                oddsRatioSeparator.VariableId = 100154;
                oddsRatioSeparator.Size = SeparatorDefinition.Sizes.Small;
                oddsRatioSeparator.Rule = false;
                _100154 = oddsRatioSeparator;
                // For example, with sensitivity 0.8 and specificity 0.9 the odds with the
                // condition are 0.8 / 0.2 = 4 and without are 0.1 / 0.9 ≈ 0.111, giving an odds
                // ratio of 36, which also equals LR+ / LR- = 8 / 0.222.
                _100158 = new FormattedStringDefinition(){StringOnly = "Show the diagnostic odds-ratio– a combined measure of diagnostic accuracy that is defined as the ratio of the odds of positivity in subjects with the condition to the odds in subjects without the condition."};
                CheckBoxDefinition oddsRatioCheckBox = new CheckBoxDefinition();
                oddsRatioCheckBox.Label = "Odds ratio";
                oddsRatioCheckBox.SuperTip = _100158;
                oddsRatioCheckBox.ValueBinding = "ShowOddsRatio";
                oddsRatioCheckBox.VariableId = 100156;
                _100156 = oddsRatioCheckBox;
            }

            /// <summary>
            /// Adds the Youden row, assembles the complete statistics layout, and starts the plots
            /// section with its separator and the histogram tooltip.
            /// </summary>
            internal void Part15()
            {
                // Per the formula in the text, sensitivity 0.8 and specificity 0.9 give (0.8 +
                // 0.9) − 1 = 0.7. A test no better than chance gives 0.
                _100162 = new FormattedStringDefinition(){StringOnly = "Show Youden’s index [(Sensitivity+Specificity)-1] – a combined measure of diagnostic accuracy that is the likelihood of a positive result in subject with the condition versus without the condition."};
                CheckBoxDefinition youdenCheckBox = new CheckBoxDefinition();
                youdenCheckBox.Label = "Youden's index";
                youdenCheckBox.SuperTip = _100162;
                youdenCheckBox.ValueBinding = "ShowYoudenJ";
                youdenCheckBox.VariableId = 100160;
                _100160 = youdenCheckBox;
                VerticalLayoutDefinition statisticsLayout = new VerticalLayoutDefinition();
                // Array order is display order, with a separator before each check box. The array
                // copies the field references as they stand at this moment, so _100126 and every
                // other listed field must already be set. Reassigning a field later does not
                // change this array.
                statisticsLayout.Controls = new ElementDefinition[]{_100126, _100130, _100132, _100136, _100138, _100142, _100144, _100148, _100154, _100156, _100160};
                statisticsLayout.VariableId = 100124;
                // Grouping layouts here use -1, while the indented option blocks use 80 or 110.
                // The value is passed on as written.
                statisticsLayout.LeftMargin = -1;
                statisticsLayout.ShowErrorsAfter = false;
                statisticsLayout.AnchorToBottom = false;
                _100124 = statisticsLayout;
                SeparatorDefinition plotsSeparator = new SeparatorDefinition();
                plotsSeparator.VariableId = 100164;
                // ExtraLarge with a rule is the heaviest separator in this file, marking the
                // change from statistics to plots.
                plotsSeparator.Size = SeparatorDefinition.Sizes.ExtraLarge;
                plotsSeparator.Rule = true;
                _100164 = plotsSeparator;
                _100170 = new FormattedStringDefinition(){StringOnly = "Plot the frequency distributions."};
            }

            /// <summary>
            /// Builds the histogram check box and the first two of the three plot-type items, which
            /// Part17 places in the dropdown.
            /// </summary>
            internal void Part16()
            {
                CheckBoxDefinition histogramCheckBox = new CheckBoxDefinition();
                histogramCheckBox.Label = "Histogram";
                histogramCheckBox.SuperTip = _100170;
                // This binding name, FrequencyDistribution, is also used by the
                // frequencyDistributionLayout built in Part22.
                histogramCheckBox.ValueBinding = "FrequencyDistribution";
                histogramCheckBox.VariableId = 100168;
                _100168 = histogramCheckBox;
                _100180 = new FormattedStringDefinition(){StringOnly = "Plot the frequency distribution."};
                // _enumValue links the item to Histogram.Types.Frequency. The dropdown that holds
                // this item is bound to Type in Part17.
                _100178 = new DropdownDefinition.Item(){Label = "Frequency", SuperTip = _100180, _enumValue = Histogram.Types.Frequency};
                _100184 = new FormattedStringDefinition(){StringOnly = "Plot the relative frequency distribution."};
                _100182 = new DropdownDefinition.Item(){Label = "Relative frequency", SuperTip = _100184, _enumValue = Histogram.Types.RelativeFrequency};
            }

            /// <summary>
            /// Adds the frequency-density item, builds the plot-type dropdown from all three items,
            /// and prepares the label-bars tooltip for Part18.
            /// </summary>
            internal void Part17()
            {
                _100188 = new FormattedStringDefinition(){StringOnly = "Plot the probability density of the frequency distribution."};
                _100186 = new DropdownDefinition.Item(){Label = "Frequency density", SuperTip = _100188, _enumValue = Histogram.Types.FrequencyDensity};
                _100190 = new FormattedStringDefinition(){StringOnly = "Type of frequency distribution plot."};
                DropdownDefinition plotTypeDropdown = new DropdownDefinition();
                plotTypeDropdown.VariableId = 100176;
                plotTypeDropdown.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // The items are listed in array order, so Frequency appears first. _100178 and
                // _100182 come from Part16 and must already be set.
                plotTypeDropdown.Items = new DropdownDefinition.Item[]{_100178, _100182, _100186};
                plotTypeDropdown.Label = "Plot";
                plotTypeDropdown.SuperTip = _100190;
                plotTypeDropdown.ValueBinding = "Type";
                _100176 = plotTypeDropdown;
                _100194 = new FormattedStringDefinition(){StringOnly = "Label each bar with the frequency."};
            }

            /// <summary>
            /// Builds the label-bars and decision-threshold check boxes and groups them with the
            /// plot-type dropdown into the histogram layout.
            /// </summary>
            internal void Part18()
            {
                CheckBoxDefinition labelBarsCheckBox = new CheckBoxDefinition();
                labelBarsCheckBox.Label = "Label bars";
                labelBarsCheckBox.SuperTip = _100194;
                labelBarsCheckBox.ValueBinding = "LabelFrequencies";
                labelBarsCheckBox.VariableId = 100192;
                _100192 = labelBarsCheckBox;
                // This separator sits between the label-bars check box and the decision-threshold
                // check box within the histogram layout.
                SeparatorDefinition thresholdSeparator = new SeparatorDefinition();
                thresholdSeparator.VariableId = 100196;
                thresholdSeparator.Size = SeparatorDefinition.Sizes.Small;
                thresholdSeparator.Rule = false;
                _100196 = thresholdSeparator;
                _100200 = new FormattedStringDefinition(){StringOnly = "Plot the decision threshold on the histogram."};
                CheckBoxDefinition thresholdCheckBox = new CheckBoxDefinition();
                thresholdCheckBox.Label = "Decision threshold";
                thresholdCheckBox.SuperTip = _100200;
                thresholdCheckBox.ValueBinding = "ShowDecisionThreshold";
                thresholdCheckBox.VariableId = 100198;
                _100198 = thresholdCheckBox;
                // The layout itself is bound to Histogram, while its children bind to Type,
                // LabelFrequencies and ShowDecisionThreshold.
                VerticalLayoutDefinition histogramLayout = new VerticalLayoutDefinition();
                histogramLayout.Controls = new ElementDefinition[]{_100176, _100192, _100196, _100198};
                histogramLayout.ValueBinding = "Histogram";
                histogramLayout.VariableId = 100174;
                // A margin of 80 matches classSettingsLayout in Part22, so the histogram options
                // and the class settings share the same left offset.
                histogramLayout.LeftMargin = 80;
                histogramLayout.ShowErrorsAfter = false;
                histogramLayout.AnchorToBottom = false;
                _100174 = histogramLayout;
            }

            /// <summary>
            /// Builds the Large separator above the class settings, then the start edit and the end
            /// edit.
            /// </summary>
            internal void Part19()
            {
                SeparatorDefinition classesSeparator = new SeparatorDefinition();
                classesSeparator.VariableId = 100204;
                classesSeparator.Size = SeparatorDefinition.Sizes.Large;
                classesSeparator.Rule = false;
                _100204 = classesSeparator;
                _100212 = new FormattedStringDefinition(){StringOnly = "Start of the first class of the frequency distribution."};
                EditNumericDefinition startEdit = new EditNumericDefinition();
                startEdit.VariableId = 100210;
                startEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                startEdit.Label = "Start at";
                startEdit.SuperTip = _100212;
                startEdit.ValueBinding = "Start";
                _100210 = startEdit;
                // The Read-only prefix in the text matches the Readonly flag set on endEdit below.
                _100216 = new FormattedStringDefinition(){StringOnly = "Read-only. End of the last class of the frequency distribution."};
                EditNumericDefinition endEdit = new EditNumericDefinition();
                endEdit.VariableId = 100214;
                endEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                // End is bound like the other edits but cannot be typed into. Start, Width and
                // Count are editable.
                endEdit.Readonly = true;
                endEdit.Label = "End at";
                endEdit.SuperTip = _100216;
                endEdit.ValueBinding = "End";
                _100214 = endEdit;
            }

            /// <summary>
            /// Pairs start and end in one row, then builds the width edit and the class-count spin
            /// control.
            /// </summary>
            internal void Part20()
            {
                HorizontalLayoutDefinition rangeLayout = new HorizontalLayoutDefinition();
                rangeLayout.VariableId = 100208;
                rangeLayout.Controls = new ElementDefinition[]{_100210, _100214};
                rangeLayout.Gap = 20;
                rangeLayout.LeftMargin = -1;
                // In this file every horizontal row sets ShowErrorsAfter to true and every
                // vertical layout sets it to false.
                rangeLayout.ShowErrorsAfter = true;
                rangeLayout.AnchorToBottom = false;
                _100208 = rangeLayout;
                _100222 = new FormattedStringDefinition(){StringOnly = "Width of each class used to construct the frequency distribution."};
                EditNumericDefinition widthEdit = new EditNumericDefinition();
                widthEdit.VariableId = 100220;
                widthEdit.NumberType = EditNumericDefinition.NumberTypes.Real;
                widthEdit.Label = "Width";
                widthEdit.SuperTip = _100222;
                widthEdit.ValueBinding = "Width";
                _100220 = widthEdit;
                _100226 = new FormattedStringDefinition(){StringOnly = "Number of classes used to construct the frequency distribution."};
                // Unlike the edits above, this spin control sets no NumberType and no width.
                EditNumericSpinDefinition countSpin = new EditNumericSpinDefinition();
                countSpin.VariableId = 100224;
                countSpin.Label = "Classes";
                countSpin.SuperTip = _100226;
                countSpin.ValueBinding = "Count";
                _100224 = countSpin;
            }

            /// <summary>
            /// Builds the width/count row, groups both rows under the Classes binding, and creates
            /// the suggest-classes button and the use-scale tooltip.
            /// </summary>
            internal void Part21()
            {
                HorizontalLayoutDefinition sizeLayout = new HorizontalLayoutDefinition();
                sizeLayout.VariableId = 100218;
                sizeLayout.Controls = new ElementDefinition[]{_100220, _100224};
                // The gap here is 16, while the start/end row uses 20 and the button row uses 4.
                sizeLayout.Gap = 16;
                sizeLayout.LeftMargin = -1;
                sizeLayout.ShowErrorsAfter = true;
                sizeLayout.AnchorToBottom = false;
                _100218 = sizeLayout;
                VerticalLayoutDefinition classesLayout = new VerticalLayoutDefinition();
                classesLayout.Controls = new ElementDefinition[]{_100208, _100218};
                // Groups the start/end row from Part20 and the width/count row under the Classes
                // binding.
                classesLayout.ValueBinding = "Classes";
                classesLayout.VariableId = 100206;
                classesLayout.LeftMargin = -1;
                classesLayout.ShowErrorsAfter = false;
                classesLayout.AnchorToBottom = false;
                _100206 = classesLayout;
                _100232 = new FormattedStringDefinition(){StringOnly = "Choose reasonable defaults for the frequency distribution classes using Scott’s or Freedman-Diaconis’ choice."};
                // Buttons set no ValueBinding; each is identified only by its VariableId, here
                // 100230.
                ButtonDefinition suggestClassesButton = new ButtonDefinition();
                suggestClassesButton.VariableId = 100230;
                suggestClassesButton.Label = "Suggest Classes";
                suggestClassesButton.SuperTip = _100232;
                _100230 = suggestClassesButton;
                _100236 = new FormattedStringDefinition(){StringOnly = "Use the scale applied to the variable, if possible."};
            }

            /// <summary>
            /// Adds the use-scale button and its row, then nests everything upward to _100166, the
            /// outermost plots layout.
            /// </summary>
            internal void Part22()
            {
                ButtonDefinition useScaleButton = new ButtonDefinition();
                useScaleButton.VariableId = 100234;
                useScaleButton.Label = "Use Scale";
                useScaleButton.SuperTip = _100236;
                _100234 = useScaleButton;
                HorizontalLayoutDefinition buttonsLayout = new HorizontalLayoutDefinition();
                buttonsLayout.VariableId = 100228;
                // Suggest Classes comes first and Use Scale second, 4 units apart.
                buttonsLayout.Controls = new ElementDefinition[]{_100230, _100234};
                buttonsLayout.Gap = 4;
                buttonsLayout.LeftMargin = -1;
                buttonsLayout.ShowErrorsAfter = true;
                buttonsLayout.AnchorToBottom = false;
                _100228 = buttonsLayout;
                // Stacks the Large separator, the classes layout and the button row under the same
                // margin of 80 as the histogram layout.
                VerticalLayoutDefinition classSettingsLayout = new VerticalLayoutDefinition();
                classSettingsLayout.Controls = new ElementDefinition[]{_100204, _100206, _100228};
                classSettingsLayout.VariableId = 100202;
                classSettingsLayout.LeftMargin = 80;
                classSettingsLayout.ShowErrorsAfter = false;
                classSettingsLayout.AnchorToBottom = false;
                _100202 = classSettingsLayout;
                // Puts the histogram options above the class settings. Both child layouts must
                // already be built by Part18 and the lines above.
                VerticalLayoutDefinition frequencyDistributionLayout = new VerticalLayoutDefinition();
                frequencyDistributionLayout.Controls = new ElementDefinition[]{_100174, _100202};
                frequencyDistributionLayout.ValueBinding = "FrequencyDistribution";
                frequencyDistributionLayout.VariableId = 100172;
                frequencyDistributionLayout.LeftMargin = -1;
                frequencyDistributionLayout.ShowErrorsAfter = false;
                frequencyDistributionLayout.AnchorToBottom = false;
                _100172 = frequencyDistributionLayout;
                // The histogram check box comes first, then the whole frequency-distribution
                // block. This layout is the last object built here, so it is ready only after
                // every earlier part has run.
                VerticalLayoutDefinition plotsLayout = new VerticalLayoutDefinition();
                plotsLayout.Controls = new ElementDefinition[]{_100168, _100172};
                plotsLayout.VariableId = 100166;
                plotsLayout.LeftMargin = -1;
                plotsLayout.ShowErrorsAfter = false;
                plotsLayout.AnchorToBottom = false;
                _100166 = plotsLayout;
            }
        }
    }
}
