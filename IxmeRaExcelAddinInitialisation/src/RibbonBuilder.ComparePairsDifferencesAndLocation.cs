/*
 * Builds part of the add-in's ribbon for comparing paired data as a chain of definition objects,
 * each stored in a builder field. The steps finish the Differences plot gallery and add a
 * normality test button, a menu of location tests, a menu of effect-size estimates and a Tasks
 * menu. They then gather these, with earlier boxes, into the group _2278, and begin the frequency
 * gallery for categorical pairs. Controls are built leaf first: supertips and buttons go into
 * fields, then menus, boxes and groups read those fields into their Items arrays, so the Part
 * methods must run in ascending order.
 */
using System;
using System.Linq;

using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Stdlib;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;

using Analyses = IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Initialisation of the application.
    /// </summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the Differences plot gallery and wraps it in a box, then builds the
            /// normality-test button with its supertip and its own box. The gallery reads _2358,
            /// _2372 and _2368 at construction, so those fields must hold their final values before
            /// this method runs.
            /// </summary>
            internal void Part236()
            {
                // Each RibbonTrace.At call sits before exactly one assignment and passes the next
                // number of a running sequence, here starting at 1181 and ending at 1235 in
                // Part246.
                RibbonTrace.At(1181);
                _2356 = 
                new RibbonGallery()
                {
                    Items = _2358,
                    Label = "Differences",
                    SuperTip = _2372,
                    Commands = new RibbonControl[] { _2368 },
                    Id = "DifferencePlotGallery",
                    Image = "DifferencePlot"
                };
                RibbonTrace.At(1182);
                // The box is built after the gallery on purpose: its Items array takes whatever
                // _2356 holds at this moment, so reassigning _2356 later would not reach the box.
                _2354 = 
                new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Normal,
                    Layout = RibbonBox.Layouts.Horizontal,
                    Items = new RibbonControl[] { _2356 }
                };
                RibbonTrace.At(1183);
                // Supertip text is created before the button that shows it, because the button
                // initializer reads _2378.
                _2378 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the distribution of the differences in the population the sample represents is normal."
                };
                RibbonTrace.At(1184);
                // Unlike the location buttons below, this button sets no Value, and its Activate
                // string is the dotted Differences.NormalityHypothesisTest rather than plain
                // Location.
                _2376 = 
                new RibbonButton()
                {
                    Label = "Test Normality",
                    SuperTip = _2378,
                    Action = "CreateDefaultNormalityTest",
                    Activate = "Differences.NormalityHypothesisTest",
                    Image = "TestNormality"
                };
                RibbonTrace.At(1185);
                // The box holds only this one button and uses the IconOnly style, whereas the
                // gallery box above uses Normal.
                _2374 = 
                new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.IconOnly,
                    Layout = RibbonBox.Layouts.Horizontal,
                    Items = new RibbonControl[] { _2376 }
                };
            }
            /// <summary>
            /// Starts the location tests: a group-level separator, then the Z and Student's t
            /// buttons with their supertips.
            /// </summary>
            internal void Part237()
            {
                RibbonTrace.At(1186);
                // _2380 belongs to the group, not to a menu: Part244 places it between the
                // normality box and the box holding the two menus.
                _2380 = 
                new RibbonSeparator();
                RibbonTrace.At(1187);
                // The embedded \r\n\r\n pairs split the supertip into a one-line summary and a
                // paragraph on assumptions; the later supertips follow the same layout.
                _2388 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the difference between means is equal to a hypothesized value when the population standard deviation is known.\r\n\r\nAssumes the population differences are normally distributed. Due to central limit theorem, the test may still be useful when the assumption is not true if the sample size is moderate. However, in this case, the Wilcoxon test may be more powerful."
                };
                RibbonTrace.At(1188);
                // Z, Student's t, Wilcoxon, Sign, ANOVA and Friedman all use Action
                // CreateLocationDifferenceTest and Activate Location, so Value is the only field
                // that tells these six buttons apart and each must stay distinct.
                _2386 = 
                new RibbonButton()
                {
                    Label = "Z",
                    SuperTip = _2388,
                    Action = "CreateLocationDifferenceTest",
                    Activate = "Location",
                    Value = "Z"
                };
                RibbonTrace.At(1189);
                _2392 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the difference between means is equal to a hypothesized value.\r\n\r\nAssumes the population differences are normally distributed. Due to central limit theorem, the test may still be useful when the assumption is not true if the sample size is moderate. However, in this case, the Wilcoxon test may be more powerful."
                };
                RibbonTrace.At(1190);
                _2390 = 
                new RibbonButton()
                {
                    Label = "Student's t",
                    SuperTip = _2392,
                    Action = "CreateLocationDifferenceTest",
                    Activate = "Location",
                    Value = "StudentT"
                };
            }
            /// <summary>
            /// Adds the Wilcoxon and Sign buttons and also prepares _2404, the supertip that the
            /// TOST button in Part239 reads, so this method has to run before Part239.
            /// </summary>
            internal void Part238()
            {
                RibbonTrace.At(1191);
                _2396 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the shift in location is equal to a hypothesized value. \u00A0\r\n\r\nUnder the assumption that the population distribution of the differences is symmetric, the hypothesis can be stated as testing for a difference in means/medians.\r\n\r\nUnder the less strict hypothesis, requiring no distributional assumptions, the hypothesis can be stated as the probability that the sum of a randomly chosen pair of differences exceeds zero is 0.5."
                };
                RibbonTrace.At(1192);
                _2394 = 
                new RibbonButton()
                {
                    Label = "Wilcoxon",
                    SuperTip = _2396,
                    Action = "CreateLocationDifferenceTest",
                    Activate = "Location",
                    Value = "Wilcoxon"
                };
                RibbonTrace.At(1193);
                _2400 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the median of the differences is equal to a hypothesized value. \u00A0\r\n\r\nUnder the more general hypothesis, tests if given a random pair of measurements (xi, yi), that xi and yi are equally likely to be larger than the other.\r\n\r\nHas few assumptions, but lacks power compared to the Wilcoxon and Student's t test."
                };
                RibbonTrace.At(1194);
                _2398 = 
                new RibbonButton()
                {
                    Label = "Sign",
                    SuperTip = _2400,
                    Action = "CreateLocationDifferenceTest",
                    Activate = "Location",
                    Value = "Sign"
                };
                RibbonTrace.At(1195);
                _2404 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the means are equivalent. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape."
                };
            }
            /// <summary>
            /// Creates the TOST button from the supertip prepared in Part238, a separator inside
            /// the location menu, and the ANOVA button, plus the supertip for the Friedman button
            /// that Part240 builds.
            /// </summary>
            internal void Part239()
            {
                RibbonTrace.At(1196);
                // TOST carries Value StudentT, the same string as the Student's t button; only its
                // Action, CreateLocationEquivalenceTest, distinguishes the two, so changing either
                // Action would make them collide.
                _2402 = 
                new RibbonButton()
                {
                    Label = "TOST (two-one-sided t-tests)",
                    SuperTip = _2404,
                    Action = "CreateLocationEquivalenceTest",
                    Activate = "Location",
                    Value = "StudentT"
                };
                RibbonTrace.At(1197);
                // _2406 goes into the location menu, not the group; its position in the Items
                // array built in Part240 separates the paired tests from ANOVA and Friedman.
                _2406 = 
                new RibbonSeparator();
                RibbonTrace.At(1198);
                _2410 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal and moderate size. However, in this situation the Friedman test is may be more powerful."
                };
                RibbonTrace.At(1199);
                _2408 = 
                new RibbonButton()
                {
                    Label = "ANOVA",
                    SuperTip = _2410,
                    Action = "CreateLocationDifferenceTest",
                    Activate = "Location",
                    Value = "ANOVA"
                };
                RibbonTrace.At(1200);
                _2414 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the medians of 2 or more groups are equal. \u00A0"
                };
            }
            /// <summary>
            /// Creates the Friedman button, closes the location-test menu, and starts the
            /// effect-size menu with its supertip and the Mean Difference button.
            /// </summary>
            internal void Part240()
            {
                RibbonTrace.At(1201);
                _2412 = 
                new RibbonButton()
                {
                    Label = "Friedman",
                    SuperTip = _2414,
                    Action = "CreateLocationDifferenceTest",
                    Activate = "Location",
                    Value = "Friedman"
                };
                RibbonTrace.At(1202);
                _2416 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Test if the central locations of the populations the samples represent are equal."
                };
                RibbonTrace.At(1203);
                // The display order follows this array: Z, Student's t, Wilcoxon, Sign, TOST,
                // separator, ANOVA, Friedman. All eight fields are assigned from Part237 to the
                // start of this method, so none can be read before it is set.
                _2384 = 
                new RibbonMenu()
                {
                    Label = "Test Means / Medians",
                    SuperTip = _2416,
                    Items = new RibbonControl[] { _2386, _2390, _2394, _2398, _2402, _2406, _2408, _2412 },
                    Image = "TestLocation"
                };
                RibbonTrace.At(1204);
                _2422 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the difference between the means."
                };
                RibbonTrace.At(1205);
                // Every estimate button uses Action CreateLocationParameterEstimate and Activate
                // Location; Value selects which estimate, here MeanDifference.
                _2420 = 
                new RibbonButton()
                {
                    Label = "Mean Difference",
                    SuperTip = _2422,
                    Action = "CreateLocationParameterEstimate",
                    Activate = "Location",
                    Value = "MeanDifference"
                };
            }
            /// <summary>
            /// Adds the Standardized Mean Difference and Median Difference buttons, plus the
            /// supertip that the Hodges-Lehmann button in Part242 reads.
            /// </summary>
            internal void Part241()
            {
                RibbonTrace.At(1206);
                _2426 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the standardized difference between the means (Cohen's d / Hedges' g)."
                };
                RibbonTrace.At(1207);
                _2424 = 
                new RibbonButton()
                {
                    Label = "Standardized Mean Difference",
                    SuperTip = _2426,
                    Action = "CreateLocationParameterEstimate",
                    Activate = "Location",
                    Value = "StandardizedMeanDifference"
                };
                RibbonTrace.At(1208);
                _2430 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the median of the differences."
                };
                RibbonTrace.At(1209);
                _2428 = 
                new RibbonButton()
                {
                    Label = "Median Difference",
                    SuperTip = _2430,
                    Action = "CreateLocationParameterEstimate",
                    Activate = "Location",
                    Value = "MedianDifference"
                };
                RibbonTrace.At(1210);
                _2434 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the shift in location.\r\n\r\nThe shift in location is equivalent to a difference between means/medians when the distribution of the differences is symmetric. Symmetry is quite often inherently satisfied for paired data."
                };
            }
            /// <summary>
            /// Completes the effect-size menu, puts both menus side by side in one icon-only box,
            /// and creates the separator that comes before the Tasks box in the group.
            /// </summary>
            internal void Part242()
            {
                RibbonTrace.At(1211);
                _2432 = 
                new RibbonButton()
                {
                    Label = "Hodges-Lehmann Location Shift",
                    SuperTip = _2434,
                    Action = "CreateLocationParameterEstimate",
                    Activate = "Location",
                    Value = "HodgesLehmannLocationShift"
                };
                RibbonTrace.At(1212);
                _2436 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the size of the difference between the parameters of the populations the samples represent."
                };
                RibbonTrace.At(1213);
                // The menu lists the four estimate buttons built from Part240 to the line above,
                // in that order, with no separator.
                _2418 = 
                new RibbonMenu()
                {
                    Label = "Estimate Effect Size",
                    SuperTip = _2436,
                    Items = new RibbonControl[] { _2420, _2424, _2428, _2432 },
                    Image = "Estimator"
                };
                RibbonTrace.At(1214);
                // Because both menus sit in this one box, Test Means / Medians and Estimate Effect
                // Size count as a single entry in the group's Items.
                _2382 = 
                new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.IconOnly,
                    Layout = RibbonBox.Layouts.Horizontal,
                    Items = new RibbonControl[] { _2384, _2418 }
                };
                RibbonTrace.At(1215);
                // _2438 is placed in the group between the menu box _2382 and the Tasks box _2440.
                _2438 = 
                new RibbonSeparator();
            }
            /// <summary>
            /// Builds the Tasks menu entries: three press buttons, a separator and the supertip for
            /// the Reset button created in Part244.
            /// </summary>
            internal void Part243()
            {
                RibbonTrace.At(1216);
                // These press buttons set only Label and Action, with no supertip, image or
                // Activate; each Action names the task matching its label, Descriptives,
                // Differences or Location.
                _2444 = 
                new RibbonPressButton()
                {
                    Label = "Descriptives",
                    Action = "RemoveDescriptivesTask"
                };
                RibbonTrace.At(1217);
                _2446 = 
                new RibbonPressButton()
                {
                    Label = "Differences",
                    Action = "RemoveDifferencesTask"
                };
                RibbonTrace.At(1218);
                _2448 = 
                new RibbonPressButton()
                {
                    Label = "Location",
                    Action = "RemoveLocationTask"
                };
                RibbonTrace.At(1219);
                _2450 = 
                new RibbonSeparator();
                RibbonTrace.At(1220);
                _2454 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Reset the analysis to the saved defaults."
                };
            }
            internal void Part244()
            {
                RibbonTrace.At(1221);
                // Reset is a plain RibbonButton rather than a press button, and is the only entry
                // in this menu with a supertip.
                _2452 = 
                new RibbonButton()
                {
                    Label = "Reset",
                    SuperTip = _2454,
                    Action = "ResetDefaultTasks"
                };
                RibbonTrace.At(1222);
                _2456 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Remove plots, estimators and tests from the analysis."
                };
                RibbonTrace.At(1223);
                // Items order: the three remove entries, the separator _2450, then Reset last.
                _2442 = 
                new RibbonMenu()
                {
                    Label = "Tasks",
                    SuperTip = _2456,
                    Items = new RibbonControl[] { _2444, _2446, _2448, _2450, _2452 },
                    Image = "Tasks"
                };
                RibbonTrace.At(1224);
                _2440 = 
                new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Normal,
                    Layout = RibbonBox.Layouts.Horizontal,
                    Items = new RibbonControl[] { _2442 }
                };
                RibbonTrace.At(1225);
                // Assembles the group from nine items in display order. _2280, _2342 and _2352 are
                // read here and must already be assigned when Part244 runs; the other six come
                // from Part236 to this method. The array captures current field values, so
                // rebuilding any control afterwards leaves the group unchanged.
                _2278 = 
                new RibbonGroup()
                {
                    Image = "ComparePairs",
                    AutoScale = true,
                    Items = new RibbonControl[] { _2280, _2342, _2352, _2354, _2374, _2380, _2382, _2438, _2440 }
                };
            }
            /// <summary>
            /// Begins the frequency controls: two gallery items and the item list that holds them,
            /// for a clustered and a stacked plot of the marginal frequencies.
            /// </summary>
            internal void Part245()
            {
                RibbonTrace.At(1226);
                _2468 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Plot the marginal frequencies as a clustered bar plot."
                };
                RibbonTrace.At(1227);
                // Value comes from the FrequenciesTask.GalleryIds constants in the analyses
                // library rather than from a string literal as the buttons above use, keeping the
                // item ids defined alongside that task.
                _2466 = 
                new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                {
                    Value = Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask.GalleryIds.FrequencyPlotClustered,
                    Label = "Clustered",
                    SuperTip = _2468,
                    Image = "FrequencyPlotClustered"
                };
                RibbonTrace.At(1228);
                _2472 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Plot the marginal frequencies as a stacked bar plot."
                };
                RibbonTrace.At(1229);
                _2470 = 
                new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem()
                {
                    Value = Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask.GalleryIds.FrequencyPlotStacked,
                    Label = "Stacked",
                    SuperTip = _2472,
                    Image = "FrequencyPlotStacked100"
                };
                RibbonTrace.At(1230);
                // The list holds the two items above, 128 by 128 each, in 3 columns with the Plot
                // style, and shares Activate Frequencies.FrequencyPlot with the More... button
                // built in Part246.
                _2464 = 
                new RibbonGallery.RibbonGalleryItems()
                {
                    Columns = 3,
                    Rows = 0,
                    ItemHeight = 128,
                    ItemWidth = 128,
                    GalleryItemStyle = RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Plot,
                    Activate = "Frequencies.FrequencyPlot",
                    GalleryItems = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[] { _2466, _2470 }
                };
            }
            /// <summary>
            /// Completes the Frequency gallery and its box; the gallery reads _2464 from Part245,
            /// so Part245 must run first.
            /// </summary>
            internal void Part246()
            {
                RibbonTrace.At(1231);
                _2476 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Plot the joint or marginal frequencies."
                };
                RibbonTrace.At(1232);
                // More... uses Action CreateFrequencyPlot with Value Default, while the two
                // gallery items supply GalleryIds values; both share the same Activate string.
                _2474 = 
                new RibbonButton()
                {
                    Label = "More...",
                    SuperTip = _2476,
                    Action = "CreateFrequencyPlot",
                    Activate = "Frequencies.FrequencyPlot",
                    Value = "Default"
                };
                RibbonTrace.At(1233);
                _2478 = 
                new FormattedStringDefinition()
                {
                    StringOnly = "Plot the observed frequencies to visualize the frequency distributions and compare them."
                };
                RibbonTrace.At(1234);
                // Unlike the Differences gallery in Part236, this gallery sets no Id; its Commands
                // array holds the single More... button.
                _2462 = 
                new RibbonGallery()
                {
                    Label = "Frequency",
                    SuperTip = _2478,
                    Items = _2464,
                    Commands = new RibbonControl[] { _2474 },
                    Image = "FrequencyPlotGrouped"
                };
                RibbonTrace.At(1235);
                // No group in this file includes _2460; it is the last control built here.
                _2460 = 
                new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Normal,
                    Layout = RibbonBox.Layouts.Horizontal,
                    Items = new RibbonControl[] { _2462 }
                };
            }
        }
    }
}
