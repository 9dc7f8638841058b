/*
 * Builds part of an Excel ribbon definition: the tests and estimators of a Distribution menu, the
 * descriptive-statistics buttons, the univariate and normal plot galleries, a normality-test menu,
 * and a second set of location estimators. Each PartN method fills fields of the enclosing
 * RibbonBuilder in a fixed pattern: a FormattedStringDefinition tooltip, then the button that
 * reads it as SuperTip, with separators between groups. Menus, galleries and boxes then gather
 * earlier fields into arrays. Those arrays copy whatever reference each field holds at that
 * moment, so a field has to be assigned before any container or button that reads it, which fixes
 * the order in which the methods must run. Each step is preceded by a RibbonTrace.At call with a
 * consecutive number, five per method.
 */
using IxmeRa.Stdlib;
using RibbonDefinition = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds the Wilcoxon, Sign and TOST buttons for the location tests, at trace steps
            /// 296–300. Every PartN here starts at 5×N+1 (5×59+1 = 296), so a traced number maps
            /// back to its method and step. For example, 298 is Part59, third step. Reads _600 for
            /// the Wilcoxon tooltip, which must already be set. Leaves _598, _602 and _606 for the
            /// Distribution menu assembled in Part65.
            /// </summary>
            internal void Part59()
            {
                // The trace numbers run on without gaps from one method to the next. Adding a step
                // here without renumbering every later call would break the 5×N+1 pattern used to
                // locate a step.
                RibbonTrace.At(296);
                // This local is only another name for this. The button is stored through it after
                // all of its properties are set, so the field never holds a half-configured
                // button.
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // The Wilcoxon and Sign buttons share this Action string and differ only in Value,
                // label and tooltip. The Value string is therefore what separates the two tests
                // when the shared action is reached.
                string str = "Distribution.CreateLocationTest";
                button.Action = str;
                string str2 = "Wilcoxon";
                button.Value = str2;
                string str3 = "Location";
                // "Location" is the Activate string for both location tests and for the location
                // estimators built in Part63 and Part83. These buttons share one Activate value
                // while their Action strings differ.
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Wilcoxon";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._600;
                // _598 holds this button from here on, and Part65 places it in the Distribution
                // menu array.
                ribbonBuilder._598 = button;
                RibbonTrace.At(297);
                // The Sign tooltip is created before the Sign button, so _604 already holds it
                // when the button reads it as SuperTip two steps later.
                this._604 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the median is equal to a hypothesized value.\r\n\r\nHas few assumptions, but lacks power compared to the Wilcoxon and Student's t tests."
                };
                RibbonTrace.At(298);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "Distribution.CreateLocationTest";
                button2.Action = str4;
                string str5 = "Sign";
                button2.Value = str5;
                string str6 = "Location";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Sign";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._604;
                ribbonBuilder2._602 = button2;
                RibbonTrace.At(299);
                this._608 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the mean is equivalent to a hypothesized value within an interval considered to be practically zero. \u00A0\r\n\r\nAssumes the population is normally distributed. Due to central limit theorem, the test may still be useful when this assumption is not true if the sample size is moderate."
                };
                RibbonTrace.At(300);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                RibbonDefinition.RibbonButton button3 = new RibbonDefinition.RibbonButton();
                // TOST uses its own equivalence Action rather than the shared location-test Action
                // above. Its Value is "StudentT" while its label reads "TOST (two-one-sided
                // t-tests)".
                string str7 = "Distribution.CreateLocationEquivalenceTest";
                button3.Action = str7;
                string str8 = "StudentT";
                button3.Value = str8;
                string str9 = "Location";
                button3.Activate = str9;
                ((RibbonDefinition.RibbonInteractiveControl) button3).Label = "TOST (two-one-sided t-tests)";
                ((RibbonDefinition.RibbonInteractiveControl) button3).SuperTip = this._608;
                // _606 is the last location-test entry in Part65's menu array; the unlabelled
                // separator _610 follows it.
                ribbonBuilder3._606 = button3;
            }

            /// <summary>
            /// Adds a separator, the chi-squared dispersion-test button and a second separator.
            /// Ends by creating _620, which Part61 attaches to the Binomial Exact button, so Part60
            /// has to run before Part61.
            /// </summary>
            internal void Part60()
            {
                RibbonTrace.At(301);
                // Unlabelled separator that sits between the location tests and the dispersion
                // test in Part65's array.
                this._610 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(302);
                this._614 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the variance/standard deviation is equal to a hypothesized value.\r\n\r\nAssumes the population is normally distributed. When this assumption is not true, you should be cautious of using the test, as it is extremely sensitive to deviations from normality."
                };
                RibbonTrace.At(303);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // "Dispersion" is also the Activate string of the variance estimator in Part64,
                // matching the test with its estimator in the same way "Location" and
                // "Proportions" do.
                string str = "Distribution.CreateDispersionTest";
                button.Action = str;
                string str2 = "X2";
                button.Value = str2;
                string str3 = "Dispersion";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "X²";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._614;
                ribbonBuilder._612 = button;
                RibbonTrace.At(304);
                // _616 separates the dispersion test from the proportions tests that follow in the
                // menu array.
                this._616 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(305);
                // Created here but read only in Part61, as the SuperTip of the Binomial Exact
                // button.
                this._620 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the proportion of the outcome of interest is equal to a hypothesized value. \u00A0\r\n\r\nUses the binomial distribution and computes an exact p-value. The test is conservative, that is, the type I error is guaranteed to be less than or equal to the desired significance level. Recommended for small sample sizes or sparse data."
                };
            }

            /// <summary>
            /// Builds the Binomial Exact and Score Z buttons, the separator _626, and the tooltip
            /// _630 that Part62 gives to the Pearson's X² button.
            /// </summary>
            internal void Part61()
            {
                RibbonTrace.At(306);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                string str = "Distribution.CreateProportionsTest";
                button.Action = str;
                // Four buttons share the CreateProportionsTest Action, with the Values "Binomial"
                // and "ScoreZ" here and "ScoreX2" and "LikelihoodRatioX2" in Part62. Value is the
                // only setting that tells them apart apart from label and tooltip.
                string str2 = "Binomial";
                button.Value = str2;
                string str3 = "Proportions";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Binomial Exact";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._620;
                ribbonBuilder._618 = button;
                RibbonTrace.At(307);
                this._624 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the proportion of the outcome of interest is equal to a hypothesized value.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test. Recommended for general use."
                };
                RibbonTrace.At(308);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "Distribution.CreateProportionsTest";
                button2.Action = str4;
                string str5 = "ScoreZ";
                button2.Value = str5;
                string str6 = "Proportions";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Score Z";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._624;
                ribbonBuilder2._622 = button2;
                RibbonTrace.At(309);
                // _626 sits between the single-proportion tests (Binomial, Score Z) and the tests
                // against several hypothesized proportions (Pearson's X², G²), as their tooltip
                // texts describe.
                this._626 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(310);
                this._630 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the proportions are equal to the hypothesized values.\r\n\r\nUses the score statistic and computes an asymptotic p-value."
                };
            }

            /// <summary>
            /// Builds the Pearson's X² and likelihood-ratio G² buttons, a labelled "Parameter
            /// Estimators" separator, and the Mean tooltip _640 that Part63 uses.
            /// </summary>
            internal void Part62()
            {
                RibbonTrace.At(311);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                string str = "Distribution.CreateProportionsTest";
                button.Action = str;
                // "ScoreX2" matches the score-statistic tooltip _630 prepared in Part61. Pearson's
                // X² and Score Z therefore differ in Value, not in Action.
                string str2 = "ScoreX2";
                button.Value = str2;
                string str3 = "Proportions";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Pearson's X²";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._630;
                ribbonBuilder._628 = button;
                RibbonTrace.At(312);
                this._634 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the proportions are equal to the hypothesized values. \u00A0\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nPearson's X² usually converges to the chi-squared distribution more quickly than G²."
                };
                RibbonTrace.At(313);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "Distribution.CreateProportionsTest";
                button2.Action = str4;
                // The Value spells "X2" while the label says G². The label is display text and the
                // Value is the string that identifies this variant.
                string str5 = "LikelihoodRatioX2";
                button2.Value = str5;
                string str6 = "Proportions";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Likelihood Ratio G²";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._634;
                ribbonBuilder2._632 = button2;
                RibbonTrace.At(314);
                // The chained assignment stores the new separator in _636 and keeps a local handle
                // to the same object, so the Label set next is visible through the field. This is
                // the only separator in the Distribution menu that carries text; it heads the
                // estimator entries.
                RibbonDefinition.RibbonSeparator separator = this._636 = new RibbonDefinition.RibbonSeparator();
                string str7 = "Parameter Estimators";
                separator.Label = str7;
                RibbonTrace.At(315);
                // Read by Part63 as the Mean button's SuperTip.
                this._640 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the mean."
                };
            }

            /// <summary>
            /// Builds the Mean, Median and Hodges-Lehmann estimator buttons for the Distribution
            /// menu. All three share Action "Distribution.CreateLocationParameterEstimate" and
            /// Activate "Location", and differ by Value.
            /// </summary>
            internal void Part63()
            {
                RibbonTrace.At(316);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // Part83 builds three buttons with the same Values and Activate but an Action
                // without the "Distribution." prefix. It stores them in other fields that Part65's
                // menu does not list.
                string str = "Distribution.CreateLocationParameterEstimate";
                button.Action = str;
                string str2 = "Mean";
                button.Value = str2;
                string str3 = "Location";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Mean";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._640;
                ribbonBuilder._638 = button;
                RibbonTrace.At(317);
                this._644 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the median."
                };
                RibbonTrace.At(318);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "Distribution.CreateLocationParameterEstimate";
                button2.Action = str4;
                string str5 = "Median";
                button2.Value = str5;
                string str6 = "Location";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Median";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._644;
                ribbonBuilder2._642 = button2;
                RibbonTrace.At(319);
                this._648 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the pseudo-median.\r\n\r\nThe pseudo-median is equivalent to the mean/median when the distribution is symmetric."
                };
                RibbonTrace.At(320);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                RibbonDefinition.RibbonButton button3 = new RibbonDefinition.RibbonButton();
                string str7 = "Distribution.CreateLocationParameterEstimate";
                button3.Action = str7;
                // Value and Label are independent strings here. The Value reads
                // "HodgesLehmannLocationShift" while the label reads "Hodges-Lehmann
                // Pseudo-Median".
                string str8 = "HodgesLehmannLocationShift";
                button3.Value = str8;
                string str9 = "Location";
                button3.Activate = str9;
                ((RibbonDefinition.RibbonInteractiveControl) button3).Label = "Hodges-Lehmann Pseudo-Median";
                ((RibbonDefinition.RibbonInteractiveControl) button3).SuperTip = this._648;
                // _646 is the last location estimator in Part65's array, followed by the separator
                // _650.
                ribbonBuilder3._646 = button3;
            }

            /// <summary>
            /// Adds a separator, the variance estimator and another separator, then creates the
            /// Proportion tooltip _660 for the first button of Part65.
            /// </summary>
            internal void Part64()
            {
                RibbonTrace.At(321);
                // _650 divides the location estimators from the variance estimator in the menu
                // array.
                this._650 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(322);
                this._654 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the variance."
                };
                RibbonTrace.At(323);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // The estimator Action for dispersion, paired through Activate "Dispersion" with
                // the X² dispersion test from Part60.
                string str = "Distribution.CreateDispersionParameterEstimate";
                button.Action = str;
                string str2 = "Variance";
                button.Value = str2;
                string str3 = "Dispersion";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Variance";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._654;
                ribbonBuilder._652 = button;
                RibbonTrace.At(324);
                // _656 divides the variance estimator from the frequency estimators (Proportion,
                // Odds) in the menu array.
                this._656 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(325);
                // Read in Part65 as the Proportion button's SuperTip.
                this._660 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the proportion of occurrences of the outcome of interest."
                };
            }

            /// <summary>
            /// Builds the Proportion and Odds estimator buttons and the menu's own tooltip. It then
            /// assembles the Distribution menu from 37 fields, so it must run after Part59–Part64
            /// and after every other field the array reads has been assigned.
            /// </summary>
            internal void Part65()
            {
                RibbonTrace.At(326);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // The frequency estimators use their own Action but share Activate "Proportions"
                // with the proportions tests from Part61 and Part62.
                string str = "Distribution.CreateFrequenciesParameterEstimate";
                button.Action = str;
                string str2 = "Proportion";
                button.Value = str2;
                string str3 = "Proportions";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Proportion";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._660;
                ribbonBuilder._658 = button;
                RibbonTrace.At(327);
                this._664 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the odds of the outcome of interest occurring."
                };
                RibbonTrace.At(328);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "Distribution.CreateFrequenciesParameterEstimate";
                button2.Action = str4;
                string str5 = "Odds";
                button2.Value = str5;
                string str6 = "Proportions";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Odds";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._664;
                ribbonBuilder2._662 = button2;
                RibbonTrace.At(329);
                // _666 is the tooltip of the Distribution menu itself, not of a button.
                this._666 = new FormattedStringDefinition()
                {
                    StringOnly = "Describe the distribution of a variable and make inferences about population parameters."
                };
                RibbonTrace.At(330);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                RibbonDefinition.RibbonMenu menu = new RibbonDefinition.RibbonMenu();
                // The array copies the reference each field holds right now: 37 entries, in
                // display order. The entries from _598 on come from Part59–Part65 in the order
                // those methods create them. A new test or estimator therefore needs both its Part
                // code and a matching slot here. A field that is still null at this point becomes
                // a null entry, because later assignments to the field do not update the array.
                RibbonDefinition.RibbonControl[] ribbonControlArray = new RibbonDefinition.RibbonControl[]
                {
                    this._408, this._412, this._416, this._438, this._500, this._518, this._536, this._538,
                    this._542, this._556, this._574, this._576, this._580, this._584, this._588, this._590,
                    this._594, this._598, this._602, this._606, this._610, this._612, this._616, this._618,
                    this._622, this._626, this._628, this._632, this._636, this._638, this._642, this._646,
                    this._650, this._652, this._656, this._658, this._662
                };
                menu.Items = ribbonControlArray;
                // The menu's Label and its Image key use the same string, "Distribution".
                string str7 = "Distribution";
                ((RibbonDefinition.RibbonInteractiveControl) menu).Label = str7;
                ((RibbonDefinition.RibbonInteractiveControl) menu).SuperTip = this._666;
                ((RibbonDefinition.RibbonInteractiveControl) menu).Image = "Distribution";
                ((RibbonDefinition.RibbonControl) menu).Id = "Menu";
                // _406 holds the finished menu, so anything that reads _406 has to run after
                // Part65.
                ribbonBuilder3._406 = menu;
            }

            /// <summary>
            /// Builds the "More..." command button and the Univariate gallery, which takes its
            /// items from _698 and that button as its only command. It then places _674 and the
            /// gallery side by side in a horizontal box, and finally creates the moments tooltip
            /// that Part75 uses.
            /// </summary>
            internal void Part74()
            {
                RibbonTrace.At(371);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // Unlike the Distribution buttons, this Action has no prefix. Its Activate string
                // is "Descriptives.UnivariatePlot" and its Value is "Default".
                string str = "CreateUnivariatePlot";
                button.Action = str;
                string str2 = "Default";
                button.Value = str2;
                string str3 = "Descriptives.UnivariatePlot";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "More...";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._754;
                ribbonBuilder._752 = button;
                RibbonTrace.At(372);
                this._756 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum."
                };
                RibbonTrace.At(373);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonGallery gallery = new RibbonDefinition.RibbonGallery();
                // The gallery's Items is a RibbonGalleryItems object taken from _698, not an
                // array. Commands is a one-element array holding the "More..." button, which is
                // why _752 is assigned earlier in this method.
                RibbonDefinition.RibbonGallery.RibbonGalleryItems ribbonControlArray1 = this._698;
                gallery.Items = ribbonControlArray1;
                RibbonDefinition.RibbonControl[] ribbonControlArray2 = new RibbonDefinition.RibbonControl[1];
                ribbonControlArray2[0] = this._752;
                gallery.Commands = ribbonControlArray2;
                string str4 = "Univariate";
                ((RibbonDefinition.RibbonInteractiveControl) gallery).Label = str4;
                ((RibbonDefinition.RibbonInteractiveControl) gallery).SuperTip = this._756;
                ((RibbonDefinition.RibbonInteractiveControl) gallery).Image = "UnivariatePlot";
                ribbonBuilder2._696 = gallery;
                RibbonTrace.At(374);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                // The horizontal box reads _674 and the gallery _696. Both must be assigned before
                // this step because the array keeps the references current at this moment.
                RibbonDefinition.RibbonBox box = new RibbonDefinition.RibbonBox();
                box.Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
                box.Layout = RibbonDefinition.RibbonBox.Layouts.Default;
                RibbonDefinition.RibbonControl[] ribbonControlArray3 = new RibbonDefinition.RibbonControl[2];
                ribbonControlArray3[0] = this._674;
                ribbonControlArray3[1] = this._696;
                box.Items = ribbonControlArray3;
                ribbonBuilder3._672 = box;
                RibbonTrace.At(375);
                // Read in Part75 as the SuperTip of the "Mean and Central Moments" button.
                this._762 = new FormattedStringDefinition()
                {
                    StringOnly = "Show descriptive statistics – mean, variance, standard deviation, skewness, and kurtosis."
                };
            }

            /// <summary>
            /// Builds the three descriptive-table buttons, each with its own Action and the shared
            /// Activate "Descriptives.Descriptives". Reads _762 from the end of Part74, so Part74
            /// has to run first.
            /// </summary>
            internal void Part75()
            {
                RibbonTrace.At(376);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // No Value is set on any of these three buttons. They are told apart by Action
                // alone, unlike the Distribution buttons that share an Action and differ by Value.
                string str = "CreateMomentsTable";
                button.Action = str;
                string str2 = "Descriptives.Descriptives";
                button.Activate = str2;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Mean and Central Moments";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._762;
                ribbonBuilder._760 = button;
                RibbonTrace.At(377);
                this._766 = new FormattedStringDefinition()
                {
                    StringOnly = "Show descriptive statistics – minimum, maximum, median, and quartiles."
                };
                RibbonTrace.At(378);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str3 = "CreateMedianQuartilesTable";
                button2.Action = str3;
                string str4 = "Descriptives.Descriptives";
                button2.Activate = str4;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Median and Quartiles";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._766;
                ribbonBuilder2._764 = button2;
                RibbonTrace.At(379);
                // Tooltip for the Quantiles button created two steps later in this method.
                this._770 = new FormattedStringDefinition()
                {
                    StringOnly = "Show descriptive statistics - quantiles."
                };
                RibbonTrace.At(380);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                RibbonDefinition.RibbonButton button3 = new RibbonDefinition.RibbonButton();
                string str5 = "CreateQuantilesTable";
                button3.Action = str5;
                string str6 = "Descriptives.Descriptives";
                button3.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button3).Label = "Quantiles";
                ((RibbonDefinition.RibbonInteractiveControl) button3).SuperTip = this._770;
                ribbonBuilder3._768 = button3;
            }

            /// <summary>
            /// Builds the Normal plot gallery from items in _800 with _810 as its single command.
            /// It wraps the gallery alone in a horizontal box, then adds the Shapiro-Wilk button
            /// for the normality menu assembled in Part82.
            /// </summary>
            internal void Part80()
            {
                RibbonTrace.At(401);
                this._814 = new FormattedStringDefinition()
                {
                    StringOnly = "Plot the observed values against the theoretical normal distribution to visualize the extent to which the variable is normally distributed."
                };
                RibbonTrace.At(402);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonGallery gallery = new RibbonDefinition.RibbonGallery();
                // Both _800 and _810 are read here and must be assigned before this method runs.
                RibbonDefinition.RibbonGallery.RibbonGalleryItems ribbonControlArray1 = this._800;
                gallery.Items = ribbonControlArray1;
                RibbonDefinition.RibbonControl[] ribbonControlArray2 = new RibbonDefinition.RibbonControl[1];
                ribbonControlArray2[0] = this._810;
                gallery.Commands = ribbonControlArray2;
                string str1 = "Normal";
                ((RibbonDefinition.RibbonInteractiveControl) gallery).Label = str1;
                ((RibbonDefinition.RibbonInteractiveControl) gallery).SuperTip = this._814;
                ((RibbonDefinition.RibbonInteractiveControl) gallery).Image = "NormalPlot";
                ribbonBuilder._798 = gallery;
                RibbonTrace.At(403);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                // A horizontal box with a single item, the Normal gallery _798 set just above.
                RibbonDefinition.RibbonBox box = new RibbonDefinition.RibbonBox();
                box.Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
                box.Layout = RibbonDefinition.RibbonBox.Layouts.Default;
                RibbonDefinition.RibbonControl[] ribbonControlArray3 = new RibbonDefinition.RibbonControl[1];
                ribbonControlArray3[0] = this._798;
                box.Items = ribbonControlArray3;
                ribbonBuilder2._796 = box;
                RibbonTrace.At(404);
                // The "≤ 5000" sample size appears only in the tooltip text. Nothing in this code
                // checks or limits sample size.
                this._822 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality when the sample size ≤ 5000."
                };
                RibbonTrace.At(405);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // Three buttons share the CreateNormalityTest Action and Activate
                // "Normality.HypothesisTest". The Value strings "ShapiroWilk", "AndersonDarling"
                // and "KolmogorovSmirnov" distinguish them.
                string str2 = "CreateNormalityTest";
                button.Action = str2;
                string str3 = "ShapiroWilk";
                button.Value = str3;
                string str4 = "Normality.HypothesisTest";
                button.Activate = str4;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Shapiro-Wilk";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._822;
                ribbonBuilder3._820 = button;
            }

            /// <summary>
            /// Builds the Anderson-Darling and Kolmogorov-Smirnov buttons and the tooltip _832 for
            /// the Test Normality menu that Part82 assembles.
            /// </summary>
            internal void Part81()
            {
                RibbonTrace.At(406);
                this._826 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the distribution is normal.\r\n\r\nA powerful test that detects most departures from normality."
                };
                RibbonTrace.At(407);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                string str = "CreateNormalityTest";
                button.Action = str;
                string str2 = "AndersonDarling";
                button.Value = str2;
                string str3 = "Normality.HypothesisTest";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Anderson-Darling";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._826;
                ribbonBuilder._824 = button;
                RibbonTrace.At(408);
                this._830 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the distribution is normal.\r\n\r\nMainly of historical interest and for educational use only."
                };
                RibbonTrace.At(409);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "CreateNormalityTest";
                button2.Action = str4;
                string str5 = "KolmogorovSmirnov";
                button2.Value = str5;
                string str6 = "Normality.HypothesisTest";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Kolmogorov-Smirnov";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._830;
                ribbonBuilder2._828 = button2;
                RibbonTrace.At(410);
                // _832 becomes the SuperTip of the menu in Part82, not of a button.
                this._832 = new FormattedStringDefinition()
                {
                    StringOnly = "Test if the distribution of the population the sample represents is Normal."
                };
            }

            /// <summary>
            /// Builds the Test Normality menu from the buttons made in Part80 and Part81 and wraps
            /// it in a vertical box. It then adds an unlabelled separator, a separator labelled
            /// "Location", and the Mean tooltip for Part83.
            /// </summary>
            internal void Part82()
            {
                RibbonTrace.At(411);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonMenu menu = new RibbonDefinition.RibbonMenu();
                // Three entries in display order: Shapiro-Wilk, Anderson-Darling,
                // Kolmogorov-Smirnov. Each field must already be set, since the array keeps the
                // references current at this moment.
                RibbonDefinition.RibbonControl[] ribbonControlArray = new RibbonDefinition.RibbonControl[3];
                ribbonControlArray[0] = this._820;
                ribbonControlArray[1] = this._824;
                ribbonControlArray[2] = this._828;
                menu.Items = ribbonControlArray;
                string str = "Test Normality";
                ((RibbonDefinition.RibbonInteractiveControl) menu).Label = str;
                ((RibbonDefinition.RibbonInteractiveControl) menu).SuperTip = this._832;
                ((RibbonDefinition.RibbonInteractiveControl) menu).Image = "TestNormality";
                ribbonBuilder._818 = menu;
                RibbonTrace.At(412);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonBox box = new RibbonDefinition.RibbonBox();
                // Vertical style, unlike the horizontal boxes built in Part74 and Part80.
                box.Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical;
                box.Layout = RibbonDefinition.RibbonBox.Layouts.Default;
                RibbonDefinition.RibbonControl[] ribbonControlArray1 = new RibbonDefinition.RibbonControl[1];
                ribbonControlArray1[0] = this._818;
                box.Items = ribbonControlArray1;
                ribbonBuilder2._816 = box;
                RibbonTrace.At(413);
                this._834 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(414);
                // Same chained pattern as _636: the field and the local point to one separator, so
                // the "Location" label set next is visible through _840.
                RibbonDefinition.RibbonSeparator separator = this._840 = new RibbonDefinition.RibbonSeparator();
                string str1 = "Location";
                separator.Label = str1;
                RibbonTrace.At(415);
                this._844 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the mean."
                };
            }

            /// <summary>
            /// Builds a second set of Mean, Median and Hodges-Lehmann buttons with the same Values,
            /// Activate strings and tooltip texts as Part63. The tooltip texts are held in separate
            /// FormattedStringDefinition objects (_844, _848, _852).
            /// </summary>
            internal void Part83()
            {
                RibbonTrace.At(416);
                Initialisation.RibbonBuilder ribbonBuilder = this;
                RibbonDefinition.RibbonButton button = new RibbonDefinition.RibbonButton();
                // The Action lacks the "Distribution." prefix used in Part63. This string is the
                // only button setting here that differs from Part63's buttons.
                string str = "CreateLocationParameterEstimate";
                button.Action = str;
                string str2 = "Mean";
                button.Value = str2;
                string str3 = "Location";
                button.Activate = str3;
                ((RibbonDefinition.RibbonInteractiveControl) button).Label = "Mean";
                ((RibbonDefinition.RibbonInteractiveControl) button).SuperTip = this._844;
                ribbonBuilder._842 = button;
                RibbonTrace.At(417);
                this._848 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the median."
                };
                RibbonTrace.At(418);
                Initialisation.RibbonBuilder ribbonBuilder2 = this;
                RibbonDefinition.RibbonButton button2 = new RibbonDefinition.RibbonButton();
                string str4 = "CreateLocationParameterEstimate";
                button2.Action = str4;
                string str5 = "Median";
                button2.Value = str5;
                string str6 = "Location";
                button2.Activate = str6;
                ((RibbonDefinition.RibbonInteractiveControl) button2).Label = "Median";
                ((RibbonDefinition.RibbonInteractiveControl) button2).SuperTip = this._848;
                ribbonBuilder2._846 = button2;
                RibbonTrace.At(419);
                this._852 = new FormattedStringDefinition()
                {
                    StringOnly = "Estimate the pseudo-median.\r\n\r\nThe pseudo-median is equivalent to the mean/median when the distribution is symmetric."
                };
                RibbonTrace.At(420);
                Initialisation.RibbonBuilder ribbonBuilder3 = this;
                RibbonDefinition.RibbonButton button3 = new RibbonDefinition.RibbonButton();
                string str7 = "CreateLocationParameterEstimate";
                button3.Action = str7;
                string str8 = "HodgesLehmannLocationShift";
                button3.Value = str8;
                string str9 = "Location";
                button3.Activate = str9;
                ((RibbonDefinition.RibbonInteractiveControl) button3).Label = "Hodges-Lehmann Pseudo-Median";
                ((RibbonDefinition.RibbonInteractiveControl) button3).SuperTip = this._852;
                // _850 is the last field assigned in these methods.
                ribbonBuilder3._850 = button3;
            }
        }
    }
}
