/*
 * Builds one run of ribbon definition objects for a group-comparison menu: a Frequency plot
 * gallery and a Mosaic plot button, then buttons for hypothesis tests, effect-size estimators and
 * multiple comparisons, split up by separators. Each PartNNN method creates tooltip texts as
 * FormattedStringDefinition objects and then the buttons that use them. It stores every object in
 * a numbered field of the shared RibbonBuilder instead of returning it. Buttons that start the
 * same kind of analysis share one Action string and differ only by Value, and related buttons
 * share an Activate category. Some tooltips are created at the end of one method and attached in
 * the next, for example _1630 from Part161 in Part162, so the methods have to run in ascending
 * order.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Reads _1602 and _1590 but never sets them here, so the More... button and the
            /// gallery take whatever those fields hold when this method runs. The method itself
            /// assigns _1600, _1604, _1588, _1606 and _1608.
            /// </summary>
            internal void Part159()
            {
                // Every step in these methods is preceded by a RibbonTrace.At call whose argument
                // is one higher than the step before. The numbers run without a gap from 796 here
                // to 855 at the end of Part170, across method boundaries as well.
                RibbonTrace.At(796);
                // Each button is filled through a local and only stored in its field after every
                // property is set, so the field never holds a partly set button. This one uses
                // Value "Default" and a dotted Activate path, unlike the plain category names on
                // the test buttons below.
                var withBlock214 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock214.Action = "CompareGroups.CreateFrequencyPlot";
                withBlock214.Value = "Default";
                withBlock214.Activate = "Frequencies.FrequencyPlot";
                withBlock214.Label = "More...";
                withBlock214.SuperTip = _1602;
                // _1600 must be assigned before the gallery below is built, because the Commands
                // array initializer reads the field's current reference. If the two steps were
                // swapped, the array would hold whatever _1600 contained before.
                _1600 = withBlock214;
                RibbonTrace.At(797);
                // The gallery reads _1604 as its tooltip, so this has to come before the gallery
                // is built.
                _1604 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Plot the observed frequencies to visualize the frequency distributions and compare them."
                };
                RibbonTrace.At(798);
                // The Frequency gallery has no Action of its own. Its entries come from _1590, and
                // its only command is the More... button, held in a one-element array.
                var withBlock215 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery();
                withBlock215.Items = _1590;
                withBlock215.Commands = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] { _1600 };
                withBlock215.Label = "Frequency";
                withBlock215.SuperTip = _1604;
                withBlock215.Image = "FrequencyPlotGrouped";
                _1588 = withBlock215;
                RibbonTrace.At(799);
                // Built before the Mosaic button because the SuperTip assignment takes the field's
                // reference at that moment.
                _1608 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Plot the observed frequencies and shade the cells by the magnitude of the residuals to visualize the association between the variables."
                };
                RibbonTrace.At(800);
                // Value is left unset here, so the Mosaic button keeps the RibbonButton default.
                // It is the only button in this file without an explicit Value.
                var withBlock216 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock216.Action = "CompareGroups.CreateMosaicPlot";
                withBlock216.Activate = "Proportions.MosaicPlot";
                withBlock216.Label = "Mosaic";
                withBlock216.SuperTip = _1608;
                withBlock216.Image = "MosaicPlot";
                _1606 = withBlock216;
            }
            /// <summary>
            /// Opens the hypothesis-test section with a labelled separator, followed by the Z and
            /// Student's t buttons. Each tooltip is created just before its button and sits two
            /// field numbers above it, as with _1614 for _1612.
            /// </summary>
            internal void Part160()
            {
                RibbonTrace.At(801);
                // Only three separators in this file carry a Label: this one, _1684 and _1712.
                // Each one names the section that follows it.
                _1610 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator {
                    Label = "Hypothesis Tests"
                };
                RibbonTrace.At(802);
                _1614 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the difference in means between 2 groups is equal to a hypothesized value, when the population standard deviation is known."
                };
                RibbonTrace.At(803);
                // In this file, seven location tests use the same Action,
                // CreateLocationDifferenceTest, and are told apart only by Value. Those Values are
                // Z, StudentT, WelchT, WilcoxonMannWhitney, ANOVA, WelchANOVA and KruskalWallis,
                // and all share Activate "Location".
                var withBlock217 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock217.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock217.Value = "Z";
                withBlock217.Activate = "Location";
                withBlock217.Label = "Z";
                withBlock217.SuperTip = _1614;
                _1612 = withBlock217;
                RibbonTrace.At(804);
                _1618 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the difference in means between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape. However, in this situation the Wilcoxon-Mann-Whitney test may be more powerful.\r\n\r\nAssumes the population variances are equal. The assumption can be tested using the Levene test. The test may still be useful when the assumption is violated if the sample sizes are equal. However, in this situation the Welch t-test may be preferred."
                };
                RibbonTrace.At(805);
                var withBlock218 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock218.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock218.Value = "StudentT";
                withBlock218.Activate = "Location";
                withBlock218.Label = "Student's t";
                withBlock218.SuperTip = _1618;
                _1616 = withBlock218;
            }
            /// <summary>
            /// Finishes the two-group difference tests with Welch's t and Wilcoxon-Mann-Whitney. It
            /// then prepares the tooltip for the first button of Part162.
            /// </summary>
            internal void Part161()
            {
                RibbonTrace.At(806);
                _1622 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the difference in means between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape. However, in this situation the Wilcoxon-Mann-Whitney test may be more powerful.\r\n\r\nDoes not assume the population variances are equal."
                };
                RibbonTrace.At(807);
                var withBlock219 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock219.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock219.Value = "WelchT";
                withBlock219.Activate = "Location";
                withBlock219.Label = "Welch's t";
                withBlock219.SuperTip = _1622;
                _1620 = withBlock219;
                RibbonTrace.At(808);
                _1626 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the shift in location between 2 groups is equal to a hypothesized value. \u00A0\r\n\r\nWhen the population distributions are identically shaped, except for a possible shift in central location, the hypothesis can be stated as testing for a difference in medians.\r\n\r\nWhen the population distributions are not identically shaped the hypothesis can be stated as a test whether the samples come from populations such that the probability is 0.5 that a random observation from one group is greater than a random observation from another group."
                };
                RibbonTrace.At(809);
                var withBlock220 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock220.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock220.Value = "WilcoxonMannWhitney";
                withBlock220.Activate = "Location";
                withBlock220.Label = "Wilcoxon-Mann-Whitney";
                withBlock220.SuperTip = _1626;
                _1624 = withBlock220;
                RibbonTrace.At(810);
                // _1630 is created here but only attached to the TOST button in Part162. If
                // Part162 ran first, that button would receive whatever _1630 held beforehand.
                _1630 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the means of 2 groups are equivalent. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to the central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal, moderate size, and the distributions have similar shape."
                };
            }
            /// <summary>
            /// Attaches _1630 from Part161 to the TOST button and adds an unlabelled separator and
            /// the ANOVA button. It leaves _1640 ready for Welch's ANOVA in Part163.
            /// </summary>
            internal void Part162()
            {
                RibbonTrace.At(811);
                // TOST has the same Value, "StudentT", as the Student's t button and differs only
                // by Action: CreateLocationEquivalenceTest instead of
                // CreateLocationDifferenceTest. The Fisher's LSD button in Part170 reuses the same
                // Value under a third Action.
                var withBlock221 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock221.Action = "CompareGroups.CreateLocationEquivalenceTest";
                withBlock221.Value = "StudentT";
                withBlock221.Activate = "Location";
                withBlock221.Label = "TOST (two-one-sided t-tests)";
                withBlock221.SuperTip = _1630;
                _1628 = withBlock221;
                RibbonTrace.At(812);
                // Unlabelled separators like this one set no Label. The others are _1646, _1664,
                // _1674, _1698 and _1718.
                _1632 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(813);
                _1636 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. Due to central limit theorem the test may still be useful when the assumption is violated if the sample sizes are equal and moderate size. However, in this situation the Kruskal-Wallis test is may be more powerful.\r\n\r\nAssumes the population variances are equal. The assumption can be tested using the Levene test. The test may still be useful when the assumption is violated if the sample sizes are equal. However, in this situation the Welch ANOVA may be preferred."
                };
                RibbonTrace.At(814);
                var withBlock222 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock222.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock222.Value = "ANOVA";
                withBlock222.Activate = "Location";
                withBlock222.Label = "ANOVA";
                withBlock222.SuperTip = _1636;
                _1634 = withBlock222;
                RibbonTrace.At(815);
                _1640 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the means of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed. When the assumption is violated the test may still be useful when the sample sizes are equal and moderate size, due to central limit theorem. The Kruskal-Wallis test may however be preferred as it is more powerful.\r\n\r\nDoes not assume the population variances are equal."
                };
            }
            /// <summary>
            /// Uses _1640 from Part162 for Welch's ANOVA, then adds the Kruskal-Wallis button and a
            /// separator. It ends by preparing _1650, which Part164 attaches to the Fisher's F
            /// button.
            /// </summary>
            internal void Part163()
            {
                RibbonTrace.At(816);
                var withBlock223 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock223.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock223.Value = "WelchANOVA";
                withBlock223.Activate = "Location";
                withBlock223.Label = "Welch's ANOVA";
                withBlock223.SuperTip = _1640;
                _1638 = withBlock223;
                RibbonTrace.At(817);
                _1644 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the medians of 2 or more groups are equal. \u00A0\r\n\r\nAssumes the population distributions are identically shaped, except for a possible shift in central locations."
                };
                RibbonTrace.At(818);
                var withBlock224 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock224.Action = "CompareGroups.CreateLocationDifferenceTest";
                withBlock224.Value = "KruskalWallis";
                withBlock224.Activate = "Location";
                withBlock224.Label = "Kruskal-Wallis";
                withBlock224.SuperTip = _1644;
                _1642 = withBlock224;
                RibbonTrace.At(819);
                _1646 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(820);
                _1650 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the ratio of the variances is equal to a hypothesized value. \u00A0\r\n\r\nAssumes the populations are normally distributed and is extremely sensitive to departures from normality. The Levene and Brown-Forsythe tests are more robust against violations of the normality assumption."
                };
            }
            /// <summary>
            /// The dispersion tests share Action CreateDispersionHomogeneityTest and Activate
            /// "Dispersion" and differ only by Value. FisherF, Bartlett and Levene are built here,
            /// and BrownForsythe follows in Part165.
            /// </summary>
            internal void Part164()
            {
                RibbonTrace.At(821);
                var withBlock225 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // _1650 comes from Part163, so this button depends on that method having run
                // first.
                withBlock225.Action = "CompareGroups.CreateDispersionHomogeneityTest";
                withBlock225.Value = "FisherF";
                withBlock225.Activate = "Dispersion";
                withBlock225.Label = "Fisher's F";
                withBlock225.SuperTip = _1650;
                _1648 = withBlock225;
                RibbonTrace.At(822);
                _1654 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nAssumes the populations are normally distributed and is extremely sensitive to departures from normality. The Levene and Brown-Forsythe tests are more robust against violations of the normality assumption."
                };
                RibbonTrace.At(823);
                var withBlock226 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock226.Action = "CompareGroups.CreateDispersionHomogeneityTest";
                withBlock226.Value = "Bartlett";
                withBlock226.Activate = "Dispersion";
                withBlock226.Label = "Bartlett";
                withBlock226.SuperTip = _1654;
                _1652 = withBlock226;
                RibbonTrace.At(824);
                _1658 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nMost powerful test for symmetric, moderate-tailed, distributions."
                };
                RibbonTrace.At(825);
                var withBlock227 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock227.Action = "CompareGroups.CreateDispersionHomogeneityTest";
                withBlock227.Value = "Levene";
                withBlock227.Activate = "Dispersion";
                withBlock227.Label = "Levene";
                withBlock227.SuperTip = _1658;
                _1656 = withBlock227;
            }
            /// <summary>
            /// Completes the dispersion tests with Brown-Forsythe and adds a separator. It then
            /// starts the frequency tests with the Fisher Exact button.
            /// </summary>
            internal void Part165()
            {
                RibbonTrace.At(826);
                _1662 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the variances are equal. \u00A0\r\n\r\nRobust against many types of non-normality."
                };
                RibbonTrace.At(827);
                var withBlock228 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock228.Action = "CompareGroups.CreateDispersionHomogeneityTest";
                withBlock228.Value = "BrownForsythe";
                withBlock228.Activate = "Dispersion";
                withBlock228.Label = "Brown-Forsythe";
                withBlock228.SuperTip = _1662;
                _1660 = withBlock228;
                RibbonTrace.At(828);
                _1664 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(829);
                _1668 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the two proportions are equal, or alternatively, for independence of the variables.\r\n\r\nUses hypergeometric distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level. Recommended for small sample sizes or sparse data.\r\n\r\nAssumes both marginal distributions are fixed. Although not naturally fixed in most studies, this test still applies by conditioning on the marginal totals."
                };
                RibbonTrace.At(830);
                var withBlock229 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // The four frequency tests here and in Part166 and Part167 share
                // CreateFrequenciesTest and Activate "Proportions". Their Values are Fisher,
                // ScoreZ, PearsonX2 and LikelihoodRatioX2. "Fisher" here and "FisherF" on the
                // variance test differ by one letter but belong to different Actions.
                withBlock229.Action = "CompareGroups.CreateFrequenciesTest";
                withBlock229.Value = "Fisher";
                withBlock229.Activate = "Proportions";
                withBlock229.Label = "Fisher Exact";
                withBlock229.SuperTip = _1668;
                _1666 = withBlock229;
            }
            /// <summary>
            /// Adds Score Z, then an unlabelled separator, then Pearson's X². The two buttons share
            /// an Action but sit on opposite sides of the separator.
            /// </summary>
            internal void Part166()
            {
                RibbonTrace.At(831);
                _1672 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the two proportions are equal, or alternatively, for independence of the variables. \u00A0\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test."
                };
                RibbonTrace.At(832);
                var withBlock230 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock230.Action = "CompareGroups.CreateFrequenciesTest";
                // The tooltip calls this test equivalent to Pearson's X², yet it has its own
                // Value, ScoreZ, separate from PearsonX2.
                withBlock230.Value = "ScoreZ";
                withBlock230.Activate = "Proportions";
                withBlock230.Label = "Score Z";
                withBlock230.SuperTip = _1672;
                _1670 = withBlock230;
                RibbonTrace.At(833);
                _1674 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(834);
                _1678 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the proportions are equal, or alternatively, for independence of the variables.\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value."
                };
                RibbonTrace.At(835);
                var withBlock231 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock231.Action = "CompareGroups.CreateFrequenciesTest";
                withBlock231.Value = "PearsonX2";
                withBlock231.Activate = "Proportions";
                withBlock231.Label = "Pearson's X²";
                withBlock231.SuperTip = _1678;
                _1676 = withBlock231;
            }
            /// <summary>
            /// Ends the frequency tests with the likelihood-ratio button, then opens the
            /// effect-size section with a labelled separator and the Mean Difference button.
            /// </summary>
            internal void Part167()
            {
                RibbonTrace.At(836);
                _1682 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Test if the proportions are equal, or alternatively, for independence of the variables. \u00A0\r\n\r\nUses the unconditional likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nPearson X² usually converges to the chi-squared distribution more quickly than G²."
                };
                RibbonTrace.At(837);
                var withBlock232 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock232.Action = "CompareGroups.CreateFrequenciesTest";
                // The Value is LikelihoodRatioX2 while the Label shows G², so a search for one
                // name will not find the other.
                withBlock232.Value = "LikelihoodRatioX2";
                withBlock232.Activate = "Proportions";
                withBlock232.Label = "Likelihood Ratio G²";
                withBlock232.SuperTip = _1682;
                _1680 = withBlock232;
                RibbonTrace.At(838);
                _1684 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator {
                    Label = "Effect Size Estimators"
                };
                RibbonTrace.At(839);
                _1688 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the difference between the means."
                };
                RibbonTrace.At(840);
                var withBlock233 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // Location estimators share CreateLocationParameterEstimate and Activate
                // "Location". Their Values are MeanDifference here, and StandardizedMeanDifference
                // and HodgesLehmannLocationShift in Part168. The proportion estimators in Part169
                // and Part170 use CreateFrequenciesParameterEstimate instead.
                withBlock233.Action = "CompareGroups.CreateLocationParameterEstimate";
                withBlock233.Value = "MeanDifference";
                withBlock233.Activate = "Location";
                withBlock233.Label = "Mean Difference";
                withBlock233.SuperTip = _1688;
                _1686 = withBlock233;
            }
            /// <summary>
            /// Adds the two remaining location estimators, then a separator that divides them from
            /// the proportion estimators.
            /// </summary>
            internal void Part168()
            {
                RibbonTrace.At(841);
                _1692 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the standardized difference between the means."
                };
                RibbonTrace.At(842);
                var withBlock234 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock234.Action = "CompareGroups.CreateLocationParameterEstimate";
                withBlock234.Value = "StandardizedMeanDifference";
                withBlock234.Activate = "Location";
                // One button covers both Cohen's d and Hedges' g under the single Value
                // StandardizedMeanDifference.
                withBlock234.Label = "Cohen's d / Hedges' g";
                withBlock234.SuperTip = _1692;
                _1690 = withBlock234;
                RibbonTrace.At(843);
                _1696 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the shift in location between the distributions.\r\n\r\nA shift in location is equivalent to a difference between means/medians when the distributions are identically distributed except for a shift in location."
                };
                RibbonTrace.At(844);
                var withBlock235 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock235.Action = "CompareGroups.CreateLocationParameterEstimate";
                withBlock235.Value = "HodgesLehmannLocationShift";
                withBlock235.Activate = "Location";
                withBlock235.Label = "Hodges-Lehmann Location Shift";
                withBlock235.SuperTip = _1696;
                _1694 = withBlock235;
                RibbonTrace.At(845);
                _1698 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
            }
            /// <summary>
            /// Builds the Proportion Difference and Proportion Ratio buttons. It leaves _1710, the
            /// odds-ratio tooltip, for Part170 to attach.
            /// </summary>
            internal void Part169()
            {
                RibbonTrace.At(846);
                _1702 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the difference of proportions (also known as risk difference)."
                };
                RibbonTrace.At(847);
                var withBlock236 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // Proportion estimators use Activate "Proportions", the same as the frequency
                // tests, although their Action differs.
                withBlock236.Action = "CompareGroups.CreateFrequenciesParameterEstimate";
                withBlock236.Value = "ProportionDifference";
                withBlock236.Activate = "Proportions";
                withBlock236.Label = "Proportion Difference";
                withBlock236.SuperTip = _1702;
                _1700 = withBlock236;
                RibbonTrace.At(848);
                _1706 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the ratio of proportions (also known as risk ratio)."
                };
                RibbonTrace.At(849);
                var withBlock237 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock237.Action = "CompareGroups.CreateFrequenciesParameterEstimate";
                withBlock237.Value = "ProportionRatio";
                withBlock237.Activate = "Proportions";
                withBlock237.Label = "Proportion Ratio";
                withBlock237.SuperTip = _1706;
                _1704 = withBlock237;
                RibbonTrace.At(850);
                // _1710 is only read by the Odds Ratio button in Part170, so that method must run
                // after this one.
                _1710 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Estimate the odds ratio."
                };
            }
            /// <summary>
            /// Attaches _1710 from Part169 to the Odds Ratio button and adds the last labelled
            /// separator, "Multiple Comparison Procedures". It then builds the Fisher's LSD button
            /// and finishes with the unlabelled separator _1718 at trace step 855.
            /// </summary>
            internal void Part170()
            {
                RibbonTrace.At(851);
                var withBlock238 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                withBlock238.Action = "CompareGroups.CreateFrequenciesParameterEstimate";
                withBlock238.Value = "OddsRatio";
                withBlock238.Activate = "Proportions";
                withBlock238.Label = "Odds Ratio";
                withBlock238.SuperTip = _1710;
                _1708 = withBlock238;
                RibbonTrace.At(852);
                _1712 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator {
                    Label = "Multiple Comparison Procedures"
                };
                RibbonTrace.At(853);
                _1716 = new IxmeRa.Stdlib.FormattedStringDefinition {
                    StringOnly = "Compare the means of each pair of groups using the Student's t method. Also known as unprotected Fisher's LSD, or when only performed following significant ANOVA F-test called protected Fisher's LSD."
                };
                RibbonTrace.At(854);
                var withBlock239 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
                // Fisher's LSD reuses Value "StudentT", but under CreateMultipleComparisons. It is
                // the only button in this file with Activate "MultipleComparisons".
                withBlock239.Action = "CompareGroups.CreateMultipleComparisons";
                withBlock239.Value = "StudentT";
                withBlock239.Activate = "MultipleComparisons";
                withBlock239.Label = "Fisher's LSD";
                withBlock239.SuperTip = _1716;
                _1714 = withBlock239;
                RibbonTrace.At(855);
                _1718 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
            }
        }
    }
}
