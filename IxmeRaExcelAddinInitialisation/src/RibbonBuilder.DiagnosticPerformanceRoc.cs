/*
 * Builds, step by step, a tree of ribbon controls for an Excel add-in: buttons with tooltip text,
 * separators, a drop-down menu, boxes, a group, a task and a ribbon definition bound to a
 * controller type. Each Part method creates objects, often in a local first, and stores them in
 * fields of the partial RibbonBuilder class, so later steps can reach them by field when they
 * assemble containers. The methods share state through those fields and must run in ascending
 * order: Part387 reads a tooltip stored by Part386, Part389 gathers controls stored from Part383
 * onward into one menu, and Part393 reads the tooltip stored at the end of Part392. Each step is
 * preceded by a RibbonTrace.At call whose number rises by one through the file, from 1916 to 1975.
 */
using IxmeRa.ExcelAddin.Excel.Ribbon;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation: Addin.IInitialisation
    {
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes one ribbon definition and then begins the items of the Diagnostic menu, so
            /// its two halves belong to different parts of the tree.
            /// </summary>
            internal void Part383() {
RibbonTrace.At(1916);
// The Items array copies the current value of _3816 when this line runs; if that field is still
// null here, the group holds a null entry, and a later reassignment of _3816 would not reach this
// group.
RibbonGroup _3815 = new RibbonGroup {
                                        AutoScale = true,
                                        Items = new RibbonControl[] { _3816 },
                                        Image = ""};
_3814 = _3815;
RibbonTrace.At(1917);
// The task's group list is fixed in this order: _3734 first, then the group just stored in _3814,
// so _3814 must be assigned before this line, as it is above.
RibbonTask _3733 = new RibbonTask {
                                     Groups = new RibbonControl[] { _3734, _3814 },
                                     Id = "Task"};
_3732 = _3733;
RibbonTrace.At(1918);
// Ties the ribbon to MeasurementSystemAnalysisController through ContextType and takes its task
// from _3732, which the previous step has just filled; reading the field before that step would
// leave Task without this task.
RibbonDefinition _3685 = new RibbonDefinition {
                             ContextType = typeof(global::IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController),
                             Id = "MSA",
                             Controls = _3686,
                             Task = _3732};
_3684 = _3685;
RibbonTrace.At(1919);
// Tooltip text is stored straight into a field, with no local, so the button built next can pass
// it as its SuperTip.
_3848 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Plot the distributions of two samples such as positive and negative subjects."};
RibbonTrace.At(1920);
// Action names the command to run and Activate a separate key; this button and the one built in
// Part390 share label, image and Activate but differ in Action, one with the DiagnosticPerformance
// prefix and one without.
RibbonButton _3847 = new RibbonButton {
                         Action = "DiagnosticPerformance.CreateFrequencyDistributionPlots",
                         Activate = "Descriptives",
                         Label = "Bi-Histogram",
                         SuperTip = _3848,
                         Image = "BiHistogram"};
_3846 = _3847;
            }
            /// <summary>
            /// Continues the menu items in the order Part389 lists them: a separator, the ROC Curve
            /// button, then the button for comparing independent ROC curves.
            /// </summary>
            internal void Part384() {
RibbonTrace.At(1921);
// A separator with no label; in the menu it sits between the Bi-Histogram button and the ROC Curve
// button.
_3850 = new RibbonSeparator();
RibbonTrace.At(1922);
_3854 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Plot the diagnostic accuracy of a test across the entire range of potential decision thresholds."};
RibbonTrace.At(1923);
RibbonButton _3853 = new RibbonButton {
                         Action = "DiagnosticPerformance.CreateDefaultROCTasks",
                         Activate = "AUC.ROCPlot",
                         Label = "ROC Curve",
                         SuperTip = _3854,
                         Image = "ROCPlot"};
_3852 = _3853;
RibbonTrace.At(1924);
_3858 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compare the diagnostic accuracy of a test, or many tests, applied to independent samples."};
RibbonTrace.At(1925);
// Shares Activate "AUC" with the correlated-curves button in Part385 but runs a different Action,
// so the two entries stay distinct commands.
RibbonButton _3857 = new RibbonButton {
                         Action = "DiagnosticPerformance.CompareIndependentROCCurves",
                         Activate = "AUC",
                         Label = "Compare ROC Curves",
                         SuperTip = _3858,
                         Image = ""};
_3856 = _3857;
            }
            /// <summary>
            /// Adds the last diagnostic-accuracy entries: the correlated ROC comparison, a
            /// separator and the binary sensitivity/specificity button.
            /// </summary>
            internal void Part385() {
RibbonTrace.At(1926);
_3862 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compare the diagnostic accuracy of many tests applied to the same samples."};
RibbonTrace.At(1927);
RibbonButton _3861 = new RibbonButton {
                         Action = "DiagnosticPerformance.ComparePairedROCCurves",
                         Activate = "AUC",
                         Label = "Compare Correlated ROC Curves",
                         SuperTip = _3862,
                         Image = ""};
_3860 = _3861;
RibbonTrace.At(1928);
_3864 = new RibbonSeparator();
RibbonTrace.At(1929);
_3868 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Estimate the sensitivity / specificity and other measures of diagnostic accuracy of a binary test (or a continuous test at a specific cut-off), or compare the diagnostic accuracy of two binary tests."};
RibbonTrace.At(1930);
// Activate is set to an empty string here, unlike the other menu buttons.
RibbonButton _3867 = new RibbonButton {
                         Action = "DiagnosticPerformance.CreateDefaultBinaryTasks",
                         Activate = "",
                         Label = "Binary (Sensitivity / Specificity)",
                         SuperTip = _3868,
                         Image = "MosaicPlot2x2"};
_3866 = _3867;
            }
            /// <summary>
            /// Opens the reference-interval section of the menu and stores the first of the five
            /// estimator tooltips, which Part387 then consumes.
            /// </summary>
            internal void Part386() {
RibbonTrace.At(1931);
// Unlike the other separators in this file, this one carries a label, which marks where the
// reference-interval entries start among the menu's items.
_3870 = new RibbonSeparator {
                 Label = "Reference Interval"};
RibbonTrace.At(1932);
_3874 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Plot the distribution of a sample."};
RibbonTrace.At(1933);
RibbonButton _3873 = new RibbonButton {
                         Action = "ReferenceInterval.CreateDefaultTasks",
                         Activate = "Descriptives",
                         Label = "Histogram",
                         SuperTip = _3874,
                         Image = "Histogram1"};
_3872 = _3873;
RibbonTrace.At(1934);
_3876 = new RibbonSeparator();
RibbonTrace.At(1935);
// Stored at the end of this method but read only by the first button in Part387, so Part386 must
// run before Part387.
_3880 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compute the reference limits using a non-parametric quantile estimator."};
            }
            /// <summary>
            /// Builds three estimator buttons that share one Action and differ only in Value, label
            /// and tooltip.
            /// </summary>
            internal void Part387() {
RibbonTrace.At(1936);
// Value selects the estimator: the five buttons built here and in Part388 all call
// ReferenceInterval.CreateIntervalEstimate and pass Quantile, HarrellDavisQuantile,
// BootstrapQuantile, BiweightQuantile or NormalQuantile through this property.
RibbonButton _3879 = new RibbonButton {
                         Action = "ReferenceInterval.CreateIntervalEstimate",
                         Value = "Quantile",
                         Activate = "ReferenceInterval",
                         Label = "Quantile",
                         SuperTip = _3880};
_3878 = _3879;
RibbonTrace.At(1937);
_3884 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      // The "\r\n\r\n" pairs put a blank line between the description and the note
                      // in the tooltip text.
                      StringOnly = "Compute the reference limits using the Harrell-Davis non-parametric quantile estimator.\r\n\r\nNote that the Harrell-Davis quantile estimator is the limit of a bootstrap average of the (N+1)p quantile as the number of bootstrap samples becomes infinitely large."};
RibbonTrace.At(1938);
RibbonButton _3883 = new RibbonButton {
                         Action = "ReferenceInterval.CreateIntervalEstimate",
                         Value = "HarrellDavisQuantile",
                         Activate = "ReferenceInterval",
                         Label = "Harrell-Davis Quantile",
                         SuperTip = _3884};
_3882 = _3883;
RibbonTrace.At(1939);
_3888 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compute the reference limits using a bootstrapped non-parametric quantile estimator."};
RibbonTrace.At(1940);
RibbonButton _3887 = new RibbonButton {
                         Action = "ReferenceInterval.CreateIntervalEstimate",
                         Value = "BootstrapQuantile",
                         Activate = "ReferenceInterval",
                         Label = "Bootstrap Quantile",
                         SuperTip = _3888};
_3886 = _3887;
            }
            /// <summary>
            /// Adds the last two estimator buttons and the separator that splits them from the
            /// Transference entry.
            /// </summary>
            internal void Part388() {
RibbonTrace.At(1941);
_3892 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      // Each "\r\n\r\n" pair starts a new paragraph, here separating the estimator
                      // name from its symmetry assumption.
                      StringOnly = "Compute the reference limits using Horn's biweight prediction interval estimator.\r\n\r\nAssumes the distribution is symmetric, has been transformed to symmetry, or forced to symmetry by reflection around the median."};
RibbonTrace.At(1942);
RibbonButton _3891 = new RibbonButton {
                         Action = "ReferenceInterval.CreateIntervalEstimate",
                         Value = "BiweightQuantile",
                         Activate = "ReferenceInterval",
                         Label = "Biweight Quantile",
                         SuperTip = _3892};
_3890 = _3891;
RibbonTrace.At(1943);
_3896 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compute the reference limits using the Normal quantile estimator.\r\n\r\nAssumes the distribution is Normal."};
RibbonTrace.At(1944);
RibbonButton _3895 = new RibbonButton {
                         Action = "ReferenceInterval.CreateIntervalEstimate",
                         Value = "NormalQuantile",
                         Activate = "ReferenceInterval",
                         Label = "Normal Quantile",
                         SuperTip = _3896};
_3894 = _3895;
RibbonTrace.At(1945);
_3898 = new RibbonSeparator();
            }
            /// <summary>
            /// Finishes the Diagnostic menu, wraps it in a box and stores the box; every control
            /// listed in the menu must already be in its field before this method runs.
            /// </summary>
            internal void Part389() {
RibbonTrace.At(1946);
_3902 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compute the reference limits by transference from an existing measurement procedure, or another laboratory."};
RibbonTrace.At(1947);
RibbonButton _3901 = new RibbonButton {
                         Action = "ReferenceInterval.CreateTransferInterval",
                         Activate = "Transference",
                         Label = "Transference",
                         SuperTip = _3902};
_3900 = _3901;
RibbonTrace.At(1948);
_3904 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      // Four line breaks in a row leave a wider gap between the two halves of this
                      // menu tooltip than the single blank line used in the button tooltips.
                      StringOnly = "Describe the diagnostic accuracy of a test, compare the diagnostic accuracy of many tests, and find the optimal decision threshold.\r\n\r\n\r\n\r\nOr estimate the interval that a proportion of the reference distribution is expected to lie between."};
RibbonTrace.At(1949);
// Lists 17 items in display order: nine diagnostic-accuracy entries (four of them separators),
// then the labelled separator _3870 and seven reference-interval entries. Each array slot copies
// the field's value at this moment, so a field filled after this line would not appear in the
// menu.
RibbonMenu _3845 = new RibbonMenu {
                       Items = new RibbonControl[] { _3846, _3850, _3852, _3856, _3860, _3864, _3866, _3870, _3872, _3876, _3878, _3882, _3886, _3890, _3894, _3898, _3900 },
                       Label = "Diagnostic",
                       SuperTip = _3904,
                       Image = "DiagnosticPerformance",
                       Id = "CombinedMenu"};
_3844 = _3845;
RibbonTrace.At(1950);
// Places the menu alone in a box with Normal style and Vertical layout, stored in _3842 for use by
// a later step.
RibbonBox _3843 = new RibbonBox {
                      Style = RibbonBox.BoxStyles.Normal,
                      Layout = RibbonBox.Layouts.Vertical,
                      Items = new RibbonControl[] { _3844 }};
_3842 = _3843;
            }
            /// <summary>
            /// Starts a second set of controls whose Action names carry no DiagnosticPerformance or
            /// ReferenceInterval prefix, unlike the menu items above.
            /// </summary>
            internal void Part390() {
RibbonTrace.At(1951);
_3914 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Plot the distributions of the two samples."};
RibbonTrace.At(1952);
RibbonButton _3913 = new RibbonButton {
                         Action = "CreateFrequencyDistributionPlots",
                         Activate = "Descriptives",
                         Label = "Bi-Histogram",
                         SuperTip = _3914,
                         Image = "BiHistogram"};
_3912 = _3913;
RibbonTrace.At(1953);
// A one-item box, the same pattern used for the ROC button in Part392.
RibbonBox _3911 = new RibbonBox {
                      Style = RibbonBox.BoxStyles.Normal,
                      Layout = RibbonBox.Layouts.Vertical,
                      Items = new RibbonControl[] { _3912 }};
_3910 = _3911;
RibbonTrace.At(1954);
_3920 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Show the sensitivity and specificity for all potential decision thresholds."};
RibbonTrace.At(1955);
// First of three table buttons with Activate "Descriptives"; Part391 places all three in one box.
RibbonButton _3919 = new RibbonButton {
                         Action = "CreateSensitivitySpecificityTable",
                         Activate = "Descriptives",
                         Label = "Sensitivity / Specificity",
                         SuperTip = _3920};
_3918 = _3919;
            }
            /// <summary>
            /// Builds the likelihood-ratio and predictive-value buttons, then boxes them with the
            /// sensitivity/specificity button from Part390.
            /// </summary>
            internal void Part391() {
RibbonTrace.At(1956);
_3924 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Show positive and negative likelihood ratios for all potential decision thresholds."};
RibbonTrace.At(1957);
RibbonButton _3923 = new RibbonButton {
                         Action = "CreateLikelihoodRatioTable",
                         Activate = "Descriptives",
                         Label = "Likelihood Ratio",
                         SuperTip = _3924};
_3922 = _3923;
RibbonTrace.At(1958);
_3928 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Show positive and negative predictive values for all potential decision thresholds."};
RibbonTrace.At(1959);
RibbonButton _3927 = new RibbonButton {
                         Action = "CreatePredictiveValueTable",
                         Activate = "Descriptives",
                         Label = "Predictive Value",
                         SuperTip = _3928};
_3926 = _3927;
RibbonTrace.At(1960);
// Only box in this file with the ValueAndLabelOnBottom style; its items run top to bottom in the
// order _3918, _3922, _3926, which must all be set before this line.
RibbonBox _3925 = new RibbonBox {
                      Style = RibbonBox.BoxStyles.ValueAndLabelOnBottom,
                      Layout = RibbonBox.Layouts.Vertical,
                      Items = new RibbonControl[] { _3918, _3922, _3926 }};
_3916 = _3925;
            }
            /// <summary>
            /// Adds a separator, a one-item box for the ROC button, and the tooltip that the first
            /// button of Part393 reads.
            /// </summary>
            internal void Part392() {
RibbonTrace.At(1961);
_3930 = new RibbonSeparator();
RibbonTrace.At(1962);
_3936 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Plot the diagnostic accuracy of a test across the entire range of possible decision thresholds."};
RibbonTrace.At(1963);
// Activate "AUC" here; the AUC buttons in Part393 and Part394 use longer dotted keys under the
// same "AUC" prefix.
RibbonButton _3935 = new RibbonButton {
                         Action = "CreateROCPlot",
                         Activate = "AUC",
                         Label = "ROC",
                         SuperTip = _3936,
                         Image = "ROCPlot"};
_3934 = _3935;
RibbonTrace.At(1964);
RibbonBox _3933 = new RibbonBox {
                      Style = RibbonBox.BoxStyles.Normal,
                      Layout = RibbonBox.Layouts.Vertical,
                      Items = new RibbonControl[] { _3934 }};
_3932 = _3933;
RibbonTrace.At(1965);
// Stored here and read by the Estimate AUC button at the start of Part393, so Part392 must run
// first.
_3942 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Estimate the area under the ROC curve."};
            }
            /// <summary>
            /// Builds the AUC estimate, comparison and no-discrimination test buttons, each stored
            /// in its own field and not yet placed in any container.
            /// </summary>
            internal void Part393() {
RibbonTrace.At(1966);
RibbonButton _3941 = new RibbonButton {
                         Action = "CreateAUCParameterEstimate",
                         Activate = "AUC.ParameterEstimate",
                         Label = "Estimate AUC",
                         SuperTip = _3942,
                         Image = "Estimator"};
_3940 = _3941;
RibbonTrace.At(1967);
_3946 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Compare the areas under two ROC curves."};
RibbonTrace.At(1968);
RibbonButton _3945 = new RibbonButton {
                         Action = "CompareAUCs",
                         Activate = "AUC.Comparisons",
                         Label = "Compare",
                         SuperTip = _3946,
                         Image = "Compare"};
_3944 = _3945;
RibbonTrace.At(1969);
_3952 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      // The 0.5 in the tooltip is the AUC value the test is compared against.
                      StringOnly = "Test if the AUC of a diagnostic test is greater than 0.5 (no discrimination)."};
RibbonTrace.At(1970);
RibbonButton _3951 = new RibbonButton {
                         Action = "TestAUC",
                         Activate = "AUC.HypothesisTest",
                         Label = "No discrimation",
                         SuperTip = _3952};
_3950 = _3951;
            }
            /// <summary>
            /// Builds a separator and the equality and equivalence test buttons; both buttons share
            /// one Activate key and differ in Action.
            /// </summary>
            internal void Part394() {
RibbonTrace.At(1971);
_3954 = new RibbonSeparator();
RibbonTrace.At(1972);
_3958 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Test if the AUC of two diagnostic tests differs."};
RibbonTrace.At(1973);
// Shares Activate "AUC.Comparison.HypothesisTest" with the Equivalence button; only the Action
// tells the two commands apart.
RibbonButton _3957 = new RibbonButton {
                         Action = "TestAUCEquality",
                         Activate = "AUC.Comparison.HypothesisTest",
                         Label = "Equality",
                         SuperTip = _3958};
_3956 = _3957;
RibbonTrace.At(1974);
_3962 = new global::IxmeRa.Stdlib.FormattedStringDefinition {
                      StringOnly = "Test if the AUC of two diagnostic tests are equivalent."};
RibbonTrace.At(1975);
// Last step of the file; the button is stored in _3960 and, like the others in Part393 and
// Part394, is not added to any container within these methods.
RibbonButton _3961 = new RibbonButton {
                         Action = "TestAUCEquivalence",
                         Activate = "AUC.Comparison.HypothesisTest",
                         Label = "Equivalence",
                         SuperTip = _3962};
_3960 = _3961;
            }
        }
    }
}
