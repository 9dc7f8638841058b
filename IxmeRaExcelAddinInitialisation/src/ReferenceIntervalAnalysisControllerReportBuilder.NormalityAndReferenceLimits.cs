/*
 * Builds the part of a reference-interval report definition that covers the normality tests and
 * the reference limits. It creates report objects (rows, columns, notes, tables and sections) and
 * stores each one in a field of the builder. Part12 through Part31 must run in ascending order,
 * because a method often packs objects made by an earlier method into its arrays. An array takes
 * the field value current when its line runs, so running the methods out of order leaves null or
 * stale entries. Strings such as Visible, Value, Format and Selector are not evaluated here; they
 * are expression text stored for the report engine, and braced names in labels and notes act as
 * placeholders.
 */
namespace IxmeRa.ExcelAddin.Initialisation {

  public partial class Initialisation : Addin.IInitialisation {

    private sealed partial class ReferenceIntervalAnalysisControllerReportBuilder {

      /// <summary>
      /// Starts the Shapiro-Wilk results table: a label column, a W column and the three notes that
      /// Part13 attaches to that table's p-value column.
      /// </summary>
      internal void Part12() {
        // This column binds to "RowLabel" and sets no Label, so the first column shows each row's
        // label rather than a statistic.
        _110132 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "RowLabel"
        };
        // Format is a named format key; the same "DP2" key is used by the A² and
        // hypothesized-value columns later in this file.
        _110134 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "W statistic",
          Value = "W",
          Format = "DP2"
        };
        // This first note has no SelectorIndex, unlike the next two, so it is not paired with a
        // selector outcome; its whole text is the hypotheses placeholder.
        _110138 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "{Hypotheses.H0H1Interleaved}"
        };
        // SelectorIndex 1 and 0 on this note and the next pair them with the outcomes of the
        // IsSignificant selector set on the p-value column in Part13, so the reject and
        // do-not-reject wordings each belong to one outcome.
        _110140 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
          SelectorIndex = 1
        };
        _110142 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
          SelectorIndex = 0
        };
      }

      /// <summary>
      /// Completes the Shapiro-Wilk section: the p-value column gathers the Part12 notes, the table
      /// joins rows and columns, and the section wraps the table. It also makes the two rows that
      /// Part15 places in the Anderson-Darling table.
      /// </summary>
      internal void Part13() {
        // Selector names the value that picks among the notes by SelectorIndex.
        // SelectorAppliesWhen limits that choice to a p that is a number and a significance level
        // that was given. StylesMapName names the style map used for the cell.
        _110136 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "p-value",
          Value = "p",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110138,
            _110140,
            _110142
          },
          StylesMapName = "Significance",
          Selector = "IsSignificant",
          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
        };
        // The column array fixes the left-to-right order: row label, W, then p-value.
        _110126 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110128,
            _110130
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110132,
            _110134,
            _110136
          }
        };
        // This section shows only when the untransformed test result is a Shapiro-Wilk test. The
        // Anderson-Darling section in Part15 tests the other test type the same way, so the two
        // Visible conditions name different tests.
        _110124 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110126
          },
          Label = "Shapiro-Wilk test",
          Visible = "TestUntransformed is Normality.ShapiroWilkTest"
        };
        // The label expression reads the untransformed quantity's name with units. Format here is
        // an expression path to that quantity's format rather than a fixed key such as "DP2".
        _110148 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "{Model.YUntransformed.Quantity.FullNameWithUnits}",
          Value = "TestUntransformed",
          Format = "Model.YUntransformed.Quantity.Format"
        };
        // The transformed row differs in three paths: its label comes from the transform's
        // quantity, its value from TestTransformed, and its format from Model.Y instead of
        // Model.YUntransformed.
        _110150 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "{Transform.TransformedQuantity.FullNameWithUnits}",
          Value = "TestTransformed",
          Format = "Model.Y.Quantity.Format"
        };
      }

      /// <summary>
      /// Mirrors Part12 for the Anderson-Darling table, with an A² column in place of W. The
      /// objects are new instances and are not shared with the Shapiro-Wilk table.
      /// </summary>
      internal void Part14() {
        _110152 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "RowLabel"
        };
        _110154 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "A² statistic",
          Value = "A2",
          Format = "DP2"
        };
        // Uses the same three-note pattern as Part12: the hypotheses placeholder, then the reject
        // note with index 1 and the do-not-reject note with index 0, all attached in Part15.
        _110158 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "{Hypotheses.H0H1Interleaved}"
        };
        _110160 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
          SelectorIndex = 1
        };
        _110162 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
          SelectorIndex = 0
        };
      }

      /// <summary>
      /// Finishes the Anderson-Darling section and then nests both test sections into the Normality
      /// section. It depends on the rows from Part13 and on the columns and notes from Part14.
      /// </summary>
      internal void Part15() {
        _110156 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "p-value",
          Value = "p",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110158,
            _110160,
            _110162
          },
          StylesMapName = "Significance",
          Selector = "IsSignificant",
          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
        };
        _110146 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110148,
            _110150
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110152,
            _110154,
            _110156
          }
        };
        _110144 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110146
          },
          Label = "Anderson-Darling test",
          Visible = "TestUntransformed is Normality.AndersonDarlingTest"
        };
        // This section has no Label or Visible test and only groups the two test sections under
        // the Value "HypothesisTest". Whether anything shows depends on the inner sections'
        // Visible tests.
        _110122 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110124,
            _110144
          },
          Value = "HypothesisTest"
        };
        // _110106 comes before the hypothesis-test group, so it appears first under the
        // "Normality" label.
        _110104 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110106,
            _110122
          },
          Label = "Normality",
          Value = "Normality"
        };
      }

      /// <summary>
      /// Begins the normal-quantile reference-limit table: lower and upper limit rows, a p column,
      /// and the first two method notes, which Part17 attaches to the Limit column.
      /// </summary>
      internal void Part16() {
        _110170 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Lower limit",
          Value = "LowerLimit"
        };
        _110172 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Upper limit",
          Value = "UpperLimit"
        };
        // The p column sets no Label. Its Format key "PercentDP2" is shared by the p columns of
        // all five limit tables.
        _110174 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "p",
          Format = "PercentDP2"
        };
        // The two method notes test different values of NormalQuantileComputationMethod (ZMVUE and
        // T), so at most one of them shows for a given estimate.
        _110178 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on UMVUE normal distribution quantile.",
          Visible = "ParameterEstimate.NormalQuantileComputationMethod==ZMVUE"
        };
        _110180 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on normal distribution prediction interval.",
          Visible = "ParameterEstimate.NormalQuantileComputationMethod==T"
        };
      }

      /// <summary>
      /// Completes the normal-quantile section and keys it to Estimator NormalQuantile.
      /// </summary>
      internal void Part17() {
        // This third note tests Distribution rather than the computation method, so it can show
        // alongside one of the two method notes in the Limit column.
        _110182 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits back-transformed from quantile computed on transformed sample.",
          Visible = "ParameterEstimate.Distribution==Transformed"
        };
        _110176 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110178,
            _110180,
            _110182
          }
        };
        // The CI label embeds the confidence level, and Span = 2 gives the column two cells under
        // one heading. Every CI column in this file uses the same settings.
        _110184 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "{ParameterEstimate.ConfidenceLevel} CI",
          Value = "CI",
          Format = "VariablePlus1DP",
          Span = 2
        };
        // Table Format is an expression path to the untransformed quantity's format, while the
        // columns carry their own "VariablePlus1DP" key. All five limit tables use this pair.
        _110168 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Format = "Model.YUntransformed.Quantity.Format",
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110170,
            _110172
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110174,
            _110176,
            _110184
          }
        };
        // Each of the five reference-limit sections tests a different ParameterEstimate.Estimator
        // value: NormalQuantile, Quantile, HarrellDavisQuantile, BootstrapQuantile or
        // BiweightQuantile. At most one of them shows for a given estimate.
        _110166 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110168
          },
          Visible = "ParameterEstimate.Estimator==NormalQuantile"
        };
      }

      /// <summary>
      /// Begins the plain-quantile table. Here the Limit column is repeated once per quantile
      /// computation method, and each copy carries its own Visible test and note.
      /// </summary>
      internal void Part18() {
        _110190 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Lower limit",
          Value = "LowerLimit"
        };
        _110192 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Upper limit",
          Value = "UpperLimit"
        };
        _110194 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "p",
          Format = "PercentDP2"
        };
        _110198 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on (N + 1)p quantile."
        };
        // This Limit column shows only for N1p. For N = 120 and p = 0.025, the note's formula
        // gives (N + 1)p = 121 × 0.025 = 3.025.
        _110196 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Visible = "ParameterEstimate.QuantileComputationMethod==N1p",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110198
          }
        };
      }

      /// <summary>
      /// Adds the NpHalf and NThirdpThird versions of the Limit column, plus the CI column.
      /// Together with the N1p version from Part18, the three Visible tests name three different
      /// methods, so at most one Limit column shows.
      /// </summary>
      internal void Part19() {
        _110202 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on Np + 1/2 quantile."
        };
        // With N = 120 and p = 0.025, this note's formula gives Np + 1/2 = 3 + 0.5 = 3.5.
        _110200 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Visible = "ParameterEstimate.QuantileComputationMethod==NpHalf",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110202
          }
        };
        _110206 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on (N + 1/3)p + 1/3 quantile."
        };
        // With the same N and p, (N + 1/3)p + 1/3 = 120.333 × 0.025 + 0.333 ≈ 3.008 + 0.333 =
        // 3.34.
        _110204 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Visible = "ParameterEstimate.QuantileComputationMethod==NThirdpThird",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110206
          }
        };
        _110208 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "{ParameterEstimate.ConfidenceLevel} CI",
          Value = "CI",
          Format = "VariablePlus1DP",
          Span = 2
        };
      }

      /// <summary>
      /// Assembles the quantile table and its section, then starts the Harrell-Davis table with its
      /// rows and p column.
      /// </summary>
      internal void Part20() {
        // Five columns are listed, but the three Limit columns have mutually exclusive Visible
        // tests. A rendered table therefore has the p column, at most one Limit column, and the
        // CI.
        _110188 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Format = "Model.YUntransformed.Quantity.Format",
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110190,
            _110192
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110194,
            _110196,
            _110200,
            _110204,
            _110208
          }
        };
        _110186 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110188
          },
          Visible = "ParameterEstimate.Estimator==Quantile"
        };
        _110214 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Lower limit",
          Value = "LowerLimit"
        };
        _110216 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Upper limit",
          Value = "UpperLimit"
        };
        _110218 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "p",
          Format = "PercentDP2"
        };
      }

      /// <summary>
      /// The Harrell-Davis table has a single Limit column with no Visible test, since one note
      /// covers it. Its CI column's note includes the bootstrap replication count.
      /// </summary>
      internal void Part21() {
        _110222 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on Harrell-Davis quantile."
        };
        _110220 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110222
          }
        };
        // The braced ParameterEstimate.BootstrapReplications placeholder is filled from the
        // estimate, so the note states the number of bootstrap samples actually used.
        _110226 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "CI based on {ParameterEstimate.BootstrapReplications} bootstrap samples."
        };
        _110224 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Bootstrap {ParameterEstimate.ConfidenceLevel} CI",
          Value = "CI",
          Format = "VariablePlus1DP",
          Span = 2,
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110226
          }
        };
        _110212 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Format = "Model.YUntransformed.Quantity.Format",
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110214,
            _110216
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110218,
            _110220,
            _110224
          }
        };
      }

      /// <summary>
      /// Wraps the Harrell-Davis table in its section, then starts the bootstrap-quantile table
      /// with rows, a p column and its first method note.
      /// </summary>
      internal void Part22() {
        _110210 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110212
          },
          Visible = "ParameterEstimate.Estimator==HarrellDavisQuantile"
        };
        _110232 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Lower limit",
          Value = "LowerLimit"
        };
        _110234 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Upper limit",
          Value = "UpperLimit"
        };
        _110236 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "p",
          Format = "PercentDP2"
        };
        _110240 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on bootstrapped (N + 1)p quantile."
        };
      }

      /// <summary>
      /// The bootstrap Limit columns mirror the three plain-quantile ones from Part18 and Part19.
      /// They use the same QuantileComputationMethod tests, and their notes add "bootstrapped".
      /// </summary>
      internal void Part23() {
        _110238 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Visible = "ParameterEstimate.QuantileComputationMethod==N1p",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110240
          }
        };
        _110244 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on bootstrapped Np + 1/2 quantile."
        };
        _110242 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Visible = "ParameterEstimate.QuantileComputationMethod==NpHalf",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110244
          }
        };
        _110248 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on bootstrapped (N + 1/3)p + 1/3 quantile."
        };
        _110246 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Visible = "ParameterEstimate.QuantileComputationMethod==NThirdpThird",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110248
          }
        };
      }

      /// <summary>
      /// Finishes the bootstrap-quantile table and section, and makes the first row of the biweight
      /// table; the second row follows in Part25.
      /// </summary>
      internal void Part24() {
        _110252 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Based on {ParameterEstimate.BootstrapReplications} bootstrap samples."
        };
        _110250 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Bootstrap {ParameterEstimate.ConfidenceLevel} CI",
          Value = "CI",
          Format = "VariablePlus1DP",
          Span = 2,
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110252
          }
        };
        // Uses the same five-column layout as the plain-quantile table, so at most one of the
        // three Limit columns shows beside p and the CI.
        _110230 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Format = "Model.YUntransformed.Quantity.Format",
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110232,
            _110234
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110236,
            _110238,
            _110242,
            _110246,
            _110250
          }
        };
        _110228 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110230
          },
          Visible = "ParameterEstimate.Estimator==BootstrapQuantile"
        };
        _110258 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Lower limit",
          Value = "LowerLimit"
        };
      }

      /// <summary>
      /// The biweight table uses a single Limit column with many conditional notes rather than
      /// several conditional columns. This method makes the notes for the reflected untransformed
      /// lower limit, where Estimator2 and QuantileComputationMethod choose the wording.
      /// </summary>
      internal void Part25() {
        _110260 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Upper limit",
          Value = "UpperLimit"
        };
        _110262 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Value = "p",
          Format = "PercentDP2"
        };
        // All of these lower-limit notes require Distribution UntransformedReflected. Estimator2
        // then selects Harrell-Davis or bootstrap, and for bootstrap the method selects one of
        // three notes.
        _110266 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Lower limit based on Harrell-Davis quantile.",
          Visible = "ParameterEstimate.Distribution==UntransformedReflected and ParameterEstimate.Estimator2==HarrellDavisQuantile"
        };
        _110268 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Lower limit based on bootstrapped (N + 1)p quantile.",
          Visible = "ParameterEstimate.Distribution==UntransformedReflected and ParameterEstimate.Estimator2==BootstrapQuantile and ParameterEstimate.QuantileComputationMethod==N1p"
        };
        _110270 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Lower limit based on bootstrapped Np + 1/2 quantile.",
          Visible = "ParameterEstimate.Distribution==UntransformedReflected and ParameterEstimate.Estimator2==BootstrapQuantile and ParameterEstimate.QuantileComputationMethod==NpHalf"
        };
      }

      /// <summary>
      /// Makes the remaining biweight notes: the reflected lower-limit and upper-limit notes, and
      /// whole-interval notes for the non-reflected distributions.
      /// </summary>
      internal void Part26() {
        _110272 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Lower limit based on bootstrapped (N + 1/3)p + 1/3 quantile.",
          Visible = "ParameterEstimate.Distribution==UntransformedReflected and ParameterEstimate.Estimator2==BootstrapQuantile and ParameterEstimate.QuantileComputationMethod==NThirdpThird"
        };
        // For Distribution TransformedReflected, two notes show: this lower-limit note and the
        // upper-limit note that follows.
        _110274 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Lower limit based on back-transformed biweight prediction interval computed on transformed sample.",
          Visible = "ParameterEstimate.Distribution==TransformedReflected"
        };
        // The or-test makes this upper-limit note show for both reflected distributions, so each
        // reflected estimate gets one lower-limit note plus this one.
        _110276 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Upper limit based on biweight prediction interval computed on reflected sample.",
          Visible = "ParameterEstimate.Distribution==TransformedReflected or ParameterEstimate.Distribution==UntransformedReflected "
        };
        // The last two notes cover both limits at once and test the two non-reflected
        // distributions. Only one of them shows, and none of the reflected notes shows with it.
        _110278 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based on back-transformed biweight prediction interval computed on transformed sample.",
          Visible = "ParameterEstimate.Distribution==Transformed"
        };
        _110280 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Limits based biweight prediction interval.",
          Visible = "ParameterEstimate.Distribution==Untransformed"
        };
      }

      /// <summary>
      /// Assembles the biweight table and section from the pieces built in Part24 through Part26.
      /// </summary>
      internal void Part27() {
        // The note order fixes the reading order: lower-limit notes, then the upper-limit note,
        // then whole-interval notes. For example, UntransformedReflected with Estimator2
        // BootstrapQuantile and method NpHalf shows _110270 followed by _110276.
        _110264 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Limit",
          Value = "Estimate",
          Format = "VariablePlus1DP",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110266,
            _110268,
            _110270,
            _110272,
            _110274,
            _110276,
            _110278,
            _110280
          }
        };
        _110284 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "CI based on {ParameterEstimate.BootstrapReplications} bootstrap samples."
        };
        _110282 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Bootstrap {ParameterEstimate.ConfidenceLevel} CI",
          Value = "CI",
          Format = "VariablePlus1DP",
          Span = 2,
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110284
          }
        };
        _110256 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Format = "Model.YUntransformed.Quantity.Format",
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110258,
            _110260
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110262,
            _110264,
            _110282
          }
        };
        _110254 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110256
          },
          Visible = "ParameterEstimate.Estimator==BiweightQuantile"
        };
      }

      /// <summary>
      /// Groups the five estimator sections under "Reference Limits", then starts the transform
      /// summary block.
      /// </summary>
      internal void Part28() {
        // This section is built last in the limits part because it needs all five estimator
        // sections. The array sets their order, though their Visible tests leave at most one
        // showing.
        _110164 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110166,
            _110186,
            _110210,
            _110228,
            _110254
          },
          Label = "Reference Limits",
          Value = "ReferenceInterval"
        };
        _110292 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Constant transform",
          Value = "TransformConstant"
        };
        _110294 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Proportional transform",
          Value = "TransformProportional"
        };
        // Orientation is set to Vertical here, while the tables above do not set it. Visible
        // IsTransformed hides the constant and proportional transform values when no transform
        // applies.
        _110290 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical,
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110292,
            _110294
          },
          Visible = "IsTransformed"
        };
        // This row is also gated by IsTransformed, so an untransformed analysis shows only the
        // "Transferred" row built in Part29.
        _110298 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Original",
          Value = "OriginalLimits",
          Visible = "IsTransformed"
        };
      }

      internal void Part29() {
        _110300 = new IxmeRa.Analyses.ReportDefinition.Table.Row() {
          Label = "Transferred",
          Value = "TransformedLimits"
        };
        // Style Rows together with Value RowLabel makes this the label column, showing "Original"
        // and "Transferred".
        _110302 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Style = IxmeRa.Analyses.ReportDefinition.Table.Column.ColumnStyles.Rows,
          Value = "RowLabel"
        };
        // This column sets a Label, Format and Span but no Value. Its heading embeds
        // ReferenceLevel and spans two cells.
        _110304 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "{ReferenceLevel} reference interval",
          Format = "VariablePlus1DP",
          Span = 2
        };
        _110296 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Format = "Model.YUntransformed.Quantity.Format",
          Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
            _110298,
            _110300
          },
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110302,
            _110304
          }
        };
        // Creates the single column of the proportion table that Part30 builds.
        _110308 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Proportion inside limits",
          Value = "Estimate",
          Format = "DP2"
        };
      }

      /// <summary>
      /// Wraps the transform block, the limits table and the proportion table into a section. It
      /// then begins the hypothesized-value table and the B statistic column.
      /// </summary>
      internal void Part30() {
        // Both this table and its single column set Value "Estimate".
        _110306 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical,
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110308
          },
          Value = "Estimate"
        };
        // This section sets no Label, Value or Visible, so it only orders its three blocks:
        // transform values, then limits, then proportion.
        _110288 = new IxmeRa.Analyses.ReportDefinition.Section() {
          All = new IxmeRa.Analyses.ReportDefinition.Block[] {
            _110290,
            _110296,
            _110306
          }
        };
        _110316 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Hypothesized value",
          Value = "HypothesizedValue",
          Format = "DP2"
        };
        _110314 = new IxmeRa.Analyses.ReportDefinition.Table() {
          Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical,
          Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
            _110316
          }
        };
        // "DP0" formats B with no decimal places, unlike the "DP2" statistics elsewhere in this
        // file.
        _110320 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "B statistic",
          Value = "B",
          Format = "DP0"
        };
      }

      /// <summary>
      /// Builds the exact p-value column with the usual three hypothesis notes, plus a separate
      /// hypotheses note.
      /// </summary>
      internal void Part31() {
        _110324 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "{Hypotheses.H0H1Interleaved}"
        };
        _110326 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
          SelectorIndex = 1
        };
        _110328 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
          SelectorIndex = 0
        };
        // This column shows only when H1Direction is anything other than TwoTailedNotEqual. Its
        // selector and style settings match the normality p-value columns.
        _110322 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {
          Label = "Exact p-value",
          Value = "p",
          Visible = "Hypotheses.H1Direction != TwoTailedNotEqual",
          Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
            _110324,
            _110326,
            _110328
          },
          StylesMapName = "Significance",
          Selector = "IsSignificant",
          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
        };
        // A separate note instance carrying the same hypotheses placeholder. It is stored in its
        // field here and is not attached to anything within this method.
        _110332 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {
          Text = "{Hypotheses.H0H1Interleaved}"
        };
      }
    }
  }
}
