/*
 * Builds part of the add-in's ribbon model for group comparisons as plain definition objects held
 * in fields of the RibbonBuilder partial class. It covers multiple-comparison buttons, descriptive
 * tables and plots, normality and variance-homogeneity tests, and two-group location tests. Each
 * PartNNN method assigns a few fields and creates each tooltip before the control that takes it as
 * SuperTip. It also creates boxes, galleries and menus after the controls they list. Because
 * initialisers read whatever a referenced field holds at that moment, later parts depend on
 * earlier ones; for example, Part184 and Part185 must run before Part186. Every assignment follows
 * a RibbonTrace.At call whose argument rises by one per step within each region.
 */
using System;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using RibbonBox = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox;
using RibbonButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl;
using RibbonGallery = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery;
using RibbonMenu = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu;
using RibbonSeparator = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            #region Ribbon Definitions

            /// <summary>
            /// Builds the two all-pairs comparison buttons, Tukey-Kramer and
            /// Steel-Dwass-Critchlow-Fligner, plus a separator. All multiple-comparison buttons
            /// here share Action "CompareGroups.CreateMultipleComparisons" and Activate
            /// "MultipleComparisons". Their Value string, such as "TukeyKramer", is therefore the
            /// only setting besides Label and tooltip that tells them apart.
            /// </summary>
            internal void Part171()
            {
                RibbonTrace.At(856);
                // The tooltip must be assigned before the button on the next step, because the
                // button's initialiser reads _1722 at that moment. Swapping the two steps would
                // give the button whatever _1722 held before.
                _1722 = new FormattedStringDefinition{StringOnly = "Compare the means of all pairs of groups using the Tukey-Kramer method.\r\n\r\nControls the error rate simultaneously for all the k(k+1)/2 comparisons."};
                RibbonTrace.At(857);
                _1720 = new RibbonButton{Label = "Tukey-Kramer", Action = "CompareGroups.CreateMultipleComparisons", Value = "TukeyKramer", Activate = "MultipleComparisons", SuperTip = _1722};
                RibbonTrace.At(858);
                _1726 = new FormattedStringDefinition{StringOnly = "Compare the median / means of all pairs of groups using the Steel-Dwass-Critchlow-Fligner pairwise ranking nonparametric method.\r\n\r\nControls the error rate simultaneously for all the k(k+1)/2 comparisons."};
                RibbonTrace.At(859);
                _1724 = new RibbonButton{Label = "Steel-Dwass-Critchlow-Fligner", Action = "CompareGroups.CreateMultipleComparisons", Value = "SteelDwassCritchlowFligner", Activate = "MultipleComparisons", SuperTip = _1726};
                RibbonTrace.At(860);
                // The separator is not placed into any container in this method. It takes effect
                // only once some container lists the field among its Items, as Part186 does with
                // _1858.
                _1728 = new RibbonSeparator();
            }

            /// <summary>
            /// Builds the Hsu button, which compares each group against the best of the others (k
            /// comparisons), and the Dunnett button, which compares each group against a control
            /// (k-1 comparisons), with a separator between them. For k = 4 groups the tooltips
            /// promise 4 and 3 comparisons respectively.
            /// </summary>
            internal void Part172()
            {
                RibbonTrace.At(861);
                _1732 = new FormattedStringDefinition{StringOnly = "Compare the means of all groups against the best of the other groups using the Hsu method.\r\n\r\nControls the error rate simultaneously for all the k comparisons."};
                RibbonTrace.At(862);
                _1730 = new RibbonButton{Label = "Hsu", Action = "CompareGroups.CreateMultipleComparisons", Value = "Hsu", Activate = "MultipleComparisons", SuperTip = _1732};
                RibbonTrace.At(863);
                _1734 = new RibbonSeparator();
                RibbonTrace.At(864);
                _1738 = new FormattedStringDefinition{StringOnly = "Compare the means of all groups against a control using the Dunnett method.\r\n\r\nControls the error rate simultaneously for all the k-1 comparisons."};
                RibbonTrace.At(865);
                _1736 = new RibbonButton{Label = "Dunnett", Action = "CompareGroups.CreateMultipleComparisons", Value = "Dunnett", Activate = "MultipleComparisons", SuperTip = _1738};
            }

            /// <summary>
            /// Builds the Steel button, the nonparametric counterpart of the Dunnett
            /// against-a-control comparison, plus a separator and the Scheffé button. Scheffé's
            /// Value is "Scheffe" without the accent, so its Value string differs in spelling from
            /// its Label.
            /// </summary>
            internal void Part173()
            {
                RibbonTrace.At(866);
                _1742 = new FormattedStringDefinition{StringOnly = "Compare the medians / means of all groups against a control using the Steel pairwise ranking nonparametric method.\r\n\r\nControls the error rate simultaneously for all the k-1 comparisons."};
                RibbonTrace.At(867);
                _1740 = new RibbonButton{Label = "Steel", Action = "CompareGroups.CreateMultipleComparisons", Value = "Steel", Activate = "MultipleComparisons", SuperTip = _1742};
                RibbonTrace.At(868);
                _1744 = new RibbonSeparator();
                RibbonTrace.At(869);
                _1748 = new FormattedStringDefinition{StringOnly = "Compare the means of all groups against all other groups using the Scheffé F method.\r\n\r\nControls the error rate simultaneously for all possible comparisons."};
                RibbonTrace.At(870);
                _1746 = new RibbonButton{Label = "Scheffé", Action = "CompareGroups.CreateMultipleComparisons", Value = "Scheffe", Activate = "MultipleComparisons", SuperTip = _1748};
            }
            #endregion
            #region Ribbon Definitions

            /// <summary>
            /// Builds the univariate plot gallery and wraps it in a Normal-style horizontal box.
            /// The gallery's Items come from _1760, which this method does not assign, so _1760
            /// must already hold the gallery items before Part180 runs. The More... button, with
            /// Value "Default", is passed as the gallery's only Command.
            /// </summary>
            internal void Part180()
            {
                RibbonTrace.At(901);
                _1816 = new FormattedStringDefinition{StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum."};
                RibbonTrace.At(902);
                _1814 = new RibbonButton{Label = "More...", Action = "CreateUnivariatePlot", Value = "Default", Activate = "Descriptives.UnivariatePlot", SuperTip = _1816};
                RibbonTrace.At(903);
                // _1818 carries the same text as _1816 but is a separate object. The gallery uses
                // one and its More... button uses the other.
                _1818 = new FormattedStringDefinition{StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum."};
                RibbonTrace.At(904);
                _1758 = new RibbonGallery{Label = "Univariate", Items = _1760, Commands = new RibbonControl[]{_1814}, SuperTip = _1818, Image = "UnivariatePlotGrouped"};
                RibbonTrace.At(905);
                // The single-item box gives the gallery the Normal style and horizontal layout. It
                // must be created after _1758, for the same reason the tooltips come before their
                // buttons.
                _1756 = new RibbonBox{Style = RibbonBox.BoxStyles.Normal, Layout = RibbonBox.Layouts.Horizontal, Items = new RibbonControl[]{_1758}};
            }

            /// <summary>
            /// Builds the two descriptive-statistics table buttons and groups them in a
            /// Tetris-style box. Both share Activate "Descriptives.Descriptives" but have distinct
            /// Actions and no Value, so, unlike the comparison buttons, the Action alone separates
            /// them.
            /// </summary>
            internal void Part181()
            {
                RibbonTrace.At(906);
                _1824 = new FormattedStringDefinition{StringOnly = "Show descriptive statistics for each group – mean, variance, standard deviation, and standard error."};
                RibbonTrace.At(907);
                _1822 = new RibbonButton{Label = "Mean and Central Moments", Action = "CreateMomentsTable", Activate = "Descriptives.Descriptives", SuperTip = _1824};
                RibbonTrace.At(908);
                _1828 = new FormattedStringDefinition{StringOnly = "Show descriptive statistics for each group – minimum, maximum, median, and quartiles."};
                RibbonTrace.At(909);
                _1826 = new RibbonButton{Label = "Median and Quartiles", Action = "CreateMedianQuartilesTable", Activate = "Descriptives.Descriptives", SuperTip = _1828};
                RibbonTrace.At(910);
                _1820 = new RibbonBox{Style = RibbonBox.BoxStyles.Tetris, Layout = RibbonBox.Layouts.Horizontal, Items = new RibbonControl[]{_1822, _1826}};
            }

            /// <summary>
            /// Builds the ECDF plot button inside its own horizontal box, with separators _1830
            /// before it and _1838 after it. The button carries an explicit Id "CDFPlotGallery"; in
            /// this file only it and the normal plot button set an Id.
            /// </summary>
            internal void Part182()
            {
                RibbonTrace.At(911);
                _1830 = new RibbonSeparator();
                RibbonTrace.At(912);
                _1836 = new FormattedStringDefinition{StringOnly = "Plot the empirical cumulative distribution function (ECDF) of each group to visualize the shape of the distributions and compare them."};
                RibbonTrace.At(913);
                _1834 = new RibbonButton{Label = "CDF", Action = "AnalysisQuantitative.CreateECDFPlot", Value = "CDF", Activate = "EmpericalCDF", SuperTip = _1836, Image = "CDFPlotGrouped", Id = "CDFPlotGallery"};
                RibbonTrace.At(914);
                _1832 = new RibbonBox{Style = RibbonBox.BoxStyles.Normal, Layout = RibbonBox.Layouts.Horizontal, Items = new RibbonControl[]{_1834}};
                RibbonTrace.At(915);
                _1838 = new RibbonSeparator();
            }

            /// <summary>
            /// Builds the normal probability plot button in its own box, and the Test Normality
            /// button. _1848 is not boxed here; Part186 places it, together with the homogeneity
            /// menu, into box _1846, so this part must run before Part186.
            /// </summary>
            internal void Part183()
            {
                RibbonTrace.At(916);
                _1844 = new FormattedStringDefinition{StringOnly = "Plot the observed values against the theoretical normal distribution for each group to visualize the extent to which the distributions are normally distributed."};
                RibbonTrace.At(917);
                _1842 = new RibbonButton{Label = "Normal", Action = "CreateNormalPlot", Value = "QQ_NormalFit", Activate = "Normality.NormalPlot", SuperTip = _1844, Image = "NormalPlotGrouped", Id = "NormalPlotGallery"};
                RibbonTrace.At(918);
                _1840 = new RibbonBox{Style = RibbonBox.BoxStyles.Normal, Layout = RibbonBox.Layouts.Horizontal, Items = new RibbonControl[]{_1842}};
                RibbonTrace.At(919);
                _1850 = new FormattedStringDefinition{StringOnly = "Test if the distributions of the populations the samples represents are normal."};
                RibbonTrace.At(920);
                _1848 = new RibbonButton{Label = "Test Normality", Action = "CreateDefaultNormalityTest", Activate = "Normality.HypothesisTest", SuperTip = _1850, Image = "TestNormality"};
            }

            /// <summary>
            /// Builds the first two entries of the homogeneity-of-variance menu. All four menu
            /// buttons share Action "CreateDispersionHomogeneityTest" and Activate "Dispersion",
            /// and differ by Value: "FisherF", "Bartlett", "Levene" and "BrownForsythe".
            /// </summary>
            internal void Part184()
            {
                RibbonTrace.At(921);
                _1856 = new FormattedStringDefinition{StringOnly = "Test if the ratio of the variances is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed and is extremely sensitive to departures from normality. The Levene and Brown-Forsythe tests are more robust against violations of the normality assumption."};
                RibbonTrace.At(922);
                _1854 = new RibbonButton{Label = "Fisher's F", Action = "CreateDispersionHomogeneityTest", Value = "FisherF", Activate = "Dispersion", SuperTip = _1856};
                RibbonTrace.At(923);
                // Part186 lists _1858 second in the menu, so it divides the variance-ratio test
                // from the three tests of equal variances.
                _1858 = new RibbonSeparator();
                RibbonTrace.At(924);
                _1862 = new FormattedStringDefinition{StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed and is extremely sensitive to departures from normality. The Levene and Brown-Forsythe tests are more robust against violations of the normality assumption."};
                RibbonTrace.At(925);
                _1860 = new RibbonButton{Label = "Bartlett", Action = "CreateDispersionHomogeneityTest", Value = "Bartlett", Activate = "Dispersion", SuperTip = _1862};
            }

            /// <summary>
            /// Builds the Levene and Brown-Forsythe buttons and the tooltip _1872 for the whole
            /// menu. _1872 is assigned here but read only by Part186, so Part185 must run first or
            /// the menu gets the field's earlier value.
            /// </summary>
            internal void Part185()
            {
                RibbonTrace.At(926);
                _1866 = new FormattedStringDefinition{StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nMost powerful test for symmetric, moderate-tailed, distributions."};
                RibbonTrace.At(927);
                _1864 = new RibbonButton{Label = "Levene", Action = "CreateDispersionHomogeneityTest", Value = "Levene", Activate = "Dispersion", SuperTip = _1866};
                RibbonTrace.At(928);
                _1870 = new FormattedStringDefinition{StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nRobust against many types of non-normality."};
                RibbonTrace.At(929);
                _1868 = new RibbonButton{Label = "Brown-Forsythe", Action = "CreateDispersionHomogeneityTest", Value = "BrownForsythe", Activate = "Dispersion", SuperTip = _1870};
                RibbonTrace.At(930);
                _1872 = new FormattedStringDefinition{StringOnly = "Test if the dispersion of the populations the samples represent are equal."};
            }

            /// <summary>
            /// Assembles the homogeneity menu from the fields set in Part184 and Part185, in the
            /// order Fisher's F, separator, Bartlett, Levene, Brown-Forsythe. It then places Test
            /// Normality and this menu side by side in a Tetris-style box, and starts the two-group
            /// location tests with the Z button.
            /// </summary>
            internal void Part186()
            {
                RibbonTrace.At(931);
                _1852 = new RibbonMenu{Label = "Test Homogeneity of Variance", Items = new RibbonControl[]{_1854, _1858, _1860, _1864, _1868}, SuperTip = _1872, Image = "TestDispersion"};
                RibbonTrace.At(932);
                // _1846 reads _1848 from Part183 and _1852 from the line above, so the menu must
                // exist before the box is built.
                _1846 = new RibbonBox{Style = RibbonBox.BoxStyles.Tetris, Layout = RibbonBox.Layouts.Horizontal, Items = new RibbonControl[]{_1848, _1852}};
                RibbonTrace.At(933);
                _1874 = new RibbonSeparator();
                RibbonTrace.At(934);
                _1882 = new FormattedStringDefinition{StringOnly = "Test if the difference in mean between 2 groups is equal to a hypothesized value, when the population standard deviation is known."};
                RibbonTrace.At(935);
                // Value "Z" marks the test for a known population standard deviation; its tooltip
                // _1882 is built just above.
                _1880 = new RibbonButton{Label = "Z", Action = "CreateLocationDifferenceTest", Value = "Z", Activate = "Location", SuperTip = _1882};
            }

            /// <summary>
            /// Builds the Student's t and Welch's t buttons, which share Action
            /// "CreateLocationDifferenceTest" and Activate "Location" with the Z and
            /// Wilcoxon-Mann-Whitney buttons. It also prepares the Wilcoxon-Mann-Whitney tooltip
            /// _1894, whose button is only created in Part188, so Part187 must run before Part188.
            /// </summary>
            internal void Part187()
            {
                RibbonTrace.At(936);
                _1886 = new FormattedStringDefinition{StringOnly = "Test if the difference in mean between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape. However, in this situation the Wilcoxon-Mann-Whitney test may be more powerful.\r\n\r\nAssumes the population variances are equal. The assumption can be tested using the Levene test. The test may still be useful when the assumption is violated if the sample sizes are equal. However, in this situation the Welch t-test may be preferred."};
                RibbonTrace.At(937);
                _1884 = new RibbonButton{Label = "Student's t", Action = "CreateLocationDifferenceTest", Value = "StudentT", Activate = "Location", SuperTip = _1886};
                RibbonTrace.At(938);
                _1890 = new FormattedStringDefinition{StringOnly = "Test if the difference in mean between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape. However, in this situation the Wilcoxon-Mann-Whitney test may be more powerful.\r\n\r\nDoes not assume the population variances are equal."};
                RibbonTrace.At(939);
                _1888 = new RibbonButton{Label = "Welch's t", Action = "CreateLocationDifferenceTest", Value = "WelchT", Activate = "Location", SuperTip = _1890};
                RibbonTrace.At(940);
                _1894 = new FormattedStringDefinition{StringOnly = "Test if the shift in location between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nWhen the population distributions are identically shaped, except for a possible shift in central location, the hypothesis can be stated as testing for a difference in medians.\r\n\r\nWhen the population distributions are not identically shaped the hypothesis can be stated as a test whether the samples come from populations such that the probability is 0.5 that a random observation from one group is greater than a random observation from another group."};
            }

            /// <summary>
            /// Builds the Wilcoxon-Mann-Whitney and TOST buttons, a separator, and the tooltip
            /// _1904 for a test of 2 or more group means. The TOST button's Value "StudentT" equals
            /// that of the Student's t button. The pair of Action and Value therefore identifies a
            /// test: "CreateLocationEquivalenceTest" with "StudentT" versus
            /// "CreateLocationDifferenceTest" with "StudentT".
            /// </summary>
            internal void Part188()
            {
                RibbonTrace.At(941);
                _1892 = new RibbonButton{Label = "Wilcoxon-Mann-Whitney", Action = "CreateLocationDifferenceTest", Value = "WilcoxonMannWhitney", Activate = "Location", SuperTip = _1894};
                RibbonTrace.At(942);
                _1898 = new FormattedStringDefinition{StringOnly = "Test if the means of 2 groups are equivalent. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape."};
                RibbonTrace.At(943);
                _1896 = new RibbonButton{Label = "TOST  (two-one-sided t-tests)", Action = "CreateLocationEquivalenceTest", Value = "StudentT", Activate = "Location", SuperTip = _1898};
                RibbonTrace.At(944);
                _1900 = new RibbonSeparator();
                RibbonTrace.At(945);
                // _1904 is assigned but not read in this method, so any control that shows it must
                // be built after Part188 runs.
                _1904 = new FormattedStringDefinition{StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal and moderate size. However, in this situation the Kruskal-Wallis test is may be more powerful.\r\n\r\nAssumes the population variances are equal. The assumption can be tested using the Levene test. The test may still be useful when the assumption is violated if the sample sizes are equal. However, in this situation the Welch ANOVA may be preferred."};
            }
            #endregion
        }
    }
}
