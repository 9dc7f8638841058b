/*
 * Builds part of an Excel ribbon definition: the Compare Pairs menu with its frequency gallery,
 * hypothesis-test and estimator buttons, and a group of descriptive-statistics buttons and a
 * difference-plot gallery. Each PartN method creates tooltip texts, buttons, gallery items,
 * galleries, separators, menus or boxes and stores each one in a numbered field of the
 * RibbonBuilder. Later steps read those fields to nest controls into galleries, menus and boxes.
 * Fields are read when initializers and arrays are evaluated, so the methods must run in ascending
 * order: Part219 depends on Part218, Part226 on all earlier parts, and Part235 on Part234.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.Excel;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;


namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// The Initialisation class.
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the frequency-plot gallery. It creates the stacked bar item, lists it after
            /// _2190 in the gallery item set, and builds the More... button that Part219 attaches
            /// to the gallery. _2190 is read here but assigned by none of these methods, so it must
            /// be set before this call, or the array holds a null entry.
            /// </summary>
            internal void Part218()
            {
                // Trace numbers rise by one per step. They run from 1091 here to 1135 at the end
                // of Part226, and from 1166 in Part233 to 1180 in Part235. A step inserted in the
                // middle shifts every later number in the sequence.
                RibbonTrace.At(1091);
                // The tooltip is stored before the item that uses it. SuperTip copies the field's
                // reference at the moment it is assigned, so filling _2196 afterwards would leave
                // the item with the field's earlier value.
                _2196 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the marginal frequencies as a stacked bar plot."};
                RibbonTrace.At(1092);
                // Each control is configured fully in a local and only then stored through this
                // alias, so the field never holds a half-configured control.
                Initialisation.RibbonBuilder stackedTarget = this;
                // Value comes from the frequencies task's gallery id constant rather than a
                // literal, so the item and the task use one shared id. Label, SuperTip and Image
                // are reached through the RibbonInteractiveControl base type.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem stackedItem = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)stackedItem).Value = IxmeRa.Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask.GalleryIds.StackedBarPlot;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)stackedItem).Label = "Stacked";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)stackedItem).SuperTip = _2196;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)stackedItem).Image = "FrequencyPlotStacked100";
                // Part218 reads _2194 at once, two steps below, when it builds the gallery's item
                // array.
                stackedTarget._2194 = stackedItem;
                RibbonTrace.At(1093);
                Initialisation.RibbonBuilder galleryTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems galleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
                // Grid settings are 3 columns, Rows 0 and 128 by 128 items. The column count is
                // fixed and not derived from the two items listed below, so adding or removing
                // items does not change it.
                galleryItems.Columns = 3;
                galleryItems.Rows = 0;
                galleryItems.ItemHeight = 128;
                galleryItems.ItemWidth = 128;
                galleryItems.GalleryItemStyle = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.ItemNormal;
                // The More... button built below is given the same Activate string,
                // Frequencies.FrequencyPlot, so the gallery items and the gallery's command share
                // one key.
                galleryItems.Activate = "Frequencies.FrequencyPlot";
                // Entries are copied as references when the array is created. For example, if
                // _2190 were still null here, the array would keep that null even if _2190 were
                // assigned later.
                galleryItems.GalleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]{_2190, _2194};
                // Part219 reads _2188 as the Items of the Frequency gallery.
                galleryTarget._2188 = galleryItems;
                RibbonTrace.At(1094);
                _2200 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the joint or marginal frequencies."};
                RibbonTrace.At(1095);
                Initialisation.RibbonBuilder moreTarget = this;
                // This button passes Value Default instead of one of the gallery ids used by the
                // two items, and calls ComparePairs.CreateFrequencyPlot directly.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton moreButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateFrequencyPlot", Value = "Default", Activate = "Frequencies.FrequencyPlot"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)moreButton).Label = "More...";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)moreButton).SuperTip = _2200;
                moreTarget._2198 = moreButton;
            }

            /// <summary>
            /// Assembles the Frequency gallery from the item set _2188 and the More... command
            /// _2198, which Part218 fills. It then opens the hypothesis-test section with a
            /// labelled separator and the Z test button.
            /// </summary>
            internal void Part219()
            {
                RibbonTrace.At(1096);
                _2202 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the observed frequencies to visualize the frequency distributions and compare them."};
                RibbonTrace.At(1097);
                Initialisation.RibbonBuilder galleryTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery frequencyGallery = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery();
                // _2188 and _2198 are read at this moment. If Part218 has not run yet, the gallery
                // gets nulls, and a later run of Part218 does not update it.
                frequencyGallery.Items = _2188;
                frequencyGallery.Commands = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]{_2198};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)frequencyGallery).Label = "Frequency";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)frequencyGallery).SuperTip = _2202;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)frequencyGallery).Image = "FrequencyPlotGrouped";
                // _2186 is the seventh entry of the menu built in Part226, just before the
                // Hypothesis Tests separator.
                galleryTarget._2186 = frequencyGallery;
                RibbonTrace.At(1098);
                // This separator carries a Label. The separators _2226, _2236 and _2264 are
                // unlabelled, and _2246 is the only other one with text.
                _2204 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator(){Label = "Hypothesis Tests"};
                RibbonTrace.At(1099);
                // Tooltip texts use \r\n\r\n between paragraphs, and the text is passed to
                // StringOnly unchanged.
                _2208 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the difference between means is equal to a hypothesized value when the population standard deviation is known.\r\n\r\nAssumes the population differences are normally distributed. Due to central limit theorem, the test may still be useful when the assumption is not true if the sample size is moderate. However, in this case, the Wilcoxon test may be more powerful."};
                RibbonTrace.At(1100);
                Initialisation.RibbonBuilder zTarget = this;
                // All six location tests share the action
                // ComparePairs.CreateLocationDifferenceTest and differ only by Value: Z, StudentT,
                // Wilcoxon, Sign, ANOVA and Friedman. The Value string is therefore the only thing
                // that tells them apart. All six use Activate Location.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton zButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationDifferenceTest", Value = "Z", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)zButton).Label = "Z";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)zButton).SuperTip = _2208;
                zTarget._2206 = zButton;
            }

            /// <summary>
            /// Builds the Student's t and Wilcoxon buttons. Its last step stores the Sign test
            /// tooltip _2220, which Part221 reads at its start, so Part221 must run after this
            /// method.
            /// </summary>
            internal void Part220()
            {
                RibbonTrace.At(1101);
                _2212 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the difference between means is equal to a hypothesized value.\r\n\r\nAssumes the population differences are normally distributed. Due to central limit theorem, the test may still be useful when the assumption is not true if the sample size is moderate. However, in this case, the Wilcoxon test may be more powerful."};
                RibbonTrace.At(1102);
                Initialisation.RibbonBuilder studentTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton studentButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationDifferenceTest", Value = "StudentT", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)studentButton).Label = "Student's t";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)studentButton).SuperTip = _2212;
                studentTarget._2210 = studentButton;
                RibbonTrace.At(1103);
                _2216 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the shift in location is equal to a hypothesized value. \u00A0\r\n\r\nUnder the assumption that the population distribution of the differences is symmetric, the hypothesis can be stated as testing for a difference in means/medians.\r\n\r\nUnder the less strict hypothesis, requiring no distributional assumptions, the hypothesis can be stated as the probability that the sum of a randomly chosen pair of differences exceeds zero is 0.5."};
                RibbonTrace.At(1104);
                Initialisation.RibbonBuilder wilcoxonTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton wilcoxonButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationDifferenceTest", Value = "Wilcoxon", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)wilcoxonButton).Label = "Wilcoxon";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)wilcoxonButton).SuperTip = _2216;
                wilcoxonTarget._2214 = wilcoxonButton;
                RibbonTrace.At(1105);
                _2220 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the median of the differences is equal to a hypothesized value. \u00A0\r\n\r\nUnder the more general hypothesis, tests if given a random pair of measurements (xi, yi), that xi and yi are equally likely to be larger than the other.\r\n\r\nHas few assumptions, but lacks power compared to the Wilcoxon and Student's t test."};
            }

            /// <summary>
            /// Builds the Sign and TOST buttons and an unlabelled separator. It also stores the
            /// ANOVA tooltip _2230, which Part222 consumes.
            /// </summary>
            internal void Part221()
            {
                RibbonTrace.At(1106);
                Initialisation.RibbonBuilder signTarget = this;
                // SuperTip takes _2220 from the final step of Part220.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton signButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationDifferenceTest", Value = "Sign", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)signButton).Label = "Sign";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)signButton).SuperTip = _2220;
                signTarget._2218 = signButton;
                RibbonTrace.At(1107);
                _2224 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the means are equivalent. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape."};
                RibbonTrace.At(1108);
                Initialisation.RibbonBuilder tostTarget = this;
                // TOST reuses Value StudentT but routes through CreateLocationEquivalenceTest. The
                // action, not the Value, is what separates it from the Student's t difference test
                // built in Part220.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton tostButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationEquivalenceTest", Value = "StudentT", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tostButton).Label = "TOST (two-one-sided t-tests)";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)tostButton).SuperTip = _2224;
                tostTarget._2222 = tostButton;
                RibbonTrace.At(1109);
                // In Part226's menu array this separator sits between TOST (_2222) and ANOVA
                // (_2228).
                _2226 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1110);
                _2230 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal and moderate size. However, in this situation the Friedman test is may be more powerful."};
            }

            /// <summary>
            /// Builds the ANOVA and Friedman buttons and an unlabelled separator. It also stores
            /// the McNemar-Mosteller exact tooltip _2240 for the first button of Part223.
            /// </summary>
            internal void Part222()
            {
                RibbonTrace.At(1111);
                Initialisation.RibbonBuilder anovaTarget = this;
                // ANOVA and Friedman go through the same difference-test action as the paired
                // tests, again selected only by Value.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton anovaButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationDifferenceTest", Value = "ANOVA", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)anovaButton).Label = "ANOVA";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)anovaButton).SuperTip = _2230;
                anovaTarget._2228 = anovaButton;
                RibbonTrace.At(1112);
                _2234 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the medians of 2 or more groups are equal. \u00A0"};
                RibbonTrace.At(1113);
                Initialisation.RibbonBuilder friedmanTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton friedmanButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationDifferenceTest", Value = "Friedman", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)friedmanButton).Label = "Friedman";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)friedmanButton).SuperTip = _2234;
                friedmanTarget._2232 = friedmanButton;
                RibbonTrace.At(1114);
                // In the menu this separator falls between Friedman (_2232) and McNemar-Mosteller
                // Exact (_2238).
                _2236 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1115);
                _2240 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses a binomial distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level.\r\n\r\nRecommended for small sample sizes or sparse data."};
            }

            /// <summary>
            /// Builds the two proportion tests, a labelled separator for the estimators, and the
            /// Mean Difference tooltip _2250 that Part224 reads.
            /// </summary>
            internal void Part223()
            {
                RibbonTrace.At(1116);
                Initialisation.RibbonBuilder exactTarget = this;
                // Both proportion tests use ComparePairs.CreateProportionsTest with Activate
                // Proportions. Value McNemarMostellerExact or ScoreZ picks the test.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton exactButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateProportionsTest", Value = "McNemarMostellerExact", Activate = "Proportions"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)exactButton).Label = "McNemar-Mosteller Exact";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)exactButton).SuperTip = _2240;
                exactTarget._2238 = exactButton;
                RibbonTrace.At(1117);
                _2244 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to McNemar’s X² test."};
                RibbonTrace.At(1118);
                Initialisation.RibbonBuilder scoreTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton scoreButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateProportionsTest", Value = "ScoreZ", Activate = "Proportions"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scoreButton).Label = "Score Z";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scoreButton).SuperTip = _2244;
                scoreTarget._2242 = scoreButton;
                RibbonTrace.At(1119);
                // The second labelled separator. In the menu it lies between Score Z (_2242) and
                // Mean Difference (_2248).
                _2246 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator(){Label = "Effect Size Estimators"};
                RibbonTrace.At(1120);
                _2250 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Estimate the difference between the means."};
            }

            /// <summary>
            /// Builds three location estimator buttons that share
            /// ComparePairs.CreateLocationParameterEstimate and Activate Location. Their Values are
            /// MeanDifference, StandardizedMeanDifference and MedianDifference.
            /// </summary>
            internal void Part224()
            {
                RibbonTrace.At(1121);
                Initialisation.RibbonBuilder meanTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton meanButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationParameterEstimate", Value = "MeanDifference", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)meanButton).Label = "Mean Difference";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)meanButton).SuperTip = _2250;
                meanTarget._2248 = meanButton;
                RibbonTrace.At(1122);
                _2254 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Estimate the standardized difference between the means."};
                RibbonTrace.At(1123);
                Initialisation.RibbonBuilder standardizedTarget = this;
                // The Label names both Cohen's d and Hedges' g, yet the button sends the single
                // Value StandardizedMeanDifference.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton standardizedButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationParameterEstimate", Value = "StandardizedMeanDifference", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)standardizedButton).Label = "Cohen's d / Hedges' g";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)standardizedButton).SuperTip = _2254;
                standardizedTarget._2252 = standardizedButton;
                RibbonTrace.At(1124);
                _2258 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Estimate the median of the differences."};
                RibbonTrace.At(1125);
                Initialisation.RibbonBuilder medianTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton medianButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationParameterEstimate", Value = "MedianDifference", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)medianButton).Label = "Median Difference";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)medianButton).SuperTip = _2258;
                medianTarget._2256 = medianButton;
            }

            /// <summary>
            /// Adds the Hodges-Lehmann estimator to the location estimators, an unlabelled
            /// separator, and the Proportion Difference button.
            /// </summary>
            internal void Part225()
            {
                RibbonTrace.At(1126);
                _2262 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Estimate the shift in location.\r\n\r\nThe shift in location is equivalent to a difference between means/medians when the distribution of the differences is symmetric. Symmetry is quite often inherently satisfied for paired data."};
                RibbonTrace.At(1127);
                Initialisation.RibbonBuilder shiftTarget = this;
                // Same action as the three estimators in Part224, with Value
                // HodgesLehmannLocationShift.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton shiftButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateLocationParameterEstimate", Value = "HodgesLehmannLocationShift", Activate = "Location"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)shiftButton).Label = "Hodges-Lehmann Location Shift";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)shiftButton).SuperTip = _2262;
                shiftTarget._2260 = shiftButton;
                RibbonTrace.At(1128);
                // In the menu this separator lies between Hodges-Lehmann (_2260) and Proportion
                // Difference (_2266).
                _2264 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1129);
                _2268 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Estimate the difference of proportions (also known as the risk difference)."};
                RibbonTrace.At(1130);
                Initialisation.RibbonBuilder proportionTarget = this;
                // The proportion estimators call ComparePairs.CreateFrequenciesParameterEstimate,
                // not the CreateProportionsTest action used by the proportion tests. Both kinds
                // share Activate Proportions.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton proportionButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateFrequenciesParameterEstimate", Value = "ProportionDifference", Activate = "Proportions"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)proportionButton).Label = "Proportion Difference";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)proportionButton).SuperTip = _2268;
                proportionTarget._2266 = proportionButton;
            }

            /// <summary>
            /// Builds the Odds Ratio button, then assembles the whole Compare Pairs menu and wraps
            /// it in a box. Every control built in Part218 through Part225 must exist before this
            /// runs, because each one is read only once, here.
            /// </summary>
            internal void Part226()
            {
                RibbonTrace.At(1131);
                _2272 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Estimate the odds ratio."};
                RibbonTrace.At(1132);
                Initialisation.RibbonBuilder oddsTarget = this;
                // Same action and Activate as Proportion Difference, with Value OddsRatio.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton oddsButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "ComparePairs.CreateFrequenciesParameterEstimate", Value = "OddsRatio", Activate = "Proportions"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oddsButton).Label = "Odds Ratio";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oddsButton).SuperTip = _2272;
                oddsTarget._2270 = oddsButton;
                RibbonTrace.At(1133);
                _2274 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Examine two groups of related data and make inferences about the differences between them."};
                RibbonTrace.At(1134);
                Initialisation.RibbonBuilder menuTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu menu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
                // The 27 entries are copied into the array in this order, so they appear in that
                // sequence in the menu. _2106, _2110, _2114, _2176, _2180 and _2182 are read but
                // assigned by none of these methods, so they must already be set. Any field still
                // null at this point stays null in the menu.
                menu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]{_2106, _2110, _2114, _2176, _2180, _2182, _2186, _2204, _2206, _2210, _2214, _2218, _2222, _2226, _2228, _2232, _2236, _2238, _2242, _2246, _2248, _2252, _2256, _2260, _2264, _2266, _2270};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Label = "Compare Pairs";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).SuperTip = _2274;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Image = "ComparePairs";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl)menu).Id = "Menu";
                // The box on the next steps reads _2104 immediately, so this assignment must come
                // first.
                menuTarget._2104 = menu;
                RibbonTrace.At(1135);
                Initialisation.RibbonBuilder boxTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                // The Compare Pairs box uses NoBoxVertical with a Horizontal layout and holds only
                // the menu. Part233 uses the same pair for its box, while Part234 uses Box.
                box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.NoBoxVertical;
                box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]{_2104};
                boxTarget._2102 = box;
            }

            /// <summary>
            /// Wraps _2282 in a box, then builds the two descriptive-statistics buttons that
            /// Part234 groups. The trace numbers restart at 1166 here.
            /// </summary>
            internal void Part233()
            {
                RibbonTrace.At(1166);
                Initialisation.RibbonBuilder boxTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.NoBoxVertical;
                box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                // _2282 is read but assigned by none of these methods, so it must be set before
                // Part233 runs.
                box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]{_2282};
                boxTarget._2280 = box;
                RibbonTrace.At(1167);
                _2346 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Show descriptive statistics for each group – mean, variance, standard deviation, and standard error."};
                RibbonTrace.At(1168);
                Initialisation.RibbonBuilder momentsTarget = this;
                // These two buttons set Action and Activate but no Value, and their Action names
                // have no ComparePairs. prefix. Both use Activate Descriptives.Descriptives.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton momentsButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "CreateMomentsTable", Activate = "Descriptives.Descriptives"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)momentsButton).Label = "Mean and Central Moments";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)momentsButton).SuperTip = _2346;
                momentsTarget._2344 = momentsButton;
                RibbonTrace.At(1169);
                _2350 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Show descriptive statistics for each group – minimum, maximum, median, and quartiles."};
                RibbonTrace.At(1170);
                Initialisation.RibbonBuilder quartilesTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton quartilesButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "CreateMedianQuartilesTable", Activate = "Descriptives.Descriptives"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)quartilesButton).Label = "Median and Quartiles";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)quartilesButton).SuperTip = _2350;
                quartilesTarget._2348 = quartilesButton;
            }

            /// <summary>
            /// Groups the two descriptive buttons from Part233 in a Box-style box and adds an
            /// unlabelled separator. It then builds the first difference-plot gallery item and
            /// stores the 3-up tooltip _2366 that Part235 uses.
            /// </summary>
            internal void Part234()
            {
                RibbonTrace.At(1171);
                Initialisation.RibbonBuilder boxTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
                // This is the only box here with style Box; the other two use NoBoxVertical.
                box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Box;
                box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Horizontal;
                box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]{_2344, _2348};
                boxTarget._2342 = box;
                RibbonTrace.At(1172);
                // _2352 is stored but read by none of these methods.
                _2352 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1173);
                _2362 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the differences against the means as a scatter plot."};
                RibbonTrace.At(1174);
                Initialisation.RibbonBuilder plotTarget = this;
                // Value comes from DifferencesTask.GalleryIds.DifferencePlot, following the same
                // pattern as the frequency items in Part218.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem plotItem = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)plotItem).Value = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.GalleryIds.DifferencePlot;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)plotItem).Label = "Difference Plot";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)plotItem).SuperTip = _2362;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)plotItem).Image = "DifferencePlotGallery";
                plotTarget._2360 = plotItem;
                RibbonTrace.At(1175);
                _2366 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the differences against the means as a scatter plot, and a histogram and normal probability plot of the differences."};
            }

            /// <summary>
            /// Builds the 3-up gallery item and the difference-plot gallery item set of two items,
            /// then the More... button. Its last step stores a further tooltip, _2372.
            /// </summary>
            internal void Part235()
            {
                RibbonTrace.At(1176);
                Initialisation.RibbonBuilder threeUpTarget = this;
                // Value is DifferencesTask.GalleryIds.DifferencePlot3Up, and SuperTip uses _2366
                // from the end of Part234.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem threeUpItem = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)threeUpItem).Value = IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.GalleryIds.DifferencePlot3Up;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)threeUpItem).Label = "3-up Plot";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)threeUpItem).SuperTip = _2366;
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)threeUpItem).Image = "DifferencePlotGallery3Up";
                threeUpTarget._2364 = threeUpItem;
                RibbonTrace.At(1177);
                Initialisation.RibbonBuilder galleryTarget = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems galleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
                // These items are 128 wide and 192 tall, taller than the 128 by 128 frequency
                // items, with 2 columns and Rows 0.
                galleryItems.Columns = 2;
                galleryItems.Rows = 0;
                galleryItems.ItemHeight = 192;
                galleryItems.ItemWidth = 128;
                galleryItems.GalleryItemStyle = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.ItemNormal;
                // The More... button below shares this Activate string,
                // Differences.DifferencePlot.
                galleryItems.Activate = "Differences.DifferencePlot";
                // _2360 comes from Part234, so Part234 must run first, or this array keeps a null.
                galleryItems.GalleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]{_2360, _2364};
                galleryTarget._2358 = galleryItems;
                RibbonTrace.At(1178);
                _2370 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the difference between the observed values of each pair against the mean of the pair."};
                RibbonTrace.At(1179);
                Initialisation.RibbonBuilder moreTarget = this;
                // This mirrors the frequency More... button, passing Value Default, but its
                // Action, CreateDifferencePlot, has no ComparePairs. prefix.
                IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton moreButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton(){Action = "CreateDifferencePlot", Value = "Default", Activate = "Differences.DifferencePlot"};
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)moreButton).Label = "More...";
                ((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)moreButton).SuperTip = _2370;
                moreTarget._2368 = moreButton;
                RibbonTrace.At(1180);
                // _2372 is assigned last and is read by none of these methods. Any code that reads
                // it must run after Part235.
                _2372 = new IxmeRa.Stdlib.FormattedStringDefinition(){StringOnly = "Plot the difference between the observed values against the mean for each pair to visualize the individual differences and variability."};
            }
        }
    }
}
