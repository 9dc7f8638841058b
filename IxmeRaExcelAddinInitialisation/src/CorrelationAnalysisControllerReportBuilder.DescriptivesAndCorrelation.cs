/*
 * Builds, one piece at a time, the report layout for a correlation analysis. It covers a
 * scatterplot with histogram strips along its top and right edges, a sample-size table,
 * per-variable descriptives, covariance and correlation matrices, a by-pair results table, and
 * estimate and test sections for a single pair. Each PartN method creates ChartCell, Table,
 * Crosstab and Section definitions and stores them in fields of the partial class, and later parts
 * wrap objects that earlier parts stored, so Part6 through Part24 must run in ascending order.
 * Value, Visible, Format, Label and Selector strings are only stored here as text, to be
 * interpreted later against analysis results. Part24 ends by placing the three top-level sections
 * in the numbered fields.
 */
using IxmeRa.Analyses;
using static IxmeRa.Analyses.ReportDefinition;
using static IxmeRa.Analyses.ReportDefinition.Chart;
using static IxmeRa.Analyses.ReportDefinition.Crosstab;
using IxmeRa.Statistics;
using System;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation
    {
        sealed partial class CorrelationAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Builds the centre cell of the scatterplot and the three axis objects that Part7
            /// attaches to the right-hand histogram. Whatever plotSimpleXY holds when this runs
            /// goes into the Plots array, so that field must already hold its plot; assigning it
            /// later does not change matrixPlot.
            /// </summary>
            internal void Part6()
            {
                matrixPlot = new ChartCell {
                                               Plots = new ChartCell.ChartCellPlot [] {
                                                                                          plotSimpleXY
                                                                                      }
                                           };
                // Axes are drawn only on the bottom and left of this grid. The top and right edges
                // are left free for the histogram strips that Part9 attaches through CellsAbove
                // and CellsRight. MatrixPlots names the result data behind the grid.
                cellChart = new ChartCellGridLayout {
                                                        Axes = ShowAxes.BottomLeft,
                                                        Value = "MatrixPlots",
                                                        Cell = matrixPlot
                                                    };
                // Both of these axes are hidden. The X axis merges Always and the Y axis only
                // within a column, and Part7 and Part8 give the top strip the mirror settings (X
                // OnlyColumn, Y Always).
                xAxis = new ChartCell.ChartCellPlot.Axis {
                                                             Merge = ChartMergeAxisTypes.Always,
                                                             Visible = AxisVisibleState.No
                                                         };
                yAxis = new ChartCell.ChartCellPlot.Axis {
                                                             Merge = ChartMergeAxisTypes.OnlyColumn,
                                                             Visible = AxisVisibleState.No
                                                         };
                // A right-hand axis with default settings, used by Part7 as the YAxisRight of the
                // right-edge histogram plot.
                yAxisRight = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the histogram strip for the right edge from the axes made in Part6, then
            /// starts the top strip's X axis. If this runs before Part6, the plot receives whatever
            /// those axis fields held at that moment.
            /// </summary>
            internal void Part7()
            {
                // Only this right-edge plot sets Horizontal orientation. The top-edge plot in
                // Part8 keeps the default, which is why the merge settings of the two strips are
                // swapped.
                plotHistY1 = new ChartCell.ChartCellPlot
                                 {
                                     XAxis = xAxis,
                                     YAxis = yAxis,
                                     YAxisRight = yAxisRight,
                                     Orientation = Orientation.Horizontal
                                 };
                // AspectRatio 0.25 is the reciprocal of the top strip's 4.0 (0.25 × 4.0 = 1), so
                // the two edge strips have the same proportions with width and height exchanged.
                // Change both values together to keep them matched.
                histY1 = new ChartCell {
                                           AspectRatio = 0.25,
                                           Plots = new ChartCell.ChartCellPlot [] {
                                                                                      plotHistY1
                                                                                  }
                                       };
                // HistogramsY names the result data for this strip, and the direction is set to
                // LeftToRight. The top strip's flow layout in Part8 sets no Direction and uses the
                // default.
                cellsHistY = new ChartCellFlowLayout {
                                                         Direction = ChartCellFlowLayoutDirection.LeftToRight,
                                                         Value = "HistogramsY",
                                                         Cells = new ChartCell [] {
                                                                                      histY1
                                                                                  }
                                                     };
                // Wraps the Y-histogram flow in the list type that ChartCellWithEdgesLayout takes
                // for an edge; Part9 passes it as CellsRight.
                cellsRight = new ChartCellWithEdgesLayout.ChartCellList {
                                                                            Cells = new ChartCell [] {
                                                                                                         cellsHistY
                                                                                                     }
                                                                        };
                // The top strip's axes begin here and finish in Part8. This X axis merges only
                // within a column, whereas the scatterplot X axis from Part6 merges Always.
                xAxisHistX = new ChartCell.ChartCellPlot.Axis {
                                                                  Merge = ChartMergeAxisTypes.OnlyColumn,
                                                                  Visible = AxisVisibleState.No
                                                              };
            }

            /// <summary>
            /// Finishes the top histogram strip. It reads xAxisHistX, which Part7 sets, so Part7
            /// must run first.
            /// </summary>
            internal void Part8()
            {
                // The top strip's Y axis merges Always. Paired with xAxisHistX (OnlyColumn), this
                // is the reverse of the right strip's X Always / Y OnlyColumn pair.
                yAxisHistX = new ChartCell.ChartCellPlot.Axis {
                                                                  Merge = ChartMergeAxisTypes.Always,
                                                                  Visible = AxisVisibleState.No
                                                              };
                // Default right-hand axis for the top strip, like yAxisRight in Part6, but a
                // separate instance.
                yAxisHistXRight = new ChartCell.ChartCellPlot.Axis();
                // No Orientation is set, so this plot uses the default, unlike the Horizontal
                // right-edge plot from Part7.
                plotHistX1 = new ChartCell.ChartCellPlot {
                                                             XAxis = xAxisHistX,
                                                             YAxis = yAxisHistX,
                                                             YAxisRight = yAxisHistXRight
                                                         };
                // AspectRatio 4.0 is the wide, short counterpart of histY1's 0.25.
                histX1 = new ChartCell {
                                           AspectRatio = 4.0,
                                           Plots = new ChartCell.ChartCellPlot [] {
                                                                                      plotHistX1
                                                                                  }
                                       };
                // No Direction is given, so the layout's default flow applies. Its cells are drawn
                // from the HistogramsX result data.
                cellsHistX = new ChartCellFlowLayout {
                                                         Value = "HistogramsX",
                                                         Cells = new ChartCell [] {
                                                                                      histX1
                                                                                  }
                                                     };
            }

            /// <summary>
            /// Joins the chart pieces into the scatterplot and builds the single-count N table. It
            /// needs cellChart from Part6, cellsRight from Part7 and cellsHistX from Part8, so all
            /// three must have run.
            /// </summary>
            internal void Part9()
            {
                cellsAbove = new ChartCellWithEdgesLayout.ChartCellList {
                                                                            Cells = new ChartCell [] {
                                                                                                         cellsHistX
                                                                                                     }
                                                                        };
                // The centre grid gets the X histograms above it and the Y histograms to its
                // right. This matches the grid's axes in Part6, which are drawn only on the bottom
                // and left.
                cellWithEdges = new ChartCellWithEdgesLayout {
                                                                 CentreCell = cellChart,
                                                                 CellsRight = cellsRight,
                                                                 CellsAbove = cellsAbove
                                                             };
                // Shown only when IsSimpleXY holds. simpleXYSection in Part24 uses the same
                // condition, and byPairSection in Part16 uses its negation.
                scatterplot = new Chart {
                                            Value = "ScatterPlot",
                                            Visible = "IsSimpleXY",
                                            Root = cellWithEdges
                                        };
                // Label and Value are both N; this is the only column of nTable.
                _Nt = new Table.Column {
                                           Label = "N",
                                           Value = "N"
                                       };
                // One N covers the whole analysis when there is a single pair or when cases are
                // dropped listwise. In those cases every variable shares the same cases. With
                // pairwise exclusion on a matrix the counts can differ, so Part10 and Part14 show
                // them per variable and per pair instead. For example, IsSimpleXY false with
                // ExcludeMethod Pairwise hides this table. A correlation result of either shape
                // must also be present.
                nTable = new Table {
                                       Value = "N",
                                       Visible = "(IsSimpleXY or ExcludeMethod == Listwise) and (Correlation != null or CorrelationMatrix != null)",
                                       Orientation = Table.Orientations.Vertical,
                                       Columns = new Table.Column [] {
                                                                         _Nt
                                                                     }
                                   };
            }

            /// <summary>
            /// Starts the per-variable descriptives table by building the row template and the
            /// first four columns. Part11 consumes them, so it must run after this.
            /// </summary>
            internal void Part10()
            {
                // Each row takes its format from its own Quantity.Format, so variables of
                // different kinds can format differently within the same column.
                dataDescriptivesTableRow = new Table.Row {
                                                             Format = "Quantity.Format"
                                                         };
                _Quantityt = new Table.Column {
                                                  Label = "Variable",
                                                  Value = "Quantity.FullNameWithUnits"
                                              };
                // Per-variable N shows only for a matrix with pairwise exclusion, where each
                // variable's count can differ. The listwise and single-pair cases are covered by
                // the single count in nTable from Part9.
                _Ntt = new Table.Column {
                                            Label = "N",
                                            Value = "Descriptives.N",
                                            Visible = "IsMatrix and ExcludeMethod == Pairwise",
                                            Format = "DP0"
                                        };
                // Mean, SD and median use VariablePlus1DP, while minimum and maximum in Part11 use
                // the plain Variable format.
                _Meant = new Table.Column {
                                              Label = "Mean",
                                              Value = "Descriptives.Mean",
                                              Format = "VariablePlus1DP"
                                          };
                _SDt = new Table.Column {
                                            Label = "SD",
                                            Value = "Descriptives.SD",
                                            Format = "VariablePlus1DP"
                                        };
            }

            /// <summary>
            /// Completes the descriptives table from Part10's row and columns, then starts the
            /// covariance crosstab with its single cell.
            /// </summary>
            internal void Part11()
            {
                _Minimumt = new Table.Column {
                                                 Label = "Minimum",
                                                 Value = "Descriptives.Minimum",
                                                 Format = "Variable"
                                             };
                _Mediant = new Table.Column {
                                                Label = "Median",
                                                Value = "Descriptives.Median",
                                                Format = "VariablePlus1DP"
                                            };
                _Maximumt = new Table.Column {
                                                 Label = "Maximum",
                                                 Value = "Descriptives.Maximum",
                                                 Format = "Variable"
                                             };
                // The order of the Columns array is the display order: variable name, N, mean, SD,
                // minimum, median, maximum. Reordering the array reorders the columns. The whole
                // table shows only when ShowUnivariateDescriptives holds.
                descriptivesTable = new Table {
                                                  Value = "DescriptivesByVariable",
                                                  Visible = "ShowUnivariateDescriptives",
                                                  Rows = new Table.Row [] {
                                                                              dataDescriptivesTableRow
                                                                          },
                                                  Columns = new Table.Column [] {
                                                                                    _Quantityt, _Ntt, _Meant, _SDt, _Minimumt, _Mediant, _Maximumt
                                                                                }
                                              };
                // Only a format is set on the covariance cell. The three correlation cells in
                // Part12 and Part13 also set Value, Label, FillStyle and Visible.
                cellDataCovariance = new CrosstabCell {
                                                          Format = "SF4"
                                                      };
            }

            /// <summary>
            /// Finishes the covariance matrix and its labelled section, then starts the correlation
            /// cells. It needs cellDataCovariance from Part11.
            /// </summary>
            internal void Part12()
            {
                // Rows and columns both use Model.Names, which gives a square matrix with one row
                // and one column per name. For example, three names give a 3 × 3 grid with nine
                // cells.
                rowsCovarianceMatrix = new Crosstab.Dimension {
                                                                  Levels = "Model.Names"
                                                              };
                // A separate Dimension instance from the rows, even though it lists the same
                // levels.
                columnsCovarianceMatrix = new Crosstab.Dimension {
                                                                     Levels = "Model.Names"
                                                                 };
                covarianceMatrix = new Crosstab {
                                                    Value = "CovarianceMatrix",
                                                    Cells = new CrosstabCell [] {
                                                                                    cellDataCovariance
                                                                                },
                                                    Rows = rowsCovarianceMatrix,
                                                    Columns = columnsCovarianceMatrix
                                                };
                // Covariance gets its own labelled section so that it sits as one block inside the
                // Descriptives section built in Part14.
                covarianceBlock = new Section {
                                                  Label = "Covariance",
                                                  All = new Block [] {
                                                                         covarianceMatrix
                                                                     }
                                              };
                // The Pearson cell shows under ShowProductMomentCorrelation. The Spearman and
                // Kendall cells in Part13 share ShowRankCorrelation, so the rank option turns both
                // of them on or off together. All three cells name the same FillStyle.
                pearsonCorrelationCell = new CrosstabCell {
                                                              Label = "Pearson's r",
                                                              Value = "Pearson.Correlation",
                                                              Format = "DP3",
                                                              FillStyle = "FormatCorrelationCoefficient",
                                                              Visible = "ShowProductMomentCorrelation"
                                                          };
            }

            /// <summary>
            /// Adds the two rank-correlation cells and builds the correlation crosstab around all
            /// three. It needs pearsonCorrelationCell from Part12.
            /// </summary>
            internal void Part13()
            {
                spearmanCorrelationCell = new CrosstabCell {
                                                               Label = "Spearman's rs",
                                                               Value = "Spearman.Correlation",
                                                               Format = "DP3",
                                                               FillStyle = "FormatCorrelationCoefficient",
                                                               Visible = "ShowRankCorrelation"
                                                           };
                kendallsCorrelationCell = new CrosstabCell {
                                                               Label = "Kendall's tau",
                                                               Value = "Kendall.Correlation",
                                                               Format = "DP3",
                                                               FillStyle = "FormatCorrelationCoefficient",
                                                               Visible = "ShowRankCorrelation"
                                                           };
                // New Dimension instances with the same Model.Names levels as the covariance
                // matrix, so the two matrices line up name for name.
                rowsCovarianceMatrixCorr = new Crosstab.Dimension {
                                                                      Levels = "Model.Names"
                                                                  };
                columnsCovarianceMatrixCorr = new Crosstab.Dimension {
                                                                         Levels = "Model.Names"
                                                                     };
                // All three cells sit in one crosstab, so each row and column pair can carry up to
                // three coefficients, each filtered by its own Visible. ShowHeatmap is the switch
                // set on the crosstab's ApplyFillStyle, next to the FillStyle the cells share.
                correlationMatrix = new Crosstab {
                                                     ApplyFillStyle = "ShowHeatmap",
                                                     Value = "CorrelationMatrix",
                                                     Cells = new CrosstabCell [] {
                                                                                     pearsonCorrelationCell,
                                                                                     spearmanCorrelationCell,
                                                                                     kendallsCorrelationCell
                                                                                 },
                                                     Rows = rowsCovarianceMatrixCorr,
                                                     Columns = columnsCovarianceMatrixCorr
                                                 };
            }

            /// <summary>
            /// Assembles the Descriptives section from blocks built in Part9 through Part13, then
            /// starts the columns of the by-pair table.
            /// </summary>
            internal void Part14()
            {
                correlationBlock = new Section {
                                                   Label = "Correlation",
                                                   All = new Block [] {
                                                                          correlationMatrix
                                                                      }
                                               };
                // The order of the blocks is the reading order: overview, scatterplot, N table,
                // per-variable descriptives, covariance, correlation. descriptivesOverview goes in
                // as it stands when this runs, so it must already be assigned.
                descriptivesSection = new Section {
                                                      Label = "Descriptives",
                                                      Value = "Descriptives",
                                                      All = new Block [] {
                                                                             descriptivesOverview,
                                                                             scatterplot,
                                                                             nTable,
                                                                             descriptivesTable,
                                                                             covarianceBlock,
                                                                             correlationBlock
                                                                         }
                                                  };
                // Pair rows are labelled from each item's Name.
                pairColumn = new Table.Column {
                                                  Label = "Pair",
                                                  Value = "Name"
                                              };
                // Per-pair N shows only with pairwise exclusion, the case in which each pair can
                // have its own count. It complements nTable's listwise condition.
                pairNColumn = new Table.Column {
                                                   Label = "N",
                                                   Value = "N",
                                                   Visible = "ExcludeMethod == Pairwise",
                                                   Format = "DP0"
                                               };
                // This column and the Spearman and Kendall columns in Part15 all read
                // Estimate.Estimate and differ only in label and Visible. At most one of them
                // shows, chosen by the estimator: R, Rs or Tau.
                pairPearsonColumn = new Table.Column {
                                                         Label = "Pearson's r",
                                                         Value = "Estimate.Estimate",
                                                         Visible = "ParameterEstimate.Estimator == R",
                                                         Format = "DP3"
                                                     };
            }

            /// <summary>
            /// Continues the by-pair columns. It adds the two remaining estimate columns, the
            /// confidence interval, its data bar, and the hypotheses note used by the p-value
            /// column in Part16.
            /// </summary>
            internal void Part15()
            {
                pairSpearmanColumn = new Table.Column {
                                                          Label = "Spearman's rs",
                                                          Value = "Estimate.Estimate",
                                                          Visible = "ParameterEstimate.Estimator == Rs",
                                                          Format = "DP3"
                                                      };
                pairKendallColumn = new Table.Column {
                                                         Label = "Kendall's tau",
                                                         Value = "Estimate.Estimate",
                                                         Visible = "ParameterEstimate.Estimator == Tau",
                                                         Format = "DP3"
                                                     };
                // Span 2 lets the interval take two cells. The braces in the label are a
                // placeholder that is filled from ParameterEstimate.ConfidenceLevel.
                pairCIColumn = new Table.Column {
                                                    Label = "{ParameterEstimate.ConfidenceLevel} CI",
                                                    Value = "Estimate.CI",
                                                    Format = "DP3",
                                                    Span = 2
                                                };
                // Draws Estimate.CI.Limits across the same two-cell span as the interval column.
                // Styling from the Significance map, chosen by IsSignificant, applies only when p
                // is not NaN and a significance level was specified; otherwise no significance
                // styling is selected.
                pairCIDatabarColumn = new Table.ColumnDatabar {
                                                                  Value = "Estimate.CI.Limits",
                                                                  Span = 2,
                                                                  StylesMapName = "Significance",
                                                                  Selector = "IsSignificant",
                                                                  SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                                                              };
                // This note has no SelectorIndex, unlike the reject and do-not-reject notes in
                // Part16, so it is not one of the selector-indexed wordings.
                pairH0Note = new Table.Note {
                                                Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                                            };
            }

            /// <summary>
            /// Finishes the by-pair table and wraps it in its section. It reads the pair columns
            /// from Part14 and Part15, so both must have run.
            /// </summary>
            internal void Part16()
            {
                // The reject wording carries SelectorIndex 1 and the do-not-reject wording carries
                // 0. If the IsSignificant selector or the Significance map changes, keep these
                // indices matched to it.
                pairRejectNote = new Table.Note {
                                                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                    SelectorIndex = 1
                                                };
                pairDoNotRejectNote = new Table.Note {
                                                         Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                         SelectorIndex = 0
                                                     };
                // The whole column hides when no hypothesis test exists. SelectorAppliesWhen
                // checks Test.p, the same path as Value, because rows here are pairs. The
                // single-pair test tables from Part20 onward check plain p instead.
                pairPValueColumn = new Table.Column {
                                                        Label = "p-value",
                                                        Value = "Test.p",
                                                        Visible = "HypothesisTest != null",
                                                        Notes = new Table.Note [] {
                                                                                      pairH0Note,
                                                                                      pairRejectNote,
                                                                                      pairDoNotRejectNote
                                                                                  },
                                                        StylesMapName = "Significance",
                                                        Selector = "IsSignificant",
                                                        SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                                                    };
                // The column order is the display order. The three estimate columns sit next to
                // each other, and at most one of them shows for a given estimator.
                byPairTable = new Table {
                                            Value = "ByPair",
                                            Visible = "!IsSimpleXY",
                                            Columns = new Table.Column [] {
                                                                              pairColumn, pairNColumn, pairPearsonColumn, pairSpearmanColumn, pairKendallColumn, pairCIColumn, pairCIDatabarColumn, pairPValueColumn
                                                                          }
                                        };
                // The section and the table both carry !IsSimpleXY. simpleXYSection in Part24
                // carries IsSimpleXY, so exactly one of the two result layouts applies for any
                // value of that flag.
                byPairSection = new Section {
                                                Visible = "!IsSimpleXY",
                                                All = new Block [] {
                                                                       byPairTable
                                                                   }
                                            };
            }

            /// <summary>
            /// Starts the single-pair estimate tables. It builds the complete Pearson table plus
            /// the two Spearman columns that Part18 needs.
            /// </summary>
            internal void Part17()
            {
                // Value is the plain path Estimate, relative to the table's bound object, whereas
                // the by-pair column reads Estimate.Estimate.
                pearsonEstimateColumn = new Table.Column {
                                                             Label = "Pearson's r",
                                                             Value = "Estimate",
                                                             Format = "DP3"
                                                         };
                // The heading is Fisher followed by the filled-in confidence level and bounds,
                // with Span 2 for the two limits. The Kendall interval in Part18 is labelled
                // Samara-Randles instead.
                pearsonCIColumn = new Table.Column {
                                                       Label = "Fisher {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI",
                                                       Value = "CI",
                                                       Format = "DP3",
                                                       Span = 2
                                                   };
                // Binds Estimate through 'as' with the Pearson coefficient type. The Spearman and
                // Kendall tables in Part18 differ only in the type named after 'as' and in their
                // column labels.
                pearsonEstimateTable = new Table {
                                                     Value = "Estimate as Multivariate.Correlation.PearsonCorrelationCoefficient",
                                                     Orientation = Table.Orientations.Vertical,
                                                     Columns = new Table.Column [] {
                                                                                       pearsonEstimateColumn, pearsonCIColumn
                                                                                   }
                                                 };
                // Same Value and Format as the Pearson estimate column; only the label changes.
                spearmanEstimateColumn = new Table.Column {
                                                              Label = "Spearman's rs",
                                                              Value = "Estimate",
                                                              Format = "DP3"
                                                          };
                // Also labelled Fisher, like Pearson's interval.
                spearmanCIColumn = new Table.Column {
                                                        Label = "Fisher {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI",
                                                        Value = "CI",
                                                        Format = "DP3",
                                                        Span = 2
                                                    };
            }

            /// <summary>
            /// Completes the Spearman and Kendall estimate tables and gathers all three in the
            /// ByPair estimates section. It needs spearmanEstimateColumn, spearmanCIColumn and
            /// pearsonEstimateTable from Part17.
            /// </summary>
            internal void Part18()
            {
                spearmanEstimateTable = new Table {
                                                      Value = "Estimate as Multivariate.Correlation.SpearmanCorrelationCoefficient",
                                                      Orientation = Table.Orientations.Vertical,
                                                      Columns = new Table.Column [] {
                                                                                        spearmanEstimateColumn, spearmanCIColumn
                                                                                    }
                                                  };
                kendallEstimateColumn = new Table.Column {
                                                             Label = "Kendall's tau",
                                                             Value = "Estimate",
                                                             Format = "DP3"
                                                         };
                // Only Kendall's interval is labelled Samara-Randles; the Pearson and Spearman
                // intervals are labelled Fisher.
                kendallCIColumn = new Table.Column {
                                                       Label = "Samara-Randles {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI",
                                                       Value = "CI",
                                                       Format = "DP3",
                                                       Span = 2
                                                   };
                // Kendall's table names its own coefficient type after 'as', alongside the Pearson
                // and Spearman tables.
                kendallEstimateTable = new Table {
                                                     Value = "Estimate as Multivariate.Correlation.KendallCorrelationCoefficient",
                                                     Orientation = Table.Orientations.Vertical,
                                                     Columns = new Table.Column [] {
                                                                                       kendallEstimateColumn, kendallCIColumn
                                                                                   }
                                                 };
                // Holds the three typed estimate tables in Pearson, Spearman, Kendall order. Its
                // Value is ByPair, the same name the by-pair table in Part16 binds to.
                estimatesByPairSection = new Section {
                                                         Value = "ByPair",
                                                         All = new Block [] {
                                                                                pearsonEstimateTable,
                                                                                spearmanEstimateTable,
                                                                                kendallEstimateTable
                                                                            }
                                                     };
            }

            /// <summary>
            /// Wraps the estimates section, then starts the Pearson test with its
            /// hypothesised-value table and its Z and t columns. It needs estimatesByPairSection
            /// from Part18.
            /// </summary>
            internal void Part19()
            {
                // Estimates show only when a ParameterEstimate exists.
                estimatesSection = new Section {
                                                   Visible = "ParameterEstimate != null",
                                                   All = new Block [] {
                                                                          estimatesByPairSection
                                                                      }
                                               };
                hypothesizedValueColumn = new Table.Column {
                                                               Label = "Hypothesized value",
                                                               Value = "HypothesisTest.HypothesizedValue"
                                                           };
                // This table has no Value. It is placed only in the Pearson test section in
                // Part21; the Spearman and Kendall test sections have no hypothesised-value table.
                hypothesizedValueTable = new Table {
                                                       Orientation = Table.Orientations.Vertical,
                                                       Columns = new Table.Column [] {
                                                                                         hypothesizedValueColumn
                                                                                     }
                                                   };
                // The Z and t columns each hide when their approximation is null. A result
                // carrying only one approximation therefore shows just that column, and a result
                // carrying both shows both.
                pearsonZColumn = new Table.Column {
                                                      Label = "Z approximation",
                                                      Value = "NormalApproximation.Z",
                                                      Visible = "NormalApproximation != null",
                                                      Format = "DP2"
                                                  };
                pearsonTColumn = new Table.Column {
                                                      Label = "t approximation",
                                                      Value = "StudentTApproximation.t",
                                                      Visible = "StudentTApproximation != null",
                                                      Format = "DP2"
                                                  };
            }

            /// <summary>
            /// Adds the Pearson DF column, its three notes and its p-value column, all of which
            /// Part21 assembles.
            /// </summary>
            internal void Part20()
            {
                // DF uses the same condition as the t column, so the two appear or hide together.
                pearsonDFColumn = new Table.Column {
                                                       Label = "DF",
                                                       Value = "StudentTApproximation.TDistribution.DF",
                                                       Visible = "StudentTApproximation != null"
                                                   };
                pearsonH0Note = new Table.Note {
                                                   Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                                               };
                pearsonRejectNote = new Table.Note {
                                                       Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                       SelectorIndex = 1
                                                   };
                pearsonDoNotRejectNote = new Table.Note {
                                                            Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                            SelectorIndex = 0
                                                        };
                // No Visible is set, unlike the by-pair p column, so this column shows whenever
                // the test table does. Significance styling still needs a p that is not NaN and a
                // specified significance level.
                pearsonPValueColumn = new Table.Column {
                                                           Label = "p-value",
                                                           Value = "p",
                                                           Notes = new Table.Note [] {
                                                                                         pearsonH0Note,
                                                                                         pearsonRejectNote,
                                                                                         pearsonDoNotRejectNote
                                                                                     },
                                                           StylesMapName = "Significance",
                                                           Selector = "IsSignificant",
                                                           SelectorAppliesWhen = "!p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                                                       };
            }

            /// <summary>
            /// Builds Pearson's test table and section, then begins Spearman's Z, t and DF columns.
            /// It needs Part19 and Part20.
            /// </summary>
            internal void Part21()
            {
                // The display order is Z, t, DF, p. Because of their Visible conditions, a result
                // with only a Z approximation shows Z and p.
                pearsonTestTable = new Table {
                                                 Value = "Test",
                                                 Orientation = Table.Orientations.Vertical,
                                                 Columns = new Table.Column [] {
                                                                                   pearsonZColumn, pearsonTColumn, pearsonDFColumn, pearsonPValueColumn
                                                                               }
                                             };
                // The hypothesised-value table comes before the test table inside the section. The
                // section names the Pearson test type after 'as'.
                pearsonTestSection = new Section {
                                                     Value = "Test as Multivariate.Correlation.PearsonTest",
                                                     All = new Block [] {
                                                                            hypothesizedValueTable,
                                                                            pearsonTestTable
                                                                        }
                                                 };
                // Same condition and format as Pearson's Z column, but a separate instance.
                spearmanZColumn = new Table.Column {
                                                       Label = "Z approximation",
                                                       Value = "NormalApproximation.Z",
                                                       Visible = "NormalApproximation != null",
                                                       Format = "DP2"
                                                   };
                spearmanTColumn = new Table.Column {
                                                       Label = "t approximation",
                                                       Value = "StudentTApproximation.t",
                                                       Visible = "StudentTApproximation != null",
                                                       Format = "DP2"
                                                   };
                spearmanDFColumn = new Table.Column {
                                                        Label = "DF",
                                                        Value = "StudentTApproximation.TDistribution.DF",
                                                        Visible = "StudentTApproximation != null"
                                                    };
            }

            /// <summary>
            /// Builds Spearman's notes, p-value column and test table, mirroring Pearson's from
            /// Part20 and Part21. It needs the Z, t and DF columns from Part21.
            /// </summary>
            internal void Part22()
            {
                spearmanH0Note = new Table.Note {
                                                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                                                };
                spearmanRejectNote = new Table.Note {
                                                        Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                        SelectorIndex = 1
                                                    };
                spearmanDoNotRejectNote = new Table.Note {
                                                             Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                             SelectorIndex = 0
                                                         };
                // The same note indices and selector setup as the Pearson p column: reject is
                // index 1, do-not-reject is index 0.
                spearmanPValueColumn = new Table.Column {
                                                            Label = "p-value",
                                                            Value = "p",
                                                            Notes = new Table.Note [] {
                                                                                          spearmanH0Note,
                                                                                          spearmanRejectNote,
                                                                                          spearmanDoNotRejectNote
                                                                                      },
                                                            StylesMapName = "Significance",
                                                            Selector = "IsSignificant",
                                                            SelectorAppliesWhen = "!p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                                                        };
                // Same four columns in the same order as Pearson's test table. The section
                // wrapping it in Part23 has no hypothesised-value table.
                spearmanTestTable = new Table {
                                                  Value = "Test",
                                                  Orientation = Table.Orientations.Vertical,
                                                  Columns = new Table.Column [] {
                                                                                    spearmanZColumn, spearmanTColumn, spearmanDFColumn, spearmanPValueColumn
                                                                                }
                                              };
            }

            /// <summary>
            /// Wraps Spearman's test table, then starts Kendall's with a Z column and the three
            /// notes. It needs spearmanTestTable from Part22.
            /// </summary>
            internal void Part23()
            {
                spearmanTestSection = new Section {
                                                      Value = "Test as Multivariate.Correlation.SpearmanTest",
                                                      All = new Block [] {
                                                                             spearmanTestTable
                                                                         }
                                                  };
                // Kendall's test has a Z approximation column only; no t or DF columns are built
                // for it.
                kendallZColumn = new Table.Column {
                                                      Label = "Z approximation",
                                                      Value = "NormalApproximation.Z",
                                                      Visible = "NormalApproximation != null",
                                                      Format = "DP2"
                                                  };
                kendallH0Note = new Table.Note {
                                                   Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                                               };
                kendallRejectNote = new Table.Note {
                                                       Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                       SelectorIndex = 1
                                                   };
                kendallDoNotRejectNote = new Table.Note {
                                                            Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                                                            SelectorIndex = 0
                                                        };
            }

            /// <summary>
            /// Finishes Kendall's test, groups the three typed test sections, builds the
            /// single-pair section and publishes the top-level sections. It reads fields set in
            /// Part19, Part21 and Part23, so it runs last.
            /// </summary>
            internal void Part24()
            {
                kendallPValueColumn = new Table.Column {
                                                           Label = "p-value",
                                                           Value = "p",
                                                           Notes = new Table.Note [] {
                                                                                         kendallH0Note,
                                                                                         kendallRejectNote,
                                                                                         kendallDoNotRejectNote
                                                                                     },
                                                           StylesMapName = "Significance",
                                                           Selector = "IsSignificant",
                                                           SelectorAppliesWhen = "!p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                                                       };
                // Only two columns, Z and p, unlike the four-column Pearson and Spearman tables.
                kendallTestTable = new Table {
                                                 Value = "Test",
                                                 Orientation = Table.Orientations.Vertical,
                                                 Columns = new Table.Column [] {
                                                                                   kendallZColumn, kendallPValueColumn
                                                                               }
                                             };
                kendallTestSection = new Section {
                                                     Value = "Test as Multivariate.Correlation.KendallTest",
                                                     All = new Block [] {
                                                                            kendallTestTable
                                                                        }
                                                 };
                // As with the estimates in Part18, each typed test section names its test type
                // after 'as', and all three sit under the ByPair name.
                testsByPairSection = new Section {
                                                     Value = "ByPair",
                                                     All = new Block [] {
                                                                            pearsonTestSection,
                                                                            spearmanTestSection,
                                                                            kendallTestSection
                                                                        }
                                                 };
                // Estimates come before tests. The section shows only for a single pair, the
                // opposite of byPairSection.
                simpleXYSection = new Section {
                                                  Visible = "IsSimpleXY",
                                                  All = new Block [] {
                                                                         estimatesSection,
                                                                         testsByPairSection
                                                                     }
                                              };
                // The root (Part46) and the Correlation section (Part25 on) read these sections by
                // number.
                _40004 = descriptivesSection;
                // These assignments come after every section is complete, so the numbered fields
                // hold finished objects.
                _40150 = byPairSection;
                _40176 = simpleXYSection;
            }
        }
    }
}
