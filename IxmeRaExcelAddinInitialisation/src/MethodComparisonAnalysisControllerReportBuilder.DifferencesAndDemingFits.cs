/*
 * Builds the report layout for fitted differences (regression-based, estimator-based and
 * non-parametric limits of agreement) and for ordinary least-squares, weighted least-squares and
 * Deming fits. The layout is a tree of columns, rows, notes, tables and sections held in fields of
 * the partial class. Each Part assigns a few fields and places fields assigned earlier into Rows,
 * Columns, Notes or All arrays. An array captures each field's value at the moment it is built, so
 * a Part must run after every Part whose fields it uses. The Value, Visible, Format and Label
 * strings are stored as text and are not evaluated here.
 */
using static IxmeRa.Analyses.ReportDefinition;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the constant-mean differences table and builds its SD companion. Rows
            /// _80224 and _80226 and columns _80228 and _80230 are assigned elsewhere and must
            /// already be set, because a field that is still null when the array is created stays
            /// null inside the table.
            /// </summary>
            internal void Part22()
            {
                // The CI column has Span = 2, as every CI column in these methods does. It is
                // visible only when ParameterConfidenceLevel is specified. CI and SE use
                // VariablePlus2DP, while the SD column below uses VariablePlus1DP.
                _80232 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "VariablePlus2DP", Span = 2 };
                _80234 = new Table.Column { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                _80222 = new Table
                {
                    Format = "Differences.Quantity.Format",
                    Rows = new[]
                    {
                        _80224,
                        _80226
                    },
                    Columns = new[]
                    {
                        _80228,
                        _80230,
                        _80232,
                        _80234
                    }
                };
                _80238 = new Table.Column { Label = "SD", Value = "SD", Format = "VariablePlus1DP" };
                // This vertical table has columns but no rows. Its Visible string
                // InterceptSD==null ties it to the case where the InterceptSD value is null; the
                // Intercept row built in Part23 reads that same value.
                _80236 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Format = "Differences.Quantity.Format",
                    Columns = new[]
                    {
                        _80238
                    },
                    Visible = "InterceptSD==null"
                };
            }

            /// <summary>
            /// Groups the Part22 tables and prepares the rows of the SD regression table that
            /// Part24 assembles.
            /// </summary>
            internal void Part23()
            {
                // Both Part22 tables sit under this section, whose Visible string
                // MeanFunction==Constant governs them together.
                _80220 = new Section
                {
                    All = new Block[]
                    {
                        _80222,
                        _80236
                    },
                    Visible = "MeanFunction==Constant"
                };
                _80244 = new Table.Row { Label = "Intercept", Value = "InterceptSD" };
                _80248 = new AdditionalValue { Name = "Test", Value = "TestB1SD" };
                // Only the Slope row carries an AdditionalValue named Test, read from TestB1SD.
                // The p column added in Part24 reads Test.p, so the Intercept row supplies no Test
                // value for that column.
                _80246 = new Table.Row { Label = "Slope", Value = "SlopeSD", AdditionalValues = new[] { _80248 } };
                // Parameter columns throughout these methods read RowLabel beside the rows' own
                // Label text.
                _80250 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
            }

            /// <summary>
            /// Assembles the SD regression table and its section. Rows _80244 and _80246 come from
            /// Part23, so Part23 must run first.
            /// </summary>
            internal void Part24()
            {
                _80252 = new Table.Column { Label = "Estimate", Value = "Estimate", Format = "VariablePlus1DP" };
                // The note gives the hypotheses as β = 0 (constant SD) against β ≠ 0, with its
                // lines separated by \r\n.
                _80256 = new Table.Note { Text = "H0: β = 0\r\nThe SD is constant.\r\nH1: β ≠ 0\r\nThe SD is not constant." };
                // The p column is visible only under TestFunctions and carries the hypothesis
                // note.
                _80254 = new Table.Column { Label = "p", Value = "Test.p", Visible = "TestFunctions", Notes = new[] { _80256 } };
                _80242 = new Table
                {
                    Format = "Differences.Quantity.Format",
                    Rows = new[]
                    {
                        _80244,
                        _80246
                    },
                    Columns = new[]
                    {
                        _80250,
                        _80252,
                        _80254
                    }
                };
                // The label names the fitted model sqrt(PI/2) * |R| = ɑ + β Z. The Intercept and
                // Slope rows read InterceptSD and SlopeSD, matching ɑ and β.
                _80240 = new Section
                {
                    All = new Block[]
                    {
                        _80242
                    },
                    Label = @"Fit sqrt(PI/2) * |R| = ɑ + β Z"
                };
            }

            /// <summary>
            /// Closes the regression-based limits-of-agreement branch, then starts the rows of the
            /// estimator-based parameter table.
            /// </summary>
            internal void Part25()
            {
                // Combines _80194 (assigned elsewhere), the constant-mean section from Part23 and
                // the SD-fit section from Part24. Part29 later places this section inside Fit
                // Differences, so it must exist by then.
                _80192 = new Section
                {
                    All = new Block[]
                    {
                        _80194,
                        _80220,
                        _80240
                    },
                    Value = "LoA as RelatedSamples.BlandAltmanLoARegress"
                };
                // The mean rows both read MeanDifference, and their Visible strings D!=Ratio and
                // D==Ratio are complementary. For example, when D is Ratio only the Mean ratio
                // label applies; for any other D only Mean difference applies.
                _80262 = new Table.Row { Label = "Mean difference", Value = "MeanDifference", Visible = "D!=Ratio" };
                _80264 = new Table.Row { Label = "Mean ratio", Value = "MeanDifference", Visible = "D==Ratio" };
                // The LoA row labels embed {LoALevel} in braces, the same pattern as
                // {ParameterConfidenceLevel} in the column labels.
                _80266 = new Table.Row { Label = "{LoALevel} Lower LoA", Value = "Lower" };
                _80268 = new Table.Row { Label = "{LoALevel} Upper LoA", Value = "Upper" };
            }

            /// <summary>
            /// Builds the estimator-based parameter table with the four rows from Part25. It
            /// repeats the column layout and formats of Part22's table, but with new column
            /// objects.
            /// </summary>
            internal void Part26()
            {
                _80270 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
                _80272 = new Table.Column { Label = "Estimate", Value = "Estimate", Format = "VariablePlus1DP" };
                _80274 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "VariablePlus2DP", Span = 2 };
                _80276 = new Table.Column { Label = "SE", Value = "SE", Format = "VariablePlus2DP" };
                _80260 = new Table
                {
                    Format = "Differences.Quantity.Format",
                    Rows = new[]
                    {
                        _80262,
                        _80264,
                        _80266,
                        _80268
                    },
                    Columns = new[]
                    {
                        _80270,
                        _80272,
                        _80274,
                        _80276
                    }
                };
            }

            /// <summary>
            /// Builds the SD table for the estimator-based limits and wraps both estimator tables
            /// in a section.
            /// </summary>
            internal void Part27()
            {
                // The three SD columns all read SD and are split by their Visible strings. The
                // first is the negation of HasReplicates and ReplicateMethod==Mean, and the other
                // two divide that case by LoASD. Example: with replicates, ReplicateMethod Mean
                // and LoASD Single, only SD (individual) matches. If LoASD is neither Single nor
                // Mean in that case, none of the three matches.
                _80280 = new Table.Column { Label = "SD", Value = "SD", Visible = "!HasReplicates or ReplicateMethod!=Mean", Format = "VariablePlus1DP" };
                _80282 = new Table.Column { Label = "SD (individual)", Value = "SD", Visible = "HasReplicates and ReplicateMethod==Mean and LoASD==Single", Format = "VariablePlus1DP" };
                _80284 = new Table.Column { Label = "SD (mean)", Value = "SD", Visible = "HasReplicates and ReplicateMethod==Mean and LoASD==Mean", Format = "VariablePlus1DP" };
                // This table repeats its section's Value and adds Visible ShowLoAEstimates,
                // whereas _80260 beside it has no Visible string.
                _80278 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Format = "Differences.Quantity.Format",
                    Columns = new[]
                    {
                        _80280,
                        _80282,
                        _80284
                    },
                    Value = "LoA as RelatedSamples.BlandAltmanLoAEstimator",
                    Visible = "ShowLoAEstimates"
                };
                _80258 = new Section
                {
                    All = new Block[]
                    {
                        _80260,
                        _80278
                    },
                    Value = "LoA as RelatedSamples.BlandAltmanLoAEstimator"
                };
            }

            /// <summary>
            /// Prepares the rows and Parameter column for the non-parametric table; the layout
            /// follows Part25.
            /// </summary>
            internal void Part28()
            {
                // Median difference and Median ratio both read MedianDifference, and only one of
                // their complementary Visible strings D!=Ratio and D==Ratio can hold.
                _80290 = new Table.Row { Label = "Median difference", Value = "MedianDifference", Visible = "D!=Ratio" };
                _80292 = new Table.Row { Label = "Median ratio", Value = "MedianDifference", Visible = "D==Ratio" };
                _80294 = new Table.Row { Label = "{LoALevel} Lower LoA", Value = "Lower" };
                _80296 = new Table.Row { Label = "{LoALevel} Upper LoA", Value = "Upper" };
                _80298 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
            }

            /// <summary>
            /// Finishes the non-parametric branch and joins all three limits-of-agreement sections
            /// into the Fit Differences section.
            /// </summary>
            internal void Part29()
            {
                _80300 = new Table.Column { Label = "Estimate", Value = "Estimate", Format = "VariablePlus1DP" };
                _80302 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "VariablePlus2DP", Span = 2 };
                // This table has no SE column: Parameter 1 cell, Estimate 1, CI 2. Unlike the
                // other branches, its Value is set on the table while its wrapping section _80286
                // has none.
                _80288 = new Table
                {
                    Format = "Differences.Quantity.Format",
                    Rows = new[]
                    {
                        _80290,
                        _80292,
                        _80294,
                        _80296
                    },
                    Columns = new[]
                    {
                        _80298,
                        _80300,
                        _80302
                    },
                    Value = "LoA as RelatedSamples.NonParametricLoAEstimator"
                };
                _80286 = new Section
                {
                    All = new Block[]
                    {
                        _80288
                    }
                };
                // Depends on _80192 from Part25 and _80258 from Part27, so both must run before
                // this line.
                _80190 = new Section
                {
                    All = new Block[]
                    {
                        _80192,
                        _80258,
                        _80286
                    },
                    Label = "Fit Differences",
                    Value = "DonZFit"
                };
            }

            /// <summary>
            /// Starts the ordinary least-squares section with an equation table and the parameter
            /// rows.
            /// </summary>
            internal void Part30()
            {
                // Span = 7 equals the cell count of Part32's parameter table when each column
                // counts its Span: Parameter 1, Estimate 1, CI 2, SE 1, t 1, p 1.
                _80310 = new Table.Column { Label = "Equation", Value = "ModelEquation", Span = 7 };
                _80308 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new[]
                    {
                        _80310
                    }
                };
                // Formats are set on the rows here, VariablePlus1DP for Intercept and SF4 for
                // Slope. The Estimate and CI columns in Part31 set no Format.
                _80314 = new Table.Row { Label = "Intercept", Value = "Intercept", Format = "VariablePlus1DP" };
                _80316 = new Table.Row { Label = "Slope", Value = "Slope", Format = "SF4" };
                _80318 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
            }

            /// <summary>
            /// Creates the estimate, CI, SE and t columns plus the first p-value note for the
            /// least-squares table.
            /// </summary>
            internal void Part31()
            {
                // Values go through Estimate (Estimate.Estimate, Estimate.CI, Estimate.SE), unlike
                // the flat Estimate, CI and SE paths of the differences tables.
                _80320 = new Table.Column { Label = "Estimate", Value = "Estimate.Estimate" };
                _80322 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "Estimate.CI", Visible = "ParameterConfidenceLevel.IsSpecified", Span = 2 };
                _80324 = new Table.Column { Label = "SE", Value = "Estimate.SE", Format = "VariablePlus1DP" };
                _80326 = new Table.Column { Label = "t statistic", Value = "Test.t", Format = "DP2" };
                // This note has no SelectorIndex and its text is only the braced hypotheses
                // placeholder, unlike the two selector-indexed notes built next.
                _80330 = new Table.Note { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
            }

            /// <summary>
            /// Completes the p-value column and the ordinary least-squares parameter table.
            /// </summary>
            internal void Part32()
            {
                // The notes pair SelectorIndex 1 with the reject text and 0 with the do-not-reject
                // text, against the Selector string HypothesisTest.IsSignificant.
                _80332 = new Table.Note
                {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 1
                };
                _80334 = new Table.Note
                {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 0
                };
                // SelectorAppliesWhen requires a p that is not NaN and a specified significance
                // level. If either fails, the selector condition for choosing between the indexed
                // notes does not hold.
                _80328 = new Table.Column
                {
                    Label = "p-value",
                    Value = "Test.p",
                    Notes = new[]
                    {
                        _80330,
                        _80332,
                        _80334
                    },
                    StylesMapName = "Significance",
                    Selector = "HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // Uses the Y values' quantity format and is visible only under
                // ShowParameterEstimates, so the equation table and the Sy.x table in the same
                // section do not depend on that setting.
                _80312 = new Table
                {
                    Format = "ParentModel.YValues.Quantity.Format",
                    Rows = new[]
                    {
                        _80314,
                        _80316
                    },
                    Columns = new[]
                    {
                        _80318,
                        _80320,
                        _80322,
                        _80324,
                        _80326,
                        _80328
                    },
                    Visible = "ShowParameterEstimates"
                };
                _80338 = new Table.Column { Label = "Sy.x", Value = "Fit.Syx", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Wraps the ordinary least-squares section and begins the weighted least-squares
            /// equation table and Intercept row.
            /// </summary>
            internal void Part33()
            {
                _80336 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Format = "ParentModel.YValues.Quantity.Format",
                    Columns = new[]
                    {
                        _80338
                    }
                };
                // This Value is shared with the weighted section in Part36; the two are told apart
                // only by their labels and their FitType Visible strings.
                _80306 = new Section
                {
                    All = new Block[]
                    {
                        _80308,
                        _80312,
                        _80336
                    },
                    Label = "Ordinary least-squares fit",
                    Value = "Fit as FitModel.SimpleLSFit",
                    Visible = "FitType==OrdinaryLS"
                };
                _80344 = new Table.Column { Label = "Equation", Value = "ModelEquation", Span = 7 };
                _80342 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new[]
                    {
                        _80344
                    }
                };
                _80348 = new Table.Row { Label = "Intercept", Value = "Intercept", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Recreates the Slope row and parameter columns for the weighted fit as new objects
            /// rather than reusing those from Part30 and Part31.
            /// </summary>
            internal void Part34()
            {
                _80350 = new Table.Row { Label = "Slope", Value = "Slope", Format = "SF4" };
                _80352 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
                _80354 = new Table.Column { Label = "Estimate", Value = "Estimate.Estimate" };
                _80356 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "Estimate.CI", Visible = "ParameterConfidenceLevel.IsSpecified", Span = 2 };
                _80358 = new Table.Column { Label = "SE", Value = "Estimate.SE", Format = "VariablePlus1DP" };
            }

            /// <summary>
            /// Rebuilds the t column and the three-note p-value column for the weighted table, with
            /// the same texts, selector indices and guards as Part32.
            /// </summary>
            internal void Part35()
            {
                _80360 = new Table.Column { Label = "t statistic", Value = "Test.t", Format = "DP2" };
                _80364 = new Table.Note { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _80366 = new Table.Note
                {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 1
                };
                _80368 = new Table.Note
                {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 0
                };
                _80362 = new Table.Column
                {
                    Label = "p-value",
                    Value = "Test.p",
                    Notes = new[]
                    {
                        _80364,
                        _80366,
                        _80368
                    },
                    StylesMapName = "Significance",
                    Selector = "HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
            }

            /// <summary>
            /// Assembles the weighted least-squares table and section, then starts the Deming
            /// equation column.
            /// </summary>
            internal void Part36()
            {
                _80346 = new Table
                {
                    Format = "ParentModel.YValues.Quantity.Format",
                    Rows = new[]
                    {
                        _80348,
                        _80350
                    },
                    Columns = new[]
                    {
                        _80352,
                        _80354,
                        _80356,
                        _80358,
                        _80360,
                        _80362
                    },
                    Visible = "ShowParameterEstimates"
                };
                // The residual column reads the same Fit.Syx value as the ordinary fit but is
                // labelled Weighted Sy.x.
                _80372 = new Table.Column { Label = "Weighted Sy.x", Value = "Fit.Syx", Format = "VariablePlus1DP" };
                _80370 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Format = "ParentModel.YValues.Quantity.Format",
                    Columns = new[]
                    {
                        _80372
                    }
                };
                // Visible only when FitType==WeightedLS.
                _80340 = new Section
                {
                    All = new Block[]
                    {
                        _80342,
                        _80346,
                        _80370
                    },
                    Label = "Weighted least-squares fit",
                    Value = "Fit as FitModel.SimpleLSFit",
                    Visible = "FitType==WeightedLS"
                };
                _80378 = new Table.Column { Label = "Equation", Value = "ModelEquation", Span = 7 };
            }

            /// <summary>
            /// Builds the Deming equation table, the λ table and the parameter rows.
            /// </summary>
            internal void Part37()
            {
                _80376 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new[]
                    {
                        _80378
                    }
                };
                // λ uses SF3 and its table shows only under ShowParameterEstimates, while the
                // equation table above has no Visible string.
                _80382 = new Table.Column { Label = "Variance ratio X/Y (λ)", Value = "Fit.Lambda", Format = "SF3" };
                _80380 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new[]
                    {
                        _80382
                    },
                    Visible = "ShowParameterEstimates"
                };
                // Unlike the least-squares rows, these rows carry no Format; the Deming columns
                // supply SF4 and SF5 instead.
                _80386 = new Table.Row { Label = "Intercept", Value = "Intercept" };
                _80388 = new Table.Row { Label = "Slope", Value = "Slope" };
            }

            /// <summary>
            /// Creates the Deming parameter columns, which include two alternative SE columns.
            /// </summary>
            internal void Part38()
            {
                _80390 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
                _80392 = new Table.Column { Label = "Estimate", Value = "Estimate.Estimate", Format = "SF4" };
                _80394 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "Estimate.CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "SF4", Span = 2 };
                // Both SE columns read Estimate.SE and are chosen by ComputationMethod==Jacknife
                // or ComputationMethod==Theoretical. Example: with Theoretical only Asymptotic SE
                // matches, giving 1+1+2+1+1+1 = 7 cells, which matches the Equation Span of 7.
                _80396 = new Table.Column { Label = "Jackknife SE", Value = "Estimate.SE", Visible = "ComputationMethod==Jacknife", Format = "SF5" };
                _80398 = new Table.Column { Label = "Asymptotic SE", Value = "Estimate.SE", Visible = "ComputationMethod==Theoretical", Format = "SF5" };
            }

            /// <summary>
            /// Builds the t column and the p-value column for the Deming table with the same note
            /// and selector arrangement as Part32 and Part35.
            /// </summary>
            internal void Part39()
            {
                _80400 = new Table.Column { Label = "t statistic", Value = "Test.t", Format = "DP2" };
                _80404 = new Table.Note { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _80406 = new Table.Note
                {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 1
                };
                _80408 = new Table.Note
                {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 0
                };
                _80402 = new Table.Column
                {
                    Label = "p-value",
                    Value = "Test.p",
                    Notes = new[]
                    {
                        _80404,
                        _80406,
                        _80408
                    },
                    StylesMapName = "Significance",
                    Selector = "HypothesisTest.IsSignificant",
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
            }

            /// <summary>
            /// Assembles the Deming table and section, then starts the next equation column.
            /// </summary>
            internal void Part40()
            {
                // This table sets no Format string, so formats come only from its columns.
                _80384 = new Table
                {
                    Rows = new[]
                    {
                        _80386,
                        _80388
                    },
                    Columns = new[]
                    {
                        _80390,
                        _80392,
                        _80394,
                        _80396,
                        _80398,
                        _80400,
                        _80402
                    },
                    Visible = "ShowParameterEstimates"
                };
                // Only this table in the Deming section takes the Y values' quantity format.
                _80412 = new Table.Column { Label = "Sy.x (vertical)", Value = "Fit.Syx", Format = "VariablePlus1DP" };
                _80410 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Format = "ParentModel.YValues.Quantity.Format",
                    Columns = new[]
                    {
                        _80412
                    }
                };
                // Visible only when FitType==OrdinaryDeming; its Value names FitModel.DemingFit.
                _80374 = new Section
                {
                    All = new Block[]
                    {
                        _80376,
                        _80380,
                        _80384,
                        _80410
                    },
                    Label = "Deming fit",
                    Value = "Fit as FitModel.DemingFit",
                    Visible = "FitType==OrdinaryDeming"
                };
                _80418 = new Table.Column { Label = "Equation", Value = "ModelEquation", Span = 7 };
            }

            /// <summary>
            /// Builds a second equation table, λ table and Intercept and Slope rows with the same
            /// labels, formats and visibility as Part37.
            /// </summary>
            internal void Part41()
            {
                _80416 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new[]
                    {
                        _80418
                    }
                };
                _80422 = new Table.Column { Label = "Variance ratio X/Y (λ)", Value = "Fit.Lambda", Format = "SF3" };
                _80420 = new Table
                {
                    Orientation = Table.Orientations.Vertical,
                    Columns = new[]
                    {
                        _80422
                    },
                    Visible = "ShowParameterEstimates"
                };
                _80426 = new Table.Row { Label = "Intercept", Value = "Intercept" };
                _80428 = new Table.Row { Label = "Slope", Value = "Slope" };
            }

            /// <summary>
            /// Creates Parameter, Estimate, CI, SE and t columns like Part38's, except that
            /// Jackknife SE has no Visible string and no Asymptotic SE column is created beside it.
            /// </summary>
            internal void Part42()
            {
                _80430 = new Table.Column { Label = "Parameter", Value = "RowLabel" };
                _80432 = new Table.Column { Label = "Estimate", Value = "Estimate.Estimate", Format = "SF4" };
                _80434 = new Table.Column { Label = "{ParameterConfidenceLevel} CI", Value = "Estimate.CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "SF4", Span = 2 };
                _80436 = new Table.Column { Label = "Jackknife SE", Value = "Estimate.SE", Format = "SF5" };
                _80438 = new Table.Column { Label = "t statistic", Value = "Test.t", Format = "DP2" };
            }
        }
    }
}
