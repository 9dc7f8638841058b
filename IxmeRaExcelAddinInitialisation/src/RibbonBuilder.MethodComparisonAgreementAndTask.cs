/*
 * Builds, step by step, the ribbon controls for a method comparison context, then starts those for
 * a measurement system analysis, storing every control in a field of the builder. Each PartNNN
 * method creates tooltips, buttons, separators, menus, boxes and groups. Later methods place the
 * fields set by earlier ones into Items arrays, so the methods must run in ascending order.
 * Part367 completes the method comparison definition by nesting two groups in a task and the task
 * in a RibbonDefinition bound to the MethodComparisonAnalysisController type. Before each
 * assignment, RibbonTrace.At receives a number one higher than the call before it, running from
 * 1801 to 1860.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Ribbon

        sealed partial class RibbonBuilder {
            internal void Part360() {
                RibbonTrace.At(1801);
                // The press button's label is Comparability, while its Action names a PredictY
                // task; the Action string is what the control carries, whatever the label says.
                _3614 = new RibbonPressButton() { Action = "RemovePredictYTask", Label = "Comparability" };
                RibbonTrace.At(1802);
                _3616 = new RibbonSeparator();
                RibbonTrace.At(1803);
                // The tooltip must exist before the button below, because the initializer reads
                // _3620 at that moment; swapping the two lines would attach null.
                _3620 = new FormattedStringDefinition { StringOnly = "Reset the analysis to the saved defaults." };
                RibbonTrace.At(1804);
                _3618 = new RibbonButton() { Action = "ResetDefaultTasks", Label = "Reset", SuperTip = _3620 };
                RibbonTrace.At(1805);
                // This tooltip is not used by anything here; Part361 attaches it to the Tasks
                // menu, so Part360 must run before Part361.
                _3622 = new FormattedStringDefinition { StringOnly = "Remove plots, estimators and tests from the analysis." };
            }
            internal void Part361() {
                RibbonTrace.At(1806);
                // The Items array holds the references the fields contain right now, so _3610
                // through _3618 must already be assigned; a field set later would stay null in the
                // array. The listed order is the order of the menu's entries.
                _3608 = new RibbonMenu() {
                    Items = new RibbonControl[] {
                        _3610, _3612, _3614, _3616, _3618
                    },
                    Label = "Tasks",
                    SuperTip = _3622,
                    Image = "Tasks",
                };
                RibbonTrace.At(1807);
                // A Normal-style vertical box whose only item is the Tasks menu; it becomes the
                // last control of the group below.
                _3606 = new RibbonBox() {
                    Style = RibbonBox.BoxStyles.Normal,
                    Layout = RibbonBox.Layouts.Vertical,
                    Items = new RibbonControl[] {
                        _3608
                    },
                };
                RibbonTrace.At(1808);
                // Collects thirteen controls into the first group of the task. _3606 was set just
                // above, and the other fields must have been set by earlier parts; any still null
                // would enter the array as null.
                _3480 = new RibbonGroup() {
                    AutoScale = true,
                    Items = new RibbonControl[] {
                        _3482, _3488, _3494, _3508, _3510, _3548, _3558, _3572, _3574, _3588, _3590, _3604, _3606
                    },
                    Image = "",
                };
                RibbonTrace.At(1809);
                _3630 = new FormattedStringDefinition() {
                    StringOnly = "Plot Bangdiwala agreement chart to assess agreement."
                };
                RibbonTrace.At(1810);
                // Several buttons here share the Activate value "Agreement" (this plot, P
                // Observed, Kappa, Weighted Kappa and Test Hypothesis), while their Action strings
                // differ.
                _3628 = new RibbonButton() { Action = "CreateAgreementPlot", Activate = "Agreement", Label = "Agreement", SuperTip = _3630,
                    Image = "AgreementPlot2x2",
                };
            }
            internal void Part362() {
                RibbonTrace.At(1811);
                // Opens the second group's content; this box is the first item of _3624, built in
                // Part367.
                _3626 = new RibbonBox() {
                    Style = RibbonBox.BoxStyles.Normal,
                    Layout = RibbonBox.Layouts.Vertical,
                    Items = new RibbonControl[] {
                        _3628
                    },
                };
                RibbonTrace.At(1812);
                _3636 = new FormattedStringDefinition() {
                    StringOnly = "Show the frequency distribution of the pairs – frequencies and relative frequencies. "
                };
                RibbonTrace.At(1813);
                // Activate uses the dotted value "Frequencies.ContingencyTable", while the
                // Proportions button below uses plain "Frequencies".
                _3634 = new RibbonButton() { Action = "CreateContingencyTable", Activate = "Frequencies.ContingencyTable", Label = "Contingency Table", SuperTip = _3636, };
                RibbonTrace.At(1814);
                _3640 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the positive / negative agreement."
                };
                RibbonTrace.At(1815);
                _3638 = new RibbonButton() { Action = "CreateNPAPPA", Activate = "Frequencies", Label = "Proportions", SuperTip = _3640 };
            }
            internal void Part363() {
                RibbonTrace.At(1816);
                // A Large-style box that stacks the two frequency buttons, Contingency Table and
                // then Proportions.
                _3632 = new RibbonBox() {
                    Style = RibbonBox.BoxStyles.Large,
                    Layout = RibbonBox.Layouts.Vertical,
                    Items = new RibbonControl[] {
                        _3634, _3638
                    },
                };
                RibbonTrace.At(1817);
                _3642 = new RibbonSeparator();
                RibbonTrace.At(1818);
                _3650 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the agreement using overall proportion observed."
                };
                RibbonTrace.At(1819);
                // The three estimate buttons share the Action "CreateParameterEstimate" and differ
                // only in Value ("PObserved", "Kappa", "WeightedKappa"), so Value alone tells them
                // apart.
                _3648 = new RibbonButton() { Action = "CreateParameterEstimate", Value = "PObserved", Activate = "Agreement", Label = "P Observed", SuperTip = _3650 };
                RibbonTrace.At(1820);
                // This separator goes between P Observed and the two Kappa entries of the Estimate
                // menu.
                _3652 = new RibbonSeparator();
            }
            internal void Part364() {
                RibbonTrace.At(1821);
                _3656 = new FormattedStringDefinition() {
                    StringOnly =
                        "Estimate the chance corrected agreement using Cohen’s Kappa statistic."
                };
                RibbonTrace.At(1822);
                _3654 = new RibbonButton() { Action = "CreateParameterEstimate", Value = "Kappa", Activate = "Agreement", Label = "Kappa", SuperTip = _3656 };
                RibbonTrace.At(1823);
                _3660 = new FormattedStringDefinition() {
                    StringOnly =
                        "Estimate the chance corrected agreement using Cohen’s weighted Kappa statistic that reflects the seriousness of the disagreement."
                };
                RibbonTrace.At(1824);
                _3658 =
                    new RibbonButton() { Action = "CreateParameterEstimate", Value = "WeightedKappa", Activate = "Agreement", Label = "Weighted Kappa", SuperTip = _3660 };
                RibbonTrace.At(1825);
                // Unlike the two Tasks menus, this menu gets no SuperTip, only a label and an
                // image.
                _3646 = new RibbonMenu() {
                    Items = new RibbonControl[] {
                        _3648, _3652, _3654, _3658
                    },
                    Label = "Estimate",
                    Image = "Estimator",
                };
            }
            internal void Part365() {
                RibbonTrace.At(1826);
                _3664 = new FormattedStringDefinition() {
                    StringOnly = "Test if the two methods are in agreement."
                };
                RibbonTrace.At(1827);
                _3662 = new RibbonButton() {
                    Action = "TestHypothesis",
                    Activate = "Agreement",
                    Label = "Test Hypothesis",
                    SuperTip = _3664,
                    Image = "TestHypothesis",
                };
                RibbonTrace.At(1828);
                // Pairs the Estimate menu with the Test Hypothesis button in one Large vertical
                // box. Both fields were set earlier in Part364 and just above.
                _3644 = new RibbonBox() {
                    Style = RibbonBox.BoxStyles.Large,
                    Layout = RibbonBox.Layouts.Vertical,
                    Items = new RibbonControl[] {
                        _3646, _3662
                    },
                };
                RibbonTrace.At(1829);
                _3666 = new RibbonSeparator();
                RibbonTrace.At(1830);
                // Starts the second Tasks menu. Each press button names, through its Action, one
                // task kind to remove, here Frequencies and then Agreement.
                _3672 = new RibbonPressButton() { Action = "RemoveFrequenciesTask", Label = "Frequencies" };
            }
            internal void Part366() {
                RibbonTrace.At(1831);
                _3674 = new RibbonPressButton() { Action = "RemoveAgreementTask", Label = "Agreement" };
                RibbonTrace.At(1832);
                _3676 = new RibbonSeparator();
                RibbonTrace.At(1833);
                _3680 = new FormattedStringDefinition { StringOnly = "Reset the analysis to the saved defaults." };
                RibbonTrace.At(1834);
                // Same Action and text as the Reset button in Part360, but a new button and a new
                // tooltip object, so each Tasks menu refers to its own instances.
                _3678 = new RibbonButton() { Action = "ResetDefaultTasks", Label = "Reset", SuperTip = _3680 };
                RibbonTrace.At(1835);
                _3682 = new FormattedStringDefinition { StringOnly = "Remove plots, estimators and tests from the analysis." };
            }
            internal void Part367() {
                RibbonTrace.At(1836);
                // The second Tasks menu has four entries: two remove buttons, a separator, and
                // Reset.
                _3670 = new RibbonMenu() {
                    Items = new RibbonControl[] {
                        _3672, _3674, _3676, _3678
                    },
                    Label = "Tasks",
                    SuperTip = _3682,
                    Image = "Tasks",
                };
                RibbonTrace.At(1837);
                _3668 = new RibbonBox() {
                    Style = RibbonBox.BoxStyles.Normal,
                    Layout = RibbonBox.Layouts.Vertical,
                    Items = new RibbonControl[] {
                        _3670
                    },
                };
                RibbonTrace.At(1838);
                // The second group orders its six items as plot box, frequency box, separator,
                // estimate and test box, separator, and Tasks box. Unlike _3480, no Image is set.
                _3624 = new RibbonGroup() {
                    AutoScale = true,
                    Items = new RibbonControl[] {
                        _3626, _3632, _3642, _3644, _3666, _3668
                    },
                };
                RibbonTrace.At(1839);
                // The task reads both groups, _3480 from Part361 and _3624 just above, so both
                // must be built before this line.
                _3478 = new RibbonTask() {
                    Id = "Task",
                    Label = "Method Comparison",
                    Groups = new RibbonControl[] {
                        _3480, _3624
                    },
                };
                RibbonTrace.At(1840);
                // The definition takes _3372 as its controls, which must be assigned before this
                // point, and _3478 as its task. It is keyed by the Id "MethodComparison" and by
                // the controller type given as ContextType.
                _3370 = new RibbonDefinition() {
                    ContextType = typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController),
                    Id = "MethodComparison",
                    Controls = _3372,
                    Task = _3478,
                };
            }
            internal void Part368() {
                RibbonTrace.At(1841);
                // The measurement system analysis controls begin here, and every Action in this
                // section carries the "MSA." prefix.
                _3690 = new FormattedStringDefinition() {
                    StringOnly = "Evaluate the performance characteristics of a measurement system – trueness, precision, detection capability."
                };
                RibbonTrace.At(1842);
                // Unlike most buttons above, this one sets an Id as well as an Action and an
                // image.
                _3688 = new RibbonButton() {
                    Action = "MSA.CreateMSA",
                    Label = "MSA",
                    SuperTip = _3690,
                    Image = "MSA",
                    Id = "MSA",
                };
                RibbonTrace.At(1843);
                _3696 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the imprecision of a measurement system under specified conditions."
                };
                RibbonTrace.At(1844);
                _3694 = new RibbonButton() {
                    Action = "MSA.CreatePrecision",
                    Activate = "Precision",
                    Label = "Simple",
                    SuperTip = _3696
                };
                RibbonTrace.At(1845);
                // This text is the same as _3696, but it is a separate object; each of the four
                // precision buttons gets its own tooltip instance.
                _3700 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the imprecision of a measurement system under specified conditions."
                };
            }
            internal void Part369() {
                RibbonTrace.At(1846);
                // The four precision buttons share the Activate value "Precision" and differ in
                // Action: simple, 1 factor, 2 factors nested, 3 factors nested.
                _3698 = new RibbonButton() {
                    Action = "MSA.CreatePrecision1Factor",
                    Activate = "Precision",
                    Label = "1 Factor",
                    SuperTip = _3700
                };
                RibbonTrace.At(1847);
                _3704 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the imprecision of a measurement system under specified conditions."
                };
                RibbonTrace.At(1848);
                _3702 = new RibbonButton() {
                    Action = "MSA.CreatePrecision2Factors",
                    Activate = "Precision",
                    Label = "2 Factor Nested",
                    SuperTip = _3704
                };
                RibbonTrace.At(1849);
                _3708 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the imprecision of a measurement system under specified conditions."
                };
                RibbonTrace.At(1850);
                _3706 = new RibbonButton() {
                    Action = "MSA.CreatePrecision3Factors",
                    Activate = "Precision",
                    Label = "3 Factor Nested",
                    SuperTip = _3708
                };
            }
            internal void Part370() {
                RibbonTrace.At(1851);
                // Separates the four precision variants from the profile entry in the Precision
                // menu.
                _3710 = new RibbonSeparator();
                RibbonTrace.At(1852);
                _3714 = new FormattedStringDefinition() {
                    StringOnly = "Plot a profile of the imprecision across the measuring interval and fit a model to describe the relationship as a function of measurement magnitude."
                };
                RibbonTrace.At(1853);
                _3712 = new RibbonButton() {
                    Action = "MSA.CreatePrecisionProfile",
                    Activate = "PrecisionProfile",
                    Label = "Profile",
                    SuperTip = _3714,
                    Image = "PrecisionProfile",
                };
                RibbonTrace.At(1854);
                // A second separator sets the detection capability entry apart from the profile
                // entry.
                _3716 = new RibbonSeparator();
                RibbonTrace.At(1855);
                _3720 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the limit of detection of a measurement system."
                };
            }
            internal void Part371() {
                RibbonTrace.At(1856);
                // This button sets Id and Activate to the same string, "DetectionCapability",
                // which differs from its Action name "MSA.CreateLoD".
                _3718 = new RibbonButton() {
                    Action = "MSA.CreateLoD",
                    Activate = "DetectionCapability",
                    Label = "Detection Capability",
                    SuperTip = _3720,
                    Image = "LoD",
                    Id = "DetectionCapability",
                };
                RibbonTrace.At(1857);
                _3722 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the imprecision and limit of detection of a measurement system."
                };
                RibbonTrace.At(1858);
                // The eight entries come from Part368 through Part371, in the order they were
                // created, separators included. Because _3718 is assigned just above and the rest
                // in earlier parts, running the parts in order leaves no entry null.
                _3692 = new RibbonMenu() {
                    Items = new RibbonControl[] {
                        _3694, _3698, _3702, _3706, _3710, _3712, _3716, _3718
                    },
                    Label = "Precision",
                    SuperTip = _3722,
                    Image = "Precision",
                    Id = "Precision",
                };
                RibbonTrace.At(1859);
                _3726 = new FormattedStringDefinition() {
                    StringOnly = "Estimate the bias of a measurement system."
                };
                RibbonTrace.At(1860);
                // The trueness button uses "Bias" for its Id and image, "Trueness" for its label
                // and Activate value, and "MSA.CreateBias" for its Action.
                _3724 = new RibbonButton() {
                    Action = "MSA.CreateBias",
                    Activate = "Trueness",
                    Label = "Trueness",
                    SuperTip = _3726,
                    Image = "Bias",
                    Id = "Bias",
                };
            }
        }
        #pragma warning restore 1591

        #endregion
    }
}
