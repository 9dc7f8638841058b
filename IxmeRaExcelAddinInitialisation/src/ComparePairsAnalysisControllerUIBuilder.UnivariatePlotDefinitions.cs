/*
 * Builds, in numbered steps, the element definitions for the descriptive plot options of a
 * paired-differences analysis dialog: the mean and box plot settings, connect-line checkboxes, the
 * difference plot settings, histogram and normal plot checkboxes, and the start of the normality
 * test section. Each Part method assigns fields of the partial builder, and every container
 * (layouts, dropdowns, the Descriptives panel) is created from fields holding smaller elements.
 * Array initializers and SuperTip assignments copy the reference a field holds at that moment, so
 * calling a part before the parts it reads leaves nulls in the tree instead of failing. Parts in a
 * sibling file (Part31, Part42) fall between these, and running all parts in ascending number
 * order meets every dependency shown. Each control carries a VariableId equal to the number in its
 * field name and is tied to a setting by its ValueBinding name.
 */
using System;
using System.Drawing;

using IxmeRa;
using IxmeRa.ExcelAddin;
using IxmeRa.Analyses;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Stdlib;
using IxmeRa.Core.Statistics;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
        
        #region UI sub-classes (ComparePairsAnalysisControllerUIBuilder)
        private sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the mean plot layout and starts the box plot options. It reads _30244,
            /// _30260 and _30280, which must already be assigned, because the Controls array keeps
            /// whatever references those fields hold right now.
            /// </summary>
            internal void Part30()
            {
                // Bound to "MeanPlot" with LeftMargin 80, the same margin as the box plot layout
                // _30318. Part37 places it inside the univariate plot layout _30200.
                _30242 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30244,
            _30260,
            _30280},
                    ValueBinding = "MeanPlot",
                    VariableId = 30242,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Medium spacer without a rule that sits between the mean plot layout and the box
                // plot checkbox inside _30200.
                _30312 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30312,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                // Assigned before the checkbox below so that the checkbox gets a non-null SuperTip
                // reference.
                _30316 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the 5-number summary of the distribution."
                };
                // Both this checkbox and the layout _30318 bind to "BoxPlot". _30200 lists them
                // next to each other, with the checkbox first.
                _30314 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Box plot",
                    SuperTip = _30316,
                    ValueBinding = "BoxPlot",
                    VariableId = 30314
                };
                // This help text is used by dropdown item _30322, which Part31 builds
                // (ComparePairsAnalysisControllerUIBuilder.UnivariatePlotOptionsAndNormalityTests.cs). That part runs after this one so the
                // item picks up a non-null SuperTip.
                _30324 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the median as a line, the 1st to 3rd quartiles as a box, and the minimum and maximum as whiskers with end caps."
                };
            }

            /// <summary>
            /// Part31 (ComparePairsAnalysisControllerUIBuilder.UnivariatePlotOptionsAndNormalityTests.cs) builds the box plot type items
            /// _30322, _30326 and _30330 that this part lists.
            /// </summary>
            internal void Part32()
            {
                // Assigned first so the dropdown below can take it as its SuperTip.
                _30334 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Type of box plot."
                };
                // The three items come from Part31. If this ran before Part31, the array would
                // hold three nulls. The "Type" binding is reused by the difference plot dropdown
                // _30388, but each one sits in a layout with a different binding: "BoxPlot" here
                // and "DifferencePlot" there.
                _30320 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 30320,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
            _30322,
            _30326,
            _30330},
                    Label = "Plot",
                    SuperTip = _30334,
                    ValueBinding = "Type"
                };
                _30340 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Optional. Plot a confidence interval for the median as a notch on the box."
                };
                // Percentage entry, 50 wide, with no default set here. It is the first control of
                // _30336, which Part35 builds.
                _30338 = new IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition()
                {
                    VariableId = 30338,
                    NumberType = IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage,
                    Label = "Confidence interval",
                    SuperTip = _30340,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };
                // Small spacer without a rule, placed between the confidence level field and the
                // quantiles dropdown in _30336.
                _30342 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30342,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
            }

            /// <summary>
            /// Builds the first five items of the quantiles dropdown _30344. Part35 lists them, so
            /// this part must run before Part35, and so must Part34. Each item has a label and an
            /// enum value but no help text.
            /// </summary>
            internal void Part33()
            {
                // The items appear in _30344 in the order they are built here, so this one is at
                // index 0.
                _30346 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Tertiles",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Tertiles
                };
                _30348 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Quartiles",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Quartiles
                };
                _30350 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Quintiles",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Quintiles
                };
                _30352 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Sextiles",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Sextiles
                };
                _30354 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Deciles",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Deciles
                };
            }

            /// <summary>
            /// Builds the five percentile-pair items. In _30344 they follow the five named
            /// quantiles and take indices 5 to 9.
            /// </summary>
            internal void Part34()
            {
                // Each label names both tails. For example, "10%, 90%" goes with Percent10_90 and
                // is at index 5 of the dropdown list.
                _30356 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "10%, 90%",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Percent10_90
                };
                _30358 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "5%, 95%",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Percent5_95
                };
                _30360 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "2.5%, 97.5%",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Percent2_5_97_5
                };
                _30362 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "1%, 99%",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Percent1_99
                };
                _30364 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "0.5%, 99.5%",
                    _enumValue = IxmeRa.Core.Statistics.Quantiles.PreDefinedQuantiles.Percent0_5_99_5
                };
            }

            /// <summary>
            /// Puts together the quantiles dropdown and the indented block under the box plot type,
            /// then adds the outlier labelling checkbox. It reads _30338 and _30342 from Part32 and
            /// the items from Part33 and Part34, so all three must run first.
            /// </summary>
            internal void Part35()
            {
                // Ten items in build order: Tertiles, Quartiles, Quintiles, Sextiles, Deciles,
                // then 10/90, 5/95, 2.5/97.5, 1/99 and 0.5/99.5. No SuperTip is set on this
                // dropdown.
                _30344 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 30344,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
            _30346,
            _30348,
            _30350,
            _30352,
            _30354,
            _30356,
            _30358,
            _30360,
            _30362,
            _30364},
                    Label = "Quantiles",
                    ValueBinding = "Quantiles"
                };
                // Has no ValueBinding of its own. Its LeftMargin of 205 is set against the 80 of
                // the enclosing _30318, which Part36 builds.
                _30336 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30338,
            _30342,
            _30344},
                    VariableId = 30336,
                    LeftMargin = 205,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Small spacer in _30318, placed between the notch/quantile block _30336 and the
                // outlier checkbox.
                _30366 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30366,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                // The rule in this text, worked through: quartiles of 10 and 20 give an IQR of 10,
                // and 1.5 times that is 15. Points below 10 − 15 = −5 or above 20 + 15 = 35 would
                // be labelled.
                _30370 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Label the points more extreme than 1.5*IQR from each quartile using the case label, if set, otherwise the observed value."
                };
                // This checkbox is the last control of _30318. Its help text _30370 is assigned
                // just above.
                _30368 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Label possible outlier points",
                    SuperTip = _30370,
                    ValueBinding = "LabelPossibleOutliers",
                    VariableId = 30368
                };
            }

            /// <summary>
            /// Closes the box plot block and starts the connect-line block. It needs _30320 from
            /// Part32 and _30336, _30366 and _30368 from Part35.
            /// </summary>
            internal void Part36()
            {
                // Bound to "BoxPlot", the same name as the checkbox _30314 from Part30. _30200
                // lists this layout directly after that checkbox.
                _30318 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30320,
            _30336,
            _30366,
            _30368},
                    ValueBinding = "BoxPlot",
                    VariableId = 30318,
                    LeftMargin = 80,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Medium spacer that opens _30372, separating the connect-line checkboxes from the
                // box plot block.
                _30374 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30374,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
                    Rule = false
                };
                _30378 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Connect the means with a line."
                };
                _30376 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Connect means",
                    SuperTip = _30378,
                    ValueBinding = "ConnectMeans",
                    VariableId = 30376
                };
                // Help text for the "Connect medians" checkbox that Part37 builds. It must be
                // assigned here first, or that checkbox's SuperTip would be null.
                _30382 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Connect the medians with a line."
                };
            }

            /// <summary>
            /// Finishes the connect-line block, joins all univariate plot blocks into _30200, and
            /// then wraps them in the Descriptives panel. It relies on fields assigned in Part30
            /// through Part36.
            /// </summary>
            internal void Part37()
            {
                // Uses _30382, which was assigned at the end of Part36.
                _30380 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Connect medians",
                    SuperTip = _30382,
                    ValueBinding = "ConnectMedians",
                    VariableId = 30380
                };
                // This layout has no binding and has LeftMargin −1. The same value is also given
                // to _30058, _30386 and _30414.
                _30372 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30374,
            _30376,
            _30380},
                    VariableId = 30372,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Nine children in list order: four leading elements, the mean plot layout, a
                // spacer, the box plot checkbox, the box plot layout and the connect-line layout.
                // This must be built after _30372, which is one line up.
                _30200 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30202,
            _30206,
            _30236,
            _30238,
            _30242,
            _30312,
            _30314,
            _30318,
            _30372},
                    ValueBinding = "UnivariatePlot",
                    VariableId = 30200,
                    LeftMargin = 10,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The panel is captioned "Descriptives" and holds _30060 and _30198 with _30200
                // last, so it has to follow _30200. This is the outermost container built in this
                // file.
                _30058 = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition()
                {
                    Caption = "Descriptives",
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30060,
            _30198,
            _30200},
                    ValueBinding = "Descriptives",
                    VariableId = 30058,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Help text for the single difference plot type item that Part38 builds.
                _30392 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot the difference against the mean for each pair as a scatter plot."
                };
            }

            /// <summary>
            /// Builds the difference plot type dropdown with its one item, the layout that wraps
            /// it, and the "Difference" dropdown.
            /// </summary>
            internal void Part38()
            {
                // Unlike the quantile items, this item carries its own SuperTip, taken from the
                // field assigned at the end of Part37.
                _30390 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item()
                {
                    Label = "Difference against Mean",
                    SuperTip = _30392,
                    _enumValue = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.DifferencePlotTask.Types.DifferenceAgainstMean
                };
                _30394 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Type of difference plot."
                };
                // It has only one item, DifferenceAgainstMean, so the list offers no alternative.
                // It binds "Type" inside the "DifferencePlot" layout.
                _30388 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 30388,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
            _30390},
                    Label = "Plot",
                    SuperTip = _30394,
                    ValueBinding = "Type"
                };
                // Bound to "DifferencePlot", the same name used by the identity/reference-band
                // layout _30402 in Part40.
                _30386 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30388},
                    ValueBinding = "DifferencePlot",
                    VariableId = 30386,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Declared without Items, so this code sets no entries for it. It binds to
                // "Comparison" and has no SuperTip.
                _30398 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 30398,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Label = "Difference",
                    ValueBinding = "Comparison"
                };
            }

            /// <summary>
            /// Wraps the "Difference" dropdown and adds the identity line checkbox and the help
            /// texts for it and for the reference band.
            /// </summary>
            internal void Part39()
            {
                // Wraps _30398 from Part38 with LeftMargin 70. Unlike _30386 and _30402, it has no
                // ValueBinding.
                _30396 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30398},
                    VariableId = 30396,
                    LeftMargin = 70,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Small spacer without a rule.
                _30400 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30400,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _30406 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Show the line of equality that the difference = μ0."
                };
                // Its help text _30406 is assigned just above in this same part. The checkbox
                // becomes the first control of _30402 in Part40.
                _30404 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Identity line",
                    SuperTip = _30406,
                    ValueBinding = "ShowIdentity",
                    VariableId = 30404
                };
                // Help text for the reference band checkbox. Part40 builds that checkbox, so this
                // must be assigned first.
                _30410 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot reference bands to show the equivalence interval."
                };
            }

            /// <summary>
            /// Completes the identity/reference-band block, then adds a large spacer and the
            /// histogram checkbox.
            /// </summary>
            internal void Part40()
            {
                _30408 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Reference band",
                    SuperTip = _30410,
                    ValueBinding = "ShowReferenceBand",
                    VariableId = 30408
                };
                // The second layout bound to "DifferencePlot". It has LeftMargin 0 rather than the
                // −1 of _30386.
                _30402 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30404,
            _30408},
                    ValueBinding = "DifferencePlot",
                    VariableId = 30402,
                    LeftMargin = 0,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Large spacer without a rule, placed after the identity/reference-band block.
                _30412 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30412,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large,
                    Rule = false
                };
                _30418 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot a histogram of the differences."
                };
                // This checkbox becomes the first control of _30414 in Part41. Its help text
                // _30418 is assigned just above.
                _30416 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Histogram",
                    SuperTip = _30418,
                    ValueBinding = "Histogram",
                    VariableId = 30416
                };
            }

            /// <summary>
            /// Finishes the histogram and normal plot block, adds a ruled spacer, and creates help
            /// text that a later normality test item needs.
            /// </summary>
            internal void Part41()
            {
                _30422 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Plot a normal probability plot of the differences."
                };
                _30420 = new IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition()
                {
                    Label = "Normal plot",
                    SuperTip = _30422,
                    ValueBinding = "NormalPlot",
                    VariableId = 30420
                };
                // Needs _30416 from Part40 and _30420 from just above. It has no ValueBinding.
                _30414 = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition()
                {
                    Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[] {
            _30416,
            _30420},
                    VariableId = 30414,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The only separator in this file with Rule = true and the only ExtraLarge one. It
                // is built just before the normality test texts.
                _30424 = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition()
                {
                    VariableId = 30424,
                    Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.ExtraLarge,
                    Rule = true
                };
                // This help text is for a normality test item (_30430 in Part43), which Part42
                // builds (ComparePairsAnalysisControllerUIBuilder.UnivariatePlotOptionsAndNormalityTests.cs), between Part41 and Part43.
                _30432 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000."
                };
            }

            /// <summary>
            /// Part42 builds the items _30430, _30434 and _30438; they have to be built before this
            /// dropdown, or its Items array holds nulls.
            /// </summary>
            internal void Part43()
            {
                // Assigned first so the test dropdown below takes it as its SuperTip.
                _30442 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Hypothesis test to test if the distribution of the population the sample represents is normal."
                };
                // Binds to "TestId". Its three items must be non-null when this line runs, as the
                // method summary notes.
                _30428 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 30428,
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Items = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[] {
            _30430,
            _30434,
            _30438},
                    Label = "Test",
                    SuperTip = _30442,
                    ValueBinding = "TestId"
                };
                _30446 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
                // No Items are set here. ItemLabel and ItemSupertip are plain strings, so the
                // compiler does not check "H0H1Symbolic" and "H0H1Statements" against any member.
                _30444 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition()
                {
                    VariableId = 30444,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Normal,
                    Label = "Hypotheses",
                    SuperTip = _30446,
                    ValueBinding = "Hypotheses"
                };
                // This is the last field set in this file. Any control that uses it as a SuperTip
                // has to be built after Part43.
                _30452 = new IxmeRa.Stdlib.FormattedStringDefinition()
                {
                    StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
            }
        }
        #endregion
    }
}
