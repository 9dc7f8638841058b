/*
 * Builds the report definition objects for the linearity, fit-model and detection parts of a
 * report: notes, columns, rows, tables, sections and a chart plot. Each PartNN method assigns
 * builder fields, and later parts gather fields set by earlier parts into arrays. An array stores
 * the field values at that moment, so running the methods in ascending order is what lets every
 * container hold finished objects rather than nulls. Visible and SelectorAppliesWhen condition
 * strings, together with Selector and the notes' SelectorIndex, let complementary columns, rows,
 * tables and sections replace one another. Which ones show depends on the fit type, the hypothesis
 * set, the Bonferroni setting and the estimator choices.
 */
using ReportDefinition = IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the plain p-value column of the non-linear estimates table. Its Notes array
            /// copies the current values of _90646 and _90648, so both must be assigned before this
            /// runs. A field that is still null here stays null in the array, even if it is set
            /// later.
            /// </summary>
            internal void Part64()
            {
                // Notes with SelectorIndex 0 carry the do-not-reject wording and those with index
                // 1 the reject wording. Visible then keeps only the pair that matches the
                // Bonferroni setting; with the correction on, both the familywise and the
                // individual level are quoted.
                _90650 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
                _90652 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} significance level.", Visible = "!HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
                _90654 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", Visible = "!HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
                // Visible on HypothesesIndex==0 makes this column the alternative to the TOST
                // column from Part65, which needs HypothesesIndex==1, so for any one index at most
                // one of the two shows. Significance styling is skipped when p is NaN or no
                // significance level is specified.
                _90644 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "Test.p",
                    Visible = "HypothesisTest.HypothesesIndex==0",
                    Notes = new ReportDefinition.Table.Note[] { _90646, _90648, _90650, _90652, _90654 },
                    StylesMapName = "Significance",
                    Selector = "HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // The hypotheses placeholder fills this note. It has no Visible or SelectorIndex,
                // and Part65 puts it first in the TOST column's notes.
                _90658 = new ReportDefinition.Table.Note { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
            }

            /// <summary>
            /// Builds the TOST p-value column. It reads _90658 from Part64, so Part64 must run
            /// first.
            /// </summary>
            internal void Part65()
            {
                // Same four-way split as the plain p-value notes. For example, with
                // BonferroniCorrection true, _90660 gives the reject wording and _90662 the
                // do-not-reject wording, while _90664 and _90666 are hidden.
                _90660 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
                _90662 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} familywise ({HypothesisTest.SignificanceLevelIndividual} individual) significance level.", Visible = "HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
                _90664 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favor of the alternative at the {HypothesisTest.SignificanceLevel} significance level.", Visible = "!HypothesisTest.BonferroniCorrection", SelectorIndex = 1 };
                _90666 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", Visible = "!HypothesisTest.BonferroniCorrection", SelectorIndex = 0 };
                // Reads the same Test.p and the same selector as the plain column, but maps styles
                // through AltSignificance instead of Significance.
                _90656 = new ReportDefinition.Table.Column
                {
                    Label = "TOST p-value",
                    Value = "Test.p",
                    Visible = "HypothesisTest.HypothesesIndex==1",
                    Notes = new ReportDefinition.Table.Note[] { _90658, _90660, _90662, _90664, _90666 },
                    StylesMapName = "AltSignificance",
                    Selector = "HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
            }

            /// <summary>
            /// Assembles the estimates table for non-linear fits from thirteen columns set here and
            /// in earlier parts. Part64 and Part65 must already have set _90644 and _90656.
            /// </summary>
            internal void Part66()
            {
                // Fit.FitType!=Linear is the exact complement of the Visible condition on the
                // table from Part68, so exactly one estimates table shows for a given fit type.
                _90614 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _90616, _90618, _90620, _90622, _90624, _90626, _90632, _90636, _90638, _90640, _90642, _90644, _90656 },
                    Value = "Estimates",
                    Visible = "Fit.FitType!=Linear"
                };
                // The three level columns split on ByValue and HasKnownValue. With ByValue==Known,
                // only this column shows. With ByValue==Relative and HasKnownValue true, only the
                // assigned-value column shows. With HasKnownValue false, the relative value shows
                // instead, plus the expected value unless Fit.XData is RelativeValue.
                _90670 = new ReportDefinition.Table.Column { Label = "{Model.By.Quantity.FullName}", Value = "Level.AssignedValue", Visible = "ByValue==Known", Format = "Model.By.Quantity.Format" };
                _90672 = new ReportDefinition.Table.Column { Label = "Assigned value", Value = "Level.AssignedValue", Visible = "ByValue!=Known and HasKnownValue", Format = "VariablePlus1DP" };
                _90674 = new ReportDefinition.Table.Column { Label = "{Model.By.Quantity.FullName}", Value = "Level.RelativeValue", Visible = "ByValue==Relative and !HasKnownValue", Format = "Model.By.Quantity.Format" };
                _90676 = new ReportDefinition.Table.Column { Label = "Expected value", Value = "Level.ExpectedValue", Visible = "ByValue==Relative and !HasKnownValue and Fit.XData!=RelativeValue", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Starts the columns of the linear-fit estimates table: the mean, the linear fit
            /// value, nonlinearity with its allowable check, and the CI without Bonferroni
            /// correction.
            /// </summary>
            internal void Part67()
            {
                _90678 = new ReportDefinition.Table.Column { Label = "Mean", Value = "Difference.Y1", Format = "VariablePlus1DP" };
                _90680 = new ReportDefinition.Table.Column { Label = "Linear fit", Value = "Difference.Y0", Format = "VariablePlus1DP" };
                // This is the only note on the nonlinearity column. Its SelectorIndex of 1 matches
                // the index used by the reject notes above, and its asterisk symbol marks the
                // cell.
                _90684 = new ReportDefinition.Table.Note { Text = "Performance requirement not met.", Symbol = "*", SelectorIndex = 1 };
                // Styling by IsAllowableDifferenceExceeded applies only when Allowable.HasCriteria
                // holds. The same condition shows the allowable column and hides the relative
                // nonlinearity column, both built in Part68.
                _90682 = new ReportDefinition.Table.Column
                {
                    Label = "Nonlinearity",
                    Value = "Value.Estimate",
                    Format = "VariablePlus1DP",
                    CellFormat = "Format",
                    Notes = new ReportDefinition.Table.Note[] { _90684 },
                    StylesMapName = "Significance",
                    Selector = "IsAllowableDifferenceExceeded",
                    SelectorAppliesWhen = "Allowable.HasCriteria"
                };
                // The CI spans two cells, as does its Bonferroni twin in Part68. The two Visible
                // conditions differ only in BonferroniCorrection, so at most one CI column
                // appears, and none appears when no confidence level is specified.
                _90686 = new ReportDefinition.Table.Column { Label = "{ParameterEstimate.ConfidenceLevelIndividual} CI", Value = "Value.CI", Visible = "ParameterEstimate.ConfidenceLevel.IsSpecified and !ParameterEstimate.BonferroniCorrection", Format = "VariablePlus1DP", CellFormat = "Format", Span = 2 };
            }

            /// <summary>
            /// Completes the linear-fit estimates table, which needs Part67's columns and _90670 to
            /// _90676 from Part66. It then starts the Student's t-test detail table.
            /// </summary>
            internal void Part68()
            {
                // The label quotes both the familywise level and the individual level, matching
                // the Bonferroni-adjusted interval it heads.
                _90688 = new ReportDefinition.Table.Column { Label = "{ParameterEstimate.ConfidenceLevel} familywise CI\\n({ParameterEstimate.ConfidenceLevelIndividual} individual CI)", Value = "Value.CI", Visible = "ParameterEstimate.ConfidenceLevel.IsSpecified and ParameterEstimate.BonferroniCorrection", Format = "VariablePlus1DP", CellFormat = "Format", Span = 2 };
                // The relative and allowable nonlinearity columns are complementary on
                // Allowable.HasCriteria. The allowable value is shown with a ± prefix and the same
                // CellFormat lookup as the nonlinearity column.
                _90690 = new ReportDefinition.Table.Column { Label = "Relative nonlinearity", Value = "RelativeDifference.Estimate", Visible = "!Allowable.HasCriteria", Format = "PercentDP1" };
                _90692 = new ReportDefinition.Table.Column { Label = "Allowable nonlinearity", Prefix = "±", Value = "AllowableValue", Visible = "Allowable.HasCriteria", Format = "VariablePlus1DP", CellFormat = "Format" };
                // Visible Fit.FitType==Linear pairs this table with the non-linear one from
                // Part66.
                _90668 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _90670, _90672, _90674, _90676, _90678, _90680, _90682, _90686, _90688, _90690, _90692 },
                    Value = "Estimates",
                    Visible = "Fit.FitType==Linear"
                };
                // First column of the Student's t-test table. It repeats the level-column pattern
                // of the estimates tables as a new object rather than reusing _90670.
                _90700 = new ReportDefinition.Table.Column { Label = "{Model.By.Quantity.FullName}", Value = "Level.AssignedValue", Visible = "ByValue==Known", Format = "Model.By.Quantity.Format" };
            }

            /// <summary>
            /// Adds the remaining level columns plus the difference, SE and t statistic columns of
            /// the Student's t-test table.
            /// </summary>
            internal void Part69()
            {
                _90702 = new ReportDefinition.Table.Column { Label = "Assigned value", Value = "Level.AssignedValue", Visible = "ByValue!=Known and HasKnownValue", Format = "VariablePlus1DP" };
                _90704 = new ReportDefinition.Table.Column { Label = "{Model.By.Quantity.FullName}", Value = "Level.RelativeValue", Visible = "ByValue==Relative and !HasKnownValue", Format = "Model.By.Quantity.Format" };
                _90706 = new ReportDefinition.Table.Column { Label = "Difference", Value = "Difference.Estimate", Format = "VariablePlus1DP" };
                _90708 = new ReportDefinition.Table.Column { Label = "SE", Value = "Difference.SE", Format = "VariablePlus1DP" };
                _90710 = new ReportDefinition.Table.Column { Label = "t statistic", Value = "Test.t", Format = "DP2" };
            }

            /// <summary>
            /// Closes the Student's t-test table and wraps it in its section. It needs _90700 from
            /// Part68 and _90702 to _90710 from Part69.
            /// </summary>
            internal void Part70()
            {
                _90712 = new ReportDefinition.Table.Column { Label = "DF", Value = "Test.TDistribution.DF", Format = "DP0" };
                // Unlike the estimates p-value column, this one has no notes or selector. Its
                // Visible repeats the section's HypothesesIndex==0 check.
                _90714 = new ReportDefinition.Table.Column { Label = "p-value", Value = "Test.p", Visible = "HypothesisTest.HypothesesIndex==0" };
                _90698 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _90700, _90702, _90704, _90706, _90708, _90710, _90712, _90714 },
                    Value = "Estimates"
                };
                // Shown only when ShowDetail is true and HypothesesIndex is 0. The TOST section in
                // Part72 needs index 1, so at most one of the two detail sections appears.
                _90696 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90698 },
                    Label = "Student's t-test",
                    Visible = "HypothesisTest.ShowDetail == true and HypothesisTest.HypothesesIndex==0"
                };
                // Starts the TOST detail table with the same level-column pattern.
                _90720 = new ReportDefinition.Table.Column { Label = "{Model.By.Quantity.FullName}", Value = "Level.AssignedValue", Visible = "ByValue==Known", Format = "Model.By.Quantity.Format" };
            }

            internal void Part71()
            {
                _90722 = new ReportDefinition.Table.Column { Label = "Assigned value", Value = "Level.AssignedValue", Visible = "ByValue!=Known and HasKnownValue", Format = "VariablePlus1DP" };
                _90724 = new ReportDefinition.Table.Column { Label = "{Model.By.Quantity.FullName}", Value = "Level.RelativeValue", Visible = "ByValue==Relative and !HasKnownValue", Format = "Model.By.Quantity.Format" };
                _90726 = new ReportDefinition.Table.Column { Label = "Difference", Value = "Difference.Estimate", Format = "VariablePlus1DP" };
                _90728 = new ReportDefinition.Table.Column { Label = "SE", Value = "Difference.SE", Format = "VariablePlus1DP" };
                // The lower and upper t statistics come from Test.Hl and Test.Hu, one for each
                // one-sided test.
                _90730 = new ReportDefinition.Table.Column { Label = "Lower t statistic", Value = "Test.Hl.t", Format = "DP2" };
            }

            internal void Part72()
            {
                _90732 = new ReportDefinition.Table.Column { Label = "Upper t statistic", Value = "Test.Hu.t", Format = "DP2" };
                // DF is read from the lower test only.
                _90734 = new ReportDefinition.Table.Column { Label = "DF", Value = "Test.Hl.TDistribution.DF", Format = "DP0" };
                // Shows Test.p under the label Max p-value, with no notes or styling.
                _90736 = new ReportDefinition.Table.Column { Label = "Max p-value", Value = "Test.p" };
                _90718 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _90720, _90722, _90724, _90726, _90728, _90730, _90732, _90734, _90736 },
                    Value = "Estimates"
                };
                // Requires ShowDetail and HypothesesIndex==1, mirroring the plain section from
                // Part70.
                _90716 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90718 },
                    Label = "TOST Student's t-test",
                    Visible = "HypothesisTest.ShowDetail == true and HypothesisTest.HypothesesIndex==1"
                };
            }

            /// <summary>
            /// Builds the Linearity section from _90602, both estimates tables and both detail
            /// sections. This needs Part66, Part68, Part70 and Part72 to have run and _90602 to be
            /// set. It then starts the Fit Model tables.
            /// </summary>
            internal void Part73()
            {
                // The condition Fit.FitP != null hides both detail sections together, whatever
                // ShowDetail says.
                _90694 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90696, _90716 },
                    Visible = "Fit.FitP != null"
                };
                _90600 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90602, _90614, _90668, _90694 },
                    Label = "Linearity",
                    Value = "Linearity"
                };
                // A single weights column spanning seven cells, in a vertical table that shows
                // only with ShowParameterEstimates.
                _90742 = new ReportDefinition.Table.Column { Label = "Weights", Value = "WeightText", Span = 7 };
                _90740 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Columns = new ReportDefinition.Table.Column[] { _90742 },
                    Visible = "ShowParameterEstimates"
                };
                _90748 = new ReportDefinition.Table.Column { Label = "RMSE", Value = "RMSE", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Finishes the goodness-of-fit table, which needs _90748 from Part73, and starts the
            /// parameter-estimates columns.
            /// </summary>
            internal void Part74()
            {
                // Vertical orientation with a single RMSE column, reading from GoodnessOfFit.
                _90746 = new ReportDefinition.Table
                {
                    Orientation = ReportDefinition.Table.Orientations.Vertical,
                    Format = "Model.Y.Quantity.Format",
                    Columns = new ReportDefinition.Table.Column[] { _90748 },
                    Value = "GoodnessOfFit",
                    Visible = "ShowParameterEstimates"
                };
                _90752 = new ReportDefinition.Table.Column { Label = "Parameter", Value = "Name" };
                _90754 = new ReportDefinition.Table.Column { Label = "Estimate", Value = "Beta.Estimate", Format = "SF4" };
                _90756 = new ReportDefinition.Table.Column { Label = "SE", Value = "Beta.SE", Format = "SF5" };
                _90758 = new ReportDefinition.Table.Column { Label = "t", Value = "Test.t", Format = "DP2" };
            }

            /// <summary>
            /// Closes the parameter-estimates table and prepares the F-test value that the
            /// lack-of-fit row in Part76 uses.
            /// </summary>
            internal void Part75()
            {
                _90760 = new ReportDefinition.Table.Column { Label = "DF", Value = "DF", Format = "DP0" };
                // This note shows only for BestPolynomial fits. Its selector runs only for rows
                // flagged NonlinearParameter that have a numeric p and a specified significance
                // level.
                _90764 = new ReportDefinition.Table.Note { Text = "Nonlinear parameter is different from 0 at the {SignificanceLevel} significance level.", Visible = "FitType==BestPolynomial", SelectorIndex = 1 };
                _90762 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "Test.p",
                    Notes = new ReportDefinition.Table.Note[] { _90764 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "NonlinearParameter and !Test.p.IsNaN and SignificanceLevel.IsSpecified"
                };
                _90750 = new ReportDefinition.Table
                {
                    Columns = new ReportDefinition.Table.Column[] { _90752, _90754, _90756, _90758, _90760, _90762 },
                    Value = "ParameterEstimates",
                    Visible = "ShowParameterEstimates"
                };
                // Exposes Test as an FTest under the name FTest, which the F and p-value columns
                // in Part77 read as FTest.F and FTest.p.
                _90770 = new ReportDefinition.AdditionalValue { Name = "FTest", Value = "Test as Statistics.Inference.FTest" };
            }

            internal void Part76()
            {
                // Only this row carries the FTest additional value. The pure error and model error
                // rows bind FullModel and ReducedModel and share the SS, DF and MS columns.
                _90768 = new ReportDefinition.Table.Row
                {
                    Label = "Lack of fit",
                    Value = "Difference",
                    AdditionalValues = new ReportDefinition.AdditionalValue[] { _90770 }
                };
                _90772 = new ReportDefinition.Table.Row { Label = "Pure error", Value = "FullModel" };
                _90774 = new ReportDefinition.Table.Row { Label = "Model error", Value = "ReducedModel" };
                _90776 = new ReportDefinition.Table.Column { Label = "Source", Value = "RowLabel" };
                _90778 = new ReportDefinition.Table.Column { Label = "SS", Value = "SS", Format = "VariablePlus1DP" };
            }

            internal void Part77()
            {
                _90780 = new ReportDefinition.Table.Column { Label = "DF", Value = "DF" };
                _90782 = new ReportDefinition.Table.Column { Label = "MS", Value = "MS", Format = "VariablePlus1DP" };
                _90784 = new ReportDefinition.Table.Column { Label = "F", Value = "FTest.F", Format = "DP2" };
                // This note shows only for StepwiseForwardLoF fits, and the p-value column's
                // selector applies only when FTest.p is a number and a significance level is
                // specified.
                _90788 = new ReportDefinition.Table.Note { Text = "Lack of fit at the {SignificanceLevel} significance level.", Visible = "FitType==StepwiseForwardLoF", SelectorIndex = 1 };
                _90786 = new ReportDefinition.Table.Column
                {
                    Label = "p-value",
                    Value = "FTest.p",
                    Notes = new ReportDefinition.Table.Note[] { _90788 },
                    StylesMapName = "Significance",
                    Selector = "IsSignificant",
                    SelectorAppliesWhen = "!FTest.p.IsNaN and SignificanceLevel.IsSpecified"
                };
            }

            internal void Part78()
            {
                // Needs the rows from Part76 and the columns from Part76 and Part77. It shows only
                // when ShowLackOfFitANOVA is set.
                _90766 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Rows = new ReportDefinition.Table.Row[] { _90768, _90772, _90774 },
                    Columns = new ReportDefinition.Table.Column[] { _90776, _90778, _90780, _90782, _90784, _90786 },
                    Value = "LackOfFit",
                    Visible = "ShowLackOfFitANOVA"
                };
                // The {ModelName} placeholder fills the label. The first two tables in this
                // section are also gated on ShowParameterEstimates, and the third on
                // ShowLackOfFitANOVA.
                _90744 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90746, _90750, _90766 },
                    Label = "{ModelName} fit",
                    Value = "Fits"
                };
                // Places the weights table before the per-model fit section.
                _90738 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90740, _90744 },
                    Label = "Fit Model",
                    Value = "Fit"
                };
                // For each LoB estimator, at most one of the three rows shows. NormalQuantile with
                // ExtrapolateVarianceFunction shows Profile at 0. NormalQuantile with any other SD
                // estimator, or Quantile, shows Blank material. KnownValue shows Known value.
                _90796 = new ReportDefinition.Table.Row { Label = "Blank material", Value = "LoB", Visible = "(LoB.Estimator==NormalQuantile and LoB.SDEstimator!=ExtrapolateVarianceFunction) or LoB.Estimator==Quantile" };
                _90798 = new ReportDefinition.Table.Row { Label = "Profile at 0", Value = "LoB", Visible = "LoB.Estimator==NormalQuantile and LoB.SDEstimator==ExtrapolateVarianceFunction" };
            }

            internal void Part79()
            {
                _90800 = new ReportDefinition.Table.Row { Label = "Known value", Value = "LoB", Visible = "LoB.Estimator==KnownValue" };
                _90802 = new ReportDefinition.Table.Column { Value = "RowLabel" };
                // N uses the same condition as the Blank material row.
                _90804 = new ReportDefinition.Table.Column { Label = "N", Value = "N", Visible = "(LoB.Estimator==NormalQuantile and LoB.SDEstimator!=ExtrapolateVarianceFunction) or LoB.Estimator==Quantile" };
                // Mean leaves out the Quantile case, so a Quantile estimate shows N without a mean
                // or an SD.
                _90806 = new ReportDefinition.Table.Column { Label = "Mean", Value = "Mean", Visible = "(LoB.Estimator==NormalQuantile and LoB.SDEstimator!=ExtrapolateVarianceFunction)", Format = "VariablePlus1DP" };
                // The two SD columns split on SDEstimator==Level, and both need NormalQuantile.
                // Level uses the plain SD label; any other estimator uses the label with the
                // variance function name.
                _90808 = new ReportDefinition.Table.Column { Label = "SD", Value = "SD", Visible = "LoB.Estimator==NormalQuantile and LoB.SDEstimator==Level", Format = "VariablePlus1DP" };
            }

            internal void Part80()
            {
                _90810 = new ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} Profile SD", Value = "SD", Visible = "LoB.Estimator==NormalQuantile and LoB.SDEstimator!=Level", Format = "VariablePlus1DP" };
                _90812 = new ReportDefinition.Table.Column { Label = "Alpha", Value = "Alpha.Value", Format = "PercentDP0" };
                // This column has no Visible, so it shows for every estimator.
                _90814 = new ReportDefinition.Table.Column { Label = "Critical value (LoB)", Value = "LoB.Estimate", Format = "Variable" };
                // Adds the KnownLoB value only when the estimator is KnownValue.
                _90816 = new ReportDefinition.Table.Column { Label = "Critical value (LoB)", Value = "KnownLoB", Visible = "LoB.Estimator==KnownValue", Format = "Variable" };
                _90794 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Rows = new ReportDefinition.Table.Row[] { _90796, _90798, _90800 },
                    Columns = new ReportDefinition.Table.Column[] { _90802, _90804, _90806, _90808, _90810, _90812, _90814, _90816 }
                };
            }

            /// <summary>
            /// Wraps the LoB table, which needs Part80, in its section and starts the LoD rows.
            /// </summary>
            internal void Part81()
            {
                _90792 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90794 },
                    Label = "Detection Decision"
                };
                // The LoD rows, the N column and the Pooled SD column follow
                // LoD.SDEstimator==Level. Any other estimator switches to the profile row and the
                // profile SD column.
                _90822 = new ReportDefinition.Table.Row { Label = "Non-blank material", Value = "LoD", Visible = "LoD.SDEstimator==Level" };
                _90824 = new ReportDefinition.Table.Row { Label = "Profile at LoD", Value = "LoD", Visible = "LoD.SDEstimator!=Level" };
                _90826 = new ReportDefinition.Table.Column { Value = "RowLabel" };
                _90828 = new ReportDefinition.Table.Column { Label = "N", Value = "N", Visible = "LoD.SDEstimator==Level" };
            }

            internal void Part82()
            {
                _90830 = new ReportDefinition.Table.Column { Label = "Pooled SD", Value = "SD", Visible = "LoD.SDEstimator==Level", Format = "VariablePlus1DP" };
                _90832 = new ReportDefinition.Table.Column { Label = "{PrecisionProfile.Fit.VarianceFnName} Profile SD", Value = "SD", Visible = "LoD.SDEstimator!=Level", Format = "VariablePlus1DP" };
                // The Beta, LoD and row-label columns have no Visible condition, so they show in
                // both cases.
                _90834 = new ReportDefinition.Table.Column { Label = "Beta", Value = "Beta.Value", Format = "PercentDP0" };
                _90836 = new ReportDefinition.Table.Column { Label = "Detection limit (LoD)", Value = "LoD", Format = "Variable" };
                _90820 = new ReportDefinition.Table
                {
                    Format = "Model.Y.Quantity.Format",
                    Rows = new ReportDefinition.Table.Row[] { _90822, _90824 },
                    Columns = new ReportDefinition.Table.Column[] { _90826, _90828, _90830, _90832, _90834, _90836 }
                };
            }

            internal void Part83()
            {
                // Wraps the LoD table from Part82 in the Detection Limit section.
                _90818 = new ReportDefinition.Section
                {
                    All = new ReportDefinition.Block[] { _90820 },
                    Label = "Detection Limit"
                };
                // Three axis objects with default settings serve as the X axis, the left Y axis
                // and the right Y axis of a plot that shows its legend.
                _90844 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90846 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90848 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _90842 = new ReportDefinition.Chart.ChartCell.ChartCellPlot { XAxis = _90844, YAxis = _90846, YAxisRight = _90848, Legend = ReportDefinition.Chart.ShowLegend.Show };
            }
        }
    }
}
