/*
 * Runs principal components on the variables of the owner's CorrelationModel and turns the result
 * into tables, plots and new dataset variables. Compute builds one PrincipalComponents from every
 * sample's values under CenterData and ScaleData, turning argument and arithmetic failures into a
 * message. Result and Exception both read that tuple, and every derived property yields null while
 * Result is null. The reduce-model options feed ReducedComponents, which the quality table and
 * plot and the reconstructed plot share. Sub-tasks reach the result through Parent. The WriteBack
 * methods add columns through a Writeback method found by reflection on the dataset's source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Statistics.Multivariate;
using IxmeRa.Statistics.Plots;

namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    /// <summary>
    /// Principal components of the Ys on the cases with every value (IxmeRa.Statistics
    /// .Multivariate.PrincipalComponents: the SVD of the data centred and scaled as asked): the
    /// components' variances, the coefficients, the quality of representation (predictivities),
    /// the scree plot, the biplot, and the write-back of scores and predictivities to the dataset.
    /// </summary>
    public class PrincipalComponentsTask : IxmeRa.Analyses.Analysis.Task
    {
        /// <summary>
        /// The biplot sub-task. Its Markers also feed WriteBackZBiplot, WriteBackVBiplot and
        /// WriteBackPredictivityBiplot.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("BiPlot")]
        private BiPlotTask _biPlot;

        public BiPlotTask BiPlot
        {
            get { return _biPlot; }
            set { SetOption(ref _biPlot, value); }
        }

        [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
        private Types _type = Types.PrincipalComponents;

        [IxmeRa.Stdlib.Persistence.PersistMember("WindowSize")]
        private int _windowSize = 10;

        [IxmeRa.Stdlib.Persistence.PersistMember("Lag")]
        private int _lag = 1;

        [IxmeRa.Stdlib.Persistence.PersistMember("MovingLagCrossCorrelationPlot")]
        private MovingLagCrossCorrelationPlotTask _movingLagCrossCorrelationPlot;

        /// <summary>
        /// Both options go to the PrincipalComponents constructor in Compute. ScaleData also picks
        /// the monoplot's name in PlotName.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("CenterData")]
        private bool _centerData = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ScaleData")]
        private bool _scaleData = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowVariances")]
        private bool _showVariances = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowCoefficients")]
        private bool _showCoefficients = true;

        /// <summary>
        /// Defaults to Unit, the first value. Only Variance asks Result.Coefficients for the
        /// variance-scaled form.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("Normalization")]
        private Normalizations _normalization;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowQuality")]
        private bool _showQuality;

        [IxmeRa.Stdlib.Persistence.PersistMember("QualityPlot")]
        private QualityPlotTask _qualityPlot;

        /// <summary>
        /// Quality rows default to dimensions, which are cumulative sets of the reduced components.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("QualityBy")]
        private Bys _qualityBy = Bys.Dimension;

        [IxmeRa.Stdlib.Persistence.PersistMember("ReconstructedPlot")]
        private RecondstructedPlotTask _reconstructedPlot;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowHeatmap")]
        private bool _showHeatmap;

        [IxmeRa.Stdlib.Persistence.PersistMember("ScreePlot")]
        private ScreePlotTask _screePlot;

        [IxmeRa.Stdlib.Persistence.PersistMember("ReduceModel")]
        private bool _reduceModel;

        /// <summary>
        /// Defaults to Sum, the first value. Only Component changes where ReducedComponents starts,
        /// so Sum behaves as Dimension does.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("ReduceModelBy")]
        private Bys _reduceModelBy;

        /// <summary>
        /// 1-based component numbers. ReducedComponents raises the start to at least 1 and caps the
        /// end at K.
        /// </summary>
        [IxmeRa.Stdlib.Persistence.PersistMember("ReduceModelFrom")]
        private int _reduceModelFrom = 1;

        [IxmeRa.Stdlib.Persistence.PersistMember("ReduceModelTo")]
        private int _reduceModelTo = 2;

        public Types Type
        {
            get { return _type; }
            set { SetOption(ref _type, value); }
        }

        public int WindowSize
        {
            get { return _windowSize; }
            set { SetOption(ref _windowSize, value); }
        }

        public int Lag
        {
            get { return _lag; }
            set { SetOption(ref _lag, value); }
        }

        public MovingLagCrossCorrelationPlotTask MovingLagCrossCorrelationPlot
        {
            get { return _movingLagCrossCorrelationPlot; }
            set { SetOption(ref _movingLagCrossCorrelationPlot, value); }
        }

        public bool CenterData
        {
            get { return _centerData; }
            set { SetOption(ref _centerData, value); }
        }

        public bool ScaleData
        {
            get { return _scaleData; }
            set { SetOption(ref _scaleData, value); }
        }

        public bool ShowVariances
        {
            get { return _showVariances; }
            set { SetOption(ref _showVariances, value); }
        }

        public bool ShowCoefficients
        {
            get { return _showCoefficients; }
            set { SetOption(ref _showCoefficients, value); }
        }

        public Normalizations Normalization
        {
            get { return _normalization; }
            set { SetOption(ref _normalization, value); }
        }

        public bool ShowQuality
        {
            get { return _showQuality; }
            set { SetOption(ref _showQuality, value); }
        }

        public QualityPlotTask QualityPlot
        {
            get { return _qualityPlot; }
            set { SetOption(ref _qualityPlot, value); }
        }

        public Bys QualityBy
        {
            get { return _qualityBy; }
            set { SetOption(ref _qualityBy, value); }
        }

        public RecondstructedPlotTask ReconstructedPlot
        {
            get { return _reconstructedPlot; }
            set { SetOption(ref _reconstructedPlot, value); }
        }

        public bool ShowHeatmap
        {
            get { return _showHeatmap; }
            set { SetOption(ref _showHeatmap, value); }
        }

        public ScreePlotTask ScreePlot
        {
            get { return _screePlot; }
            set { SetOption(ref _screePlot, value); }
        }

        public bool ReduceModel
        {
            get { return _reduceModel; }
            set { SetOption(ref _reduceModel, value); }
        }

        public Bys ReduceModelBy
        {
            get { return _reduceModelBy; }
            set { SetOption(ref _reduceModelBy, value); }
        }

        public int ReduceModelFrom
        {
            get { return _reduceModelFrom; }
            set { SetOption(ref _reduceModelFrom, value); }
        }

        public int ReduceModelTo
        {
            get { return _reduceModelTo; }
            set { SetOption(ref _reduceModelTo, value); }
        }

        /// <summary>
        /// Null when the owner has no model; Compute and Names test for that.
        /// </summary>
        internal CorrelationModel Model
        {
            get { return ((QuantitativeAnalysis)Owner).Model; }
        }

        /// <summary>
        /// The decomposition; null when it failed (Exception tells why).
        /// </summary>
        public PrincipalComponents Result
        {
            get { return Compute().Item1; }
        }

        /// <summary>
        /// The message of a decomposition that failed, else null.
        /// </summary>
        public string Exception
        {
            get { return Compute().Item2; }
        }

        /// <summary>
        /// A null model gives (null, null): no result and no message. Only ArgumentException and
        /// ArithmeticException become a message in Item2; any other exception leaves Compute. The
        /// tuple is cached under the key "Compute", and both Result and Exception read it.
        /// </summary>
        private Tuple<PrincipalComponents, string> Compute()
        {
            return Cached(() =>
            {
                if (Model == null)
                    return Tuple.Create((PrincipalComponents)null, (string)null);
                try
                {
                    // One value array per variable, in model order. The result's variable indices
                    // therefore follow Model.Names, and its case rows follow the model's samples.
                    return Tuple.Create(new PrincipalComponents(Model.Samples.Select(CorrelationModel.Values).ToList(), CenterData, ScaleData), (string)null);
                }
                catch (ArgumentException e)
                {
                    return Tuple.Create((PrincipalComponents)null, e.Message);
                }
                catch (ArithmeticException e)
                {
                    return Tuple.Create((PrincipalComponents)null, e.Message);
                }
            }, "Compute");
        }

        public List<string> Names
        {
            // Empty rather than null without a model, so loops over Names do nothing.
            get { return Model == null ? new List<string>() : Model.Names; }
        }

        public List<string> ComponentNames
        {
            // 1-based names: K = 3 gives PC1, PC2, PC3, and index k of the list names component k.
            get { return Result == null ? null : Enumerable.Range(1, Result.K).Select(k => "PC" + k).ToList(); }
        }

        public List<ComponentVariance> Variances
        {
            // Row k joins the k-th name with the k-th variance, proportion and cumulative
            // proportion of the result.
            get { return Result == null ? null : Enumerable.Range(0, Result.K).Select(k => new ComponentVariance(ComponentNames[k], Result.Variances[k], Result.Proportions[k], Result.CumulativeProportions[k])).ToList(); }
        }

        /// <summary>
        /// p x K: unit sums of squares, or the components' variances (Normalization).
        /// </summary>
        public double[,] Coefficients
        {
            // Passes true only when Normalization is Variance, and false for Unit.
            get { return Result == null ? null : Result.Coefficients(Normalization == Normalizations.Variance); }
        }

        /// <summary>
        /// The coefficients as a matrix (the ribbon's Scores menu needs them).
        /// </summary>
        public IxmeRa.Core.LinearAlgebra.Matrix PC
        {
            get { return Result == null ? null : new IxmeRa.Core.LinearAlgebra.Matrix(Coefficients); }
        }

        /// <summary>
        /// n x K: the cases' scores X V.
        /// </summary>
        public IxmeRa.Core.LinearAlgebra.Matrix Scores
        {
            // One row per case the decomposition used and one column per component.
            get { return Result == null ? null : new IxmeRa.Core.LinearAlgebra.Matrix(Result.Scores); }
        }

        /// <summary>
        /// The components of the reduced model (0-based): ReduceModelFrom to ReduceModelTo by
        /// component, 1 to ReduceModelTo by dimension; all without ReduceModel.
        /// </summary>
        public List<int> ReducedComponents
        {
            get
            {
                if (Result == null)
                    return null;
                // Without ReduceModel, the range runs from 1 to K. With it, only Component starts
                // at ReduceModelFrom (raised to at least 1); Sum and Dimension start at 1. The end
                // is ReduceModelTo, capped at K.
                int from = !ReduceModel ? 1 : ReduceModelBy == Bys.Component ? Math.Max(1, ReduceModelFrom) : 1;
                int to = !ReduceModel ? Result.K : Math.Min(Result.K, ReduceModelTo);
                // Shifted to 0-based; an inverted range gives an empty list. For K = 5, Component,
                // From 2 and To 3, Range(1, 2) gives [1, 2], which is PC2 and PC3. Dimension with
                // To 9 gives [0, 1, 2, 3, 4]. From 4 with To 2 gives Max(0, -1) = 0 items.
                return Enumerable.Range(from - 1, Math.Max(0, to - from + 1)).ToList();
            }
        }

        /// <summary>
        /// The variables' predictivities by component (each alone) or by dimension (the
        /// components up to it).
        /// </summary>
        public QualityOfRepresentation Quality
        {
            // Null with no result. Otherwise it is built inside Cached from this task's QualityBy
            // and ReducedComponents.
            get { return Result == null ? null : Cached(() => new QualityOfRepresentation(this)); }
        }

        private IEnumerable<Variable.IVariableSource> WriteBack(IEnumerable<string> names, IEnumerable<double[]> columns)
        {
            // Every WriteBack caller reaches this check before any column is read. Their column
            // lambdas, which read Result, only run inside the Zip loop below.
            if (Result == null)
                throw new InvalidOperationException("Calculate the principal components first.");
            // The source needs a public instance method Writeback(Variable), found by reflection
            // on its runtime type. A null source, or no such method, gives NotSupportedException.
            object source = Dataset.Source;
            var writeback = source == null ? null : source.GetType().GetMethod("Writeback", new[] { typeof(Variable) });
            if (writeback == null)
                throw new NotSupportedException("Variables cannot be added to this dataset.");
            var written = new List<Variable.IVariableSource>();
            // Zip pairs each name with its column and stops at the shorter sequence. The writes
            // happen during this call, because the list is filled here and not on enumeration.
            foreach (var column in names.Zip(columns, Tuple.Create))
            {
                string name = column.Item1;
                // Appends a number to the original name until the dataset has no variable of that
                // name. If PC1 and PC1 (2) exist, the column becomes PC1 (3).
                for (int i = 2; Dataset[name] != null; i++)
                    name = column.Item1 + " (" + i + ")";
                // The column is laid onto the dataset's hierarchy through Model.Cursors, with
                // double.NaN as the last argument, and is marked interval-scaled.
                var values = new Values<double>(Dataset.Hierarchy, column.Item2, Model.Cursors, double.NaN) { Scale = MeasurementScale.Interval };
                var variable = new Variable { Values = values };
                variable.Quantity = new Quantity { Name = name };
                // The object that Writeback returns is cast to IVariableSource; a return of any
                // other type throws InvalidCastException.
                written.Add((Variable.IVariableSource)writeback.Invoke(source, new object[] { variable }));
            }
            return written;
        }

        private IEnumerable<Variable.IVariableSource> WriteBackScores(IEnumerable<int> components)
        {
            // z is null without a result. It is read only in the deferred column lambda, which
            // WriteBack never reaches in that case because it throws first.
            double[,] z = Result == null ? null : Result.Scores;
            // Components at or past K are dropped. ToList fixes the filtered list, so names and
            // columns both enumerate it once. WriteBackPC3 on a two-component result therefore
            // writes nothing and returns an empty list.
            components = components.Where(k => Result == null || k < Result.K).ToList();
            // Component k = 0 is named PC1 and takes column 0 of the scores, one value per case.
            return WriteBack(components.Select(k => "PC" + (k + 1)), components.Select(k => Enumerable.Range(0, Result.N).Select(i => z[i, k]).ToArray()));
        }

        private IEnumerable<Variable.IVariableSource> WriteBackPredictivities(IEnumerable<int> dimensions)
        {
            // d counts dimensions from 1 and selects components 0 to d - 1. For example, d = 2
            // writes "Predictivity 2D" from components 0 and 1. Values of d above K are dropped.
            dimensions = dimensions.Where(d => Result == null || d <= Result.K).ToList();
            return WriteBack(dimensions.Select(d => "Predictivity " + d + "D"), dimensions.Select(d => Result.RowPredictivities(Enumerable.Range(0, d))));
        }

        // The ribbon's Save Variable menu: scores of components 1, 2, 3 or all; the cases'
        // predictivities in 1, 2, 3 or each number of dimensions; the biplot's points, vector
        // endpoints (one row a variable) and the cases' predictivities in its two dimensions.
        public IEnumerable<Variable.IVariableSource> WriteBackPC1() { return WriteBackScores(new[] { 0 }); }
        public IEnumerable<Variable.IVariableSource> WriteBackPC2() { return WriteBackScores(new[] { 1 }); }
        public IEnumerable<Variable.IVariableSource> WriteBackPC3() { return WriteBackScores(new[] { 2 }); }
        /// <summary>
        /// With no result the range is empty, but WriteBack still throws InvalidOperationException
        /// because its check comes before the loop.
        /// </summary>
        public IEnumerable<Variable.IVariableSource> WriteBackPCs() { return WriteBackScores(Enumerable.Range(0, Result == null ? 0 : Result.K)); }
        public IEnumerable<Variable.IVariableSource> WriteBackPredictivity1() { return WriteBackPredictivities(new[] { 1 }); }
        public IEnumerable<Variable.IVariableSource> WriteBackPredictivity2() { return WriteBackPredictivities(new[] { 2 }); }
        public IEnumerable<Variable.IVariableSource> WriteBackPredictivity3() { return WriteBackPredictivities(new[] { 3 }); }
        /// <summary>
        /// Each d from 1 to K writes its own column: K = 3 gives Predictivity 1D, 2D and 3D.
        /// </summary>
        public IEnumerable<Variable.IVariableSource> WriteBackPredictivity() { return WriteBackPredictivities(Enumerable.Range(1, Result == null ? 0 : Result.K)); }

        public IEnumerable<Variable.IVariableSource> WriteBackZBiplot()
        {
            // Markers is null when there is no result or when BiPlot.X or BiPlot.Y lies outside 1
            // to K, so all these cases raise the same message.
            var b = BiPlot == null ? null : BiPlot.Markers;
            if (b == null)
                throw new InvalidOperationException("Calculate the biplot first.");
            // Columns 0 and 1 of the case markers, after lambda scaling, reflection and rotation.
            return WriteBack(new[] { "Biplot X", "Biplot Y" }, new[] { Column(b.Item1, 0), Column(b.Item1, 1) });
        }

        public IEnumerable<Variable.IVariableSource> WriteBackVBiplot()
        {
            var b = BiPlot == null ? null : BiPlot.Markers;
            if (b == null)
                throw new InvalidOperationException("Calculate the biplot first.");
            // The variable markers, one row per variable, after the same scaling, reflection and
            // rotation.
            return WriteBack(new[] { "Biplot vector X", "Biplot vector Y" }, new[] { Column(b.Item2, 0), Column(b.Item2, 1) });
        }

        public IEnumerable<Variable.IVariableSource> WriteBackPredictivityBiplot()
        {
            if (BiPlot == null || BiPlot.Markers == null)
                throw new InvalidOperationException("Calculate the biplot first.");
            // X and Y are 1-based, so the defaults X = 1, Y = 2 pass components 0 and 1.
            return WriteBack(new[] { "Biplot predictivity" }, new[] { Result.RowPredictivities(new[] { BiPlot.X - 1, BiPlot.Y - 1 }) });
        }

        private static double[] Column(double[,] a, int j)
        {
            // Copies column j of a into a new array with one entry per row of a.
            return Enumerable.Range(0, a.GetLength(0)).Select(i => a[i, j]).ToArray();
        }

        /// <summary>
        /// A row of the variances table.
        /// </summary>
        public class ComponentVariance
        {
            internal ComponentVariance(string name, double variance, double proportion, double cumulative)
            {
                Name = name;
                Variance = variance;
                Proportion = proportion;
                CumulativeProportion = cumulative;
            }

            public string Name { get; private set; }

            public double Variance { get; private set; }

            public double Proportion { get; private set; }

            public double CumulativeProportion { get; private set; }
        }

        /// <summary>
        /// ColumnPredictivities[row, variable]: a row per component of the reduced model (by
        /// component) or per dimension 1, 2, ... (the components up to it).
        /// </summary>
        public class QualityOfRepresentation
        {
            /// <summary>
            /// Needs task.Result to be non-null, which Quality checks before constructing this.
            /// </summary>
            internal QualityOfRepresentation(PrincipalComponentsTask task)
            {
                List<int> components = task.ReducedComponents;
                bool byComponent = task.QualityBy == Bys.Component;
                ByLabel = byComponent ? "Component" : "Dimension";
                // Row labels are "PC" + (k + 1) by component and the row number otherwise. Reduced
                // components [1, 2] give PC2, PC3 by component, and 1, 2 by dimension.
                ReducedComponentNames = components.Select((k, r) => byComponent ? "PC" + (k + 1) : (r + 1).ToString()).ToList();
                // One row per reduced component and one column per variable (Result.P).
                ColumnPredictivities = new double[components.Count, task.Result.P];
                for (int r = 0; r < components.Count; r++)
                {
                    // By component, row r uses components[r] alone; otherwise it uses the first r
                    // + 1 reduced components. So [1, 2] by dimension gives {1}, then {1, 2}. Sum
                    // takes this second path.
                    double[] q = task.Result.ColumnPredictivities(byComponent ? new[] { components[r] } : components.Take(r + 1));
                    for (int j = 0; j < q.Length; j++)
                        ColumnPredictivities[r, j] = q[j];
                }
            }

            public string ByLabel { get; private set; }

            public List<string> ReducedComponentNames { get; private set; }

            public double[,] ColumnPredictivities { get; private set; }
        }

        public class BiPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Defaults to VariablesOnly, the first PlotTypes value. MarkersOf gives it alpha 0,
            /// and PlotOf draws it without cases.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("PlotType")]
            private PlotTypes _plotType;

            /// <summary>
            /// Values above 2 switch output from Plot to MatrixPlots.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("Dimensions")]
            private int _dimensions = 2;

            /// <summary>
            /// X and Y are 1-based component numbers for the plot's axes.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("X")]
            private int _x = 1;

            [IxmeRa.Stdlib.Persistence.PersistMember("Y")]
            private int _y = 2;

            [IxmeRa.Stdlib.Persistence.PersistMember("Reflection")]
            private Reflections _reflection;

            [IxmeRa.Stdlib.Persistence.PersistMember("Rotation")]
            private double _rotation;

            /// <summary>
            /// False by default, so lambda stays 1 whatever LambdaScaling holds.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("AllowLambdaScaling")]
            private bool _allowLambdaScaling;

            /// <summary>
            /// Defaults to TukeyStandardised, the first value, which with AllowLambdaScaling takes
            /// the computed lambda.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("LambdaScaling")]
            private LambdaScalings _lambdaScaling;

            /// <summary>
            /// Read only when LambdaScaling is Manual. The case markers are divided by it and the
            /// variable markers multiplied.
            /// </summary>
            [IxmeRa.Stdlib.Persistence.PersistMember("LambdaScale")]
            private double _lambdaScale = 1;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowAxes")]
            private bool _showAxes = true;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowOrigin")]
            private bool _showOrigin = true;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowVariables")]
            private bool _showVariables = true;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowUnitCircle")]
            private bool _showUnitCircle;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowQualityMeasures")]
            private bool _showQualityMeasures;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowObservations")]
            private bool _showObservations = true;

            [IxmeRa.Stdlib.Persistence.PersistMember("LabelPoints")]
            private bool _labelPoints;

            [IxmeRa.Stdlib.Persistence.PersistMember("PointVisibilityThreshold")]
            private double _pointVisibilityThreshold;

            [IxmeRa.Stdlib.Persistence.PersistMember("VaryColorSymbol")]
            private bool _varyColorSymbol;

            [IxmeRa.Stdlib.Persistence.PersistMember("AdjustPointTransparency")]
            private bool _adjustPointTransparency;

            [IxmeRa.Stdlib.Persistence.PersistMember("AddGroupMeans")]
            private bool _addGroupMeans;

            [IxmeRa.Stdlib.Persistence.PersistMember("AddNewObservations")]
            private bool _addNewObservations;

            [IxmeRa.Stdlib.Persistence.PersistMember("NewObservations")]
            private NewObservationsList _newObservations = new NewObservationsList();

            [IxmeRa.Stdlib.Persistence.PersistMember("VariablePlotStyle")]
            private VariablePlotStyles _variablePlotStyle;

            [IxmeRa.Stdlib.Persistence.PersistMember("LabelVectors")]
            private bool _labelVectors = true;

            [IxmeRa.Stdlib.Persistence.PersistMember("VectorVaryColor")]
            private bool _vectorVaryColor;

            [IxmeRa.Stdlib.Persistence.PersistMember("AdjustVectorVisibility")]
            private bool _adjustVectorVisibility;

            [IxmeRa.Stdlib.Persistence.PersistMember("VectorVisibilityThreshold")]
            private double _vectorVisibilityThreshold;

            [IxmeRa.Stdlib.Persistence.PersistMember("AddNewVariables")]
            private bool _addNewVariables;

            [IxmeRa.Stdlib.Persistence.PersistMember("AdjustCalibratedAxes")]
            private bool _adjustCalibratedAxes;

            [IxmeRa.Stdlib.Persistence.PersistMember("ShowVectorEndpoints")]
            private bool _showVectorEndpoints;

            [IxmeRa.Stdlib.Persistence.PersistMember("IsMonoPlot")]
            private bool _isMonoPlot;

            [IxmeRa.Stdlib.Persistence.PersistMember("CalibratedAxesType")]
            private CalibratedAxesTypes _calibratedAxesType;

            [IxmeRa.Stdlib.Persistence.PersistMember("CalibratedAxes")]
            private CalibratedAxesList _calibratedAxes = new CalibratedAxesList();

            public PlotTypes PlotType
            {
                get { return _plotType; }
                set { SetOption(ref _plotType, value); }
            }

            public int Dimensions
            {
                get { return _dimensions; }
                set { SetOption(ref _dimensions, value); }
            }

            public int X
            {
                get { return _x; }
                set { SetOption(ref _x, value); }
            }

            public int Y
            {
                get { return _y; }
                set { SetOption(ref _y, value); }
            }

            public Reflections Reflection
            {
                get { return _reflection; }
                set { SetOption(ref _reflection, value); }
            }

            public double Rotation
            {
                get { return _rotation; }
                set { SetOption(ref _rotation, value); }
            }

            public bool AllowLambdaScaling
            {
                get { return _allowLambdaScaling; }
                set { SetOption(ref _allowLambdaScaling, value); }
            }

            public LambdaScalings LambdaScaling
            {
                get { return _lambdaScaling; }
                set { SetOption(ref _lambdaScaling, value); }
            }

            public double LambdaScale
            {
                get { return _lambdaScale; }
                set { SetOption(ref _lambdaScale, value); }
            }

            public bool ShowAxes
            {
                get { return _showAxes; }
                set { SetOption(ref _showAxes, value); }
            }

            public bool ShowOrigin
            {
                get { return _showOrigin; }
                set { SetOption(ref _showOrigin, value); }
            }

            public bool ShowVariables
            {
                get { return _showVariables; }
                set { SetOption(ref _showVariables, value); }
            }

            public bool ShowUnitCircle
            {
                get { return _showUnitCircle; }
                set { SetOption(ref _showUnitCircle, value); }
            }

            public bool ShowQualityMeasures
            {
                get { return _showQualityMeasures; }
                set { SetOption(ref _showQualityMeasures, value); }
            }

            public bool ShowObservations
            {
                get { return _showObservations; }
                set { SetOption(ref _showObservations, value); }
            }

            public bool LabelPoints
            {
                get { return _labelPoints; }
                set { SetOption(ref _labelPoints, value); }
            }

            public double PointVisibilityThreshold
            {
                get { return _pointVisibilityThreshold; }
                set { SetOption(ref _pointVisibilityThreshold, value); }
            }

            public bool VaryColorSymbol
            {
                get { return _varyColorSymbol; }
                set { SetOption(ref _varyColorSymbol, value); }
            }

            public bool AdjustPointTransparency
            {
                get { return _adjustPointTransparency; }
                set { SetOption(ref _adjustPointTransparency, value); }
            }

            public bool AddGroupMeans
            {
                get { return _addGroupMeans; }
                set { SetOption(ref _addGroupMeans, value); }
            }

            public bool AddNewObservations
            {
                get { return _addNewObservations; }
                set { SetOption(ref _addNewObservations, value); }
            }

            public NewObservationsList NewObservations
            {
                get { return _newObservations; }
                set { SetOption(ref _newObservations, value); }
            }

            public VariablePlotStyles VariablePlotStyle
            {
                get { return _variablePlotStyle; }
                set { SetOption(ref _variablePlotStyle, value); }
            }

            public bool LabelVectors
            {
                get { return _labelVectors; }
                set { SetOption(ref _labelVectors, value); }
            }

            public bool VectorVaryColor
            {
                get { return _vectorVaryColor; }
                set { SetOption(ref _vectorVaryColor, value); }
            }

            public bool AdjustVectorVisibility
            {
                get { return _adjustVectorVisibility; }
                set { SetOption(ref _adjustVectorVisibility, value); }
            }

            public double VectorVisibilityThreshold
            {
                get { return _vectorVisibilityThreshold; }
                set { SetOption(ref _vectorVisibilityThreshold, value); }
            }

            public bool AddNewVariables
            {
                get { return _addNewVariables; }
                set { SetOption(ref _addNewVariables, value); }
            }

            public bool AdjustCalibratedAxes
            {
                get { return _adjustCalibratedAxes; }
                set { SetOption(ref _adjustCalibratedAxes, value); }
            }

            public bool ShowVectorEndpoints
            {
                get { return _showVectorEndpoints; }
                set { SetOption(ref _showVectorEndpoints, value); }
            }

            public bool IsMonoPlot
            {
                get { return _isMonoPlot; }
                set { SetOption(ref _isMonoPlot, value); }
            }

            public CalibratedAxesTypes CalibratedAxesType
            {
                get { return _calibratedAxesType; }
                set { SetOption(ref _calibratedAxesType, value); }
            }

            public CalibratedAxesList CalibratedAxes
            {
                get { return _calibratedAxes; }
                set { SetOption(ref _calibratedAxes, value); }
            }

            private PrincipalComponents Result
            {
                // Null when the parent has no model or its decomposition failed.
                get { return ((PrincipalComponentsTask)Parent).Result; }
            }

            /// <summary>
            /// The biplot's case markers U S^a and variable markers V S^(1 - a) (Gabriel 1971) of
            /// components X and Y: Distance (the PCA biplot) a = 1, the scores with the
            /// coefficients; Covariance a = 0, the cases scaled by sqrt(n - 1) and the variables
            /// by 1 / sqrt(n - 1) (the vectors' lengths the variables' standard deviations);
            /// Joint a = 1/2. With lambda scaling the cases are divided and the variables
            /// multiplied by lambda, lambda^4 = p sum G^2 / (n sum H^2) (equal mean squared lengths;
            /// Gower, Lubbe and le Roux 2011) or as given. Reflected and rotated (degrees) as asked.
            /// </summary>
            internal Tuple<double[,], double[,]> Markers
            {
                get { return MarkersOf(X, Y); }
            }

            private Tuple<double[,], double[,]> MarkersOf(int xComponent, int yComponent)
            {
                {
                    PrincipalComponents r = Result;
                    // Components are 1-based and must lie in 1 to K. Otherwise, or with no result,
                    // there are no markers, so Plot returns null and the biplot write-backs throw.
                    if (r == null || xComponent < 1 || yComponent < 1 || xComponent > r.K || yComponent > r.K)
                        return null;
                    // alpha is 0 for Covariance and VariablesOnly, 0.5 for Joint, and 1 for
                    // Distance and ObservationsOnly.
                    double alpha = PlotType == PlotTypes.Covariance || PlotType == PlotTypes.VariablesOnly ? 0 : PlotType == PlotTypes.Joint ? 0.5 : 1;
                    // Markers are rescaled only at alpha 0. With N = 10, cases are multiplied by 3
                    // and variables by 1/3.
                    double rows = alpha == 0 ? Math.Sqrt(r.N - 1) : 1, columns = alpha == 0 ? 1 / Math.Sqrt(r.N - 1) : 1;
                    // RowMarkers and ColumnMarkers take 0-based components, hence the - 1.
                    double[,] g = r.RowMarkers(xComponent - 1, yComponent - 1, alpha, rows), h = r.ColumnMarkers(xComponent - 1, yComponent - 1, alpha, columns);
                    double lambda = 1;
                    // Manual uses LambdaScale as given. Any setting but None computes lambda from
                    // the squared marker entries. With P = 4, N = 100, sum G^2 = 400 and sum H^2 =
                    // 4, lambda = (1600 / 400)^0.25, about 1.414. After scaling, both mean squared
                    // lengths are 2: 400 / (100 * 2) and 4 * 2 / 4.
                    if (AllowLambdaScaling && LambdaScaling == LambdaScalings.Manual)
                        lambda = LambdaScale;
                    else if (AllowLambdaScaling && LambdaScaling != LambdaScalings.None)
                        lambda = Math.Pow(r.P * g.Cast<double>().Sum(v => v * v) / (r.N * h.Cast<double>().Sum(v => v * v)), 0.25);
                    // Rotation is in degrees and is converted to radians here.
                    double angle = Rotation * Math.PI / 180;
                    // Horizontal negates x, Vertical negates y, and Flip negates both. The signs
                    // are applied before rotating.
                    double fx = Reflection == Reflections.Horizontal || Reflection == Reflections.Flip ? -1 : 1;
                    double fy = Reflection == Reflections.Vertical || Reflection == Reflections.Flip ? -1 : 1;
                    Func<double[,], double, double[,]> transform = (m, scale) =>
                    {
                        var t = new double[m.GetLength(0), 2];
                        for (int i = 0; i < m.GetLength(0); i++)
                        {
                            // Keeps only columns 0 and 1 of m, applying the reflection and the
                            // scale before the rotation.
                            double x = fx * m[i, 0] * scale, y = fy * m[i, 1] * scale;
                            // A counter-clockwise rotation by angle: at 90 degrees, the point (1,
                            // 0) goes to (0, 1).
                            t[i, 0] = x * Math.Cos(angle) - y * Math.Sin(angle);
                            t[i, 1] = x * Math.Sin(angle) + y * Math.Cos(angle);
                        }
                        return t;
                    };
                    // Cases get 1 / lambda and variables get lambda. With lambda 1, only
                    // reflection and rotation change them.
                    return Tuple.Create(transform(g, 1 / lambda), transform(h, lambda));
                }
            }

            public string PlotName
            {
                get
                {
                    // Distance falls through to the default, "PCA biplot". The monoplot's name
                    // follows the parent's ScaleData.
                    switch (PlotType)
                    {
                        case PlotTypes.VariablesOnly:
                            return ((PrincipalComponentsTask)Parent).ScaleData ? "Correlation monoplot" : "Covariance monoplot";
                        case PlotTypes.ObservationsOnly:
                            return "Scores plot";
                        case PlotTypes.Covariance:
                            return "Covariance biplot";
                        case PlotTypes.Joint:
                            return "Symmetric biplot";
                        default:
                            return "PCA biplot";
                    }
                }
            }

            /// <summary>
            /// The biplot of components X and Y: the cases as points, the variables as vectors.
            /// </summary>
            public PCABiplot Plot
            {
                get
                {
                    // Null in matrix mode (Dimensions > 2) and when X or Y is out of range, so the
                    // markers PlotOf reads are never null here.
                    if (Dimensions > 2 || Markers == null)
                        return null;
                    return Cached(() => PlotOf(X, Y));
                }
            }

            /// <summary>
            /// With more than 2 dimensions, the biplots of each pair of the first Dimensions
            /// components (row the Y component, column the X component; none on the diagonal).
            /// </summary>
            public List<List<PCABiplot>> MatrixPlots
            {
                get
                {
                    if (Dimensions <= 2 || Result == null)
                        return null;
                    // Capped at K: Dimensions 4 with K = 3 gives a 3 x 3 grid. Row y and column x
                    // are 1-based components, and the diagonal is null.
                    int d = Math.Min(Dimensions, Result.K);
                    return Cached(() => Enumerable.Range(1, d).Select(y => Enumerable.Range(1, d).Select(x => x == y ? null : PlotOf(x, y)).ToList()).ToList());
                }
            }

            private PCABiplot PlotOf(int xComponent, int yComponent)
            {
                var markers = MarkersOf(xComponent, yComponent);
                var names = ((PrincipalComponentsTask)Parent).Names;
                // The variable vectors become an empty 0 x 2 array for ObservationsOnly or when
                // ShowVariables is off; the names are still passed in.
                var plot = new PCABiplot("PC" + xComponent, "PC" + yComponent, markers.Item1, PlotType == PlotTypes.ObservationsOnly || !ShowVariables ? new double[0, 2] : markers.Item2, names);
                // Clears every XY series. At this point only the constructor's series exist, so
                // this removes the cases.
                if (PlotType == PlotTypes.VariablesOnly || !ShowObservations)
                    plot.XYs.Clear();
                else if (LabelPoints)
                {
                    // The cases labelled by their row in the dataset.
                    var model = ((PrincipalComponentsTask)Parent).Model;
                    // Rebuilds the first XY series with labels, naming each case by its cursor row
                    // + 1, so dataset row 0 shows as 1. This relies on XYs[0] being the case
                    // series and on Cursors following the marker rows in order.
                    var points = plot.XYs[0].Iterate().Select(pt => pt.XY).ToList();
                    plot.XYs.Clear();
                    plot.AddXY(null, points, model.Cursors.Select(c => (c[0] + 1).ToString())).ShowDataLabels = true;
                }
                // The circle uses 73 points at steps of pi / 36 (5 degrees) from 0 to 2 pi. The
                // last point repeats the first, which closes the line.
                if (ShowUnitCircle)
                {
                    // The circle of radius 1: with scaled data the variables' vectors of the
                    // correlation monoplot (their correlations with the components) end within it.
                    var circle = plot.AddXY("Unit circle", Enumerable.Range(0, 73).Select(t => new IxmeRa.Stdlib.Geomerty.PointD(Math.Cos(t * Math.PI / 36), Math.Sin(t * Math.PI / 36))));
                    // Null when no current plot style exists, through the ?. operator.
                    circle.LineStyle = IxmeRa.Statistics.PlotStyle.Current?.XYPlot.Identity;
                    circle.PointStyle = IxmeRa.Statistics.PointStyle.None;
                    circle.ShowInLegend = false;
                }
                // Only the labels are removed; the vectors stay in the plot.
                if (!LabelVectors)
                    foreach (var vector in plot.Vectors)
                        vector.Label = null;
                // Runs last, so the axes span every series added above, the unit circle included.
                plot.UpdateAxes();
                return plot;
            }

            public class CalibratedAxesList
            {
            }

            public enum CalibratedAxesTypes
            {
                Predictive,
                Interpolative,
                None,
                Manual,
            }

            public class CalibratedAxis
            {
            }

            /// <summary>
            /// Default shares the value of ScoresAndLoadings.
            /// </summary>
            public enum GalleryIds
            {
                ClassicBiPlot,
                ObservationsDistance,
                CorrelationMonoPlot,
                Classic,
                PCA,
                Correlation,
                ScoresAndLoadings,
                Scores,
                Default = ScoresAndLoadings,
            }

            /// <summary>
            /// MarkersOf tests only for None and Manual, so TukeyStandardised and
            /// MeanSquaredDistance both take the computed lambda.
            /// </summary>
            public enum LambdaScalings
            {
                TukeyStandardised,
                None,
                MeanSquaredDistance,
                Manual,
            }

            public class NewObservationValues
            {
            }

            public class NewObservationsList
            {
            }

            /// <summary>
            /// MarkersOf maps these to alpha: VariablesOnly and Covariance 0, Joint 0.5, and
            /// Distance and ObservationsOnly 1.
            /// </summary>
            public enum PlotTypes
            {
                VariablesOnly,
                ObservationsOnly,
                Distance,
                Covariance,
                Joint,
            }

            public enum Reflections
            {
                None,
                Horizontal,
                Vertical,
                Flip,
            }

            public enum VariablePlotStyles
            {
                Vectors,
                Axes,
                None,
                AdjacentPairs,
            }
        }

        /// <summary>
        /// ReducedComponents and QualityOfRepresentation test only for Component, so Sum and
        /// Dimension take the same path.
        /// </summary>
        public enum Bys
        {
            Sum,
            Component,
            Dimension,
        }

        public class MovingLagCrossCorrelationPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
            private Types _type;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            public enum Types
            {
                Y,
                PC,
            }
        }

        /// <summary>
        /// Coefficients passes true to Result.Coefficients only for Variance.
        /// </summary>
        public enum Normalizations
        {
            Unit,
            Variance,
        }

        public class QualityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Each variable's predictivity by component or dimension.
            /// </summary>
            public LinePlot Plot
            {
                get
                {
                    var task = (PrincipalComponentsTask)Parent;
                    // Null with no result. The rows, labels and predictivities come from the
                    // parent's cached QualityOfRepresentation.
                    QualityOfRepresentation q = task.Quality;
                    if (q == null)
                        return null;
                    return Cached(() =>
                    {
                        var plot = new LinePlot(q.ReducedComponentNames, q.ByLabel, "Predictivity");
                        // One line per variable across the rows of ColumnPredictivities. By
                        // dimension, each line shows how the variable's predictivity grows as
                        // components accumulate.
                        for (int j = 0; j < task.Names.Count; j++)
                            plot.AddLine(task.Names[j], Enumerable.Range(0, q.ReducedComponentNames.Count).Select(r => q.ColumnPredictivities[r, j]));
                        return plot;
                    });
                }
            }

            public class QualityPlot
            {
            }
        }

        public class RecondstructedPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            /// <summary>
            /// Each variable's observed values against those reconstructed from the components of
            /// the reduced model (ReducedComponents; all without ReduceModel), with the line y = x.
            /// </summary>
            public XYPlot Plot
            {
                get
                {
                    var task = (PrincipalComponentsTask)Parent;
                    PrincipalComponents r = task.Result;
                    if (r == null)
                        return null;
                    return Cached(() =>
                    {
                        // An n x p array rebuilt from the reduced components, which are all K
                        // components without ReduceModel.
                        double[,] x = r.Reconstructed(task.ReducedComponents);
                        // Observed values come from the same model samples the decomposition used,
                        // so observed[j][i] and x[i, j] refer to the same case and variable.
                        var observed = task.Model.Samples.Select(CorrelationModel.Values).ToList();
                        var plot = new XYPlot("Observed", "Reconstructed");
                        for (int j = 0; j < r.P; j++)
                            plot.AddXY(task.Names[j], Enumerable.Range(0, r.N).Select(i => new IxmeRa.Stdlib.Geomerty.PointD(observed[j][i], x[i, j])));
                        // The identity line is set before UpdateAxes, so the axes are fitted with
                        // it in place.
                        plot.IdentityLine = XYPlot.IdentityLineTypes.IdentitySquare;
                        plot.UpdateAxes();
                        return plot;
                    });
                }
            }
        }

        public class ScorePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
        }

        public class ScreePlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
            private Types _type;

            public Types Type
            {
                get { return _type; }
                set { SetOption(ref _type, value); }
            }

            /// <summary>
            /// The components' variances (or proportions) in order.
            /// </summary>
            public LinePlot Plot
            {
                get
                {
                    var task = (PrincipalComponentsTask)Parent;
                    PrincipalComponents r = task.Result;
                    if (r == null)
                        return null;
                    return Cached(() =>
                    {
                        // Type picks both the axis title and the series. Proportion plots
                        // Proportions; Variance, the default first value, plots Variances. Each
                        // component name gets one point.
                        var plot = new LinePlot(task.ComponentNames, "Component", Type == Types.Proportion ? "Proportion" : "Variance");
                        plot.AddLine(Type == Types.Proportion ? "Proportion" : "Variance", Type == Types.Proportion ? r.Proportions : r.Variances);
                        return plot;
                    });
                }
            }

            public class ScreePlot
            {
            }

            public enum Types
            {
                Variance,
                Proportion,
            }
        }

        /// <summary>
        /// MDPCA (moving-window PCA of lagged data, with the moving-lag cross-correlation plot) is
        /// named by the report's conditions only; it is not computed.
        /// </summary>
        public enum Types
        {
            Covariance,
            PrincipalComponents,
            MDPCA,
        }
    }
}
