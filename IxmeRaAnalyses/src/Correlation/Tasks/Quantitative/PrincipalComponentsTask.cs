namespace IxmeRa.Analyses.Correlation.Tasks.Quantitative
{
    public class PrincipalComponentsTask : IxmeRa.Analyses.Analysis.Task
    {
        [IxmeRa.Stdlib.Persistence.PersistMember("BiPlot")]
        private BiPlotTask _biPlot;

        public BiPlotTask BiPlot
        {
            get { return _biPlot; }
            set { SetOption(ref _biPlot, value); }
        }

        // The task pane's options (this task is not computed yet).
        [IxmeRa.Stdlib.Persistence.PersistMember("Type")]
        private Types _type;

        [IxmeRa.Stdlib.Persistence.PersistMember("WindowSize")]
        private int _windowSize = 10;

        [IxmeRa.Stdlib.Persistence.PersistMember("Lag")]
        private int _lag = 1;

        [IxmeRa.Stdlib.Persistence.PersistMember("MovingLagCrossCorrelationPlot")]
        private MovingLagCrossCorrelationPlotTask _movingLagCrossCorrelationPlot;

        [IxmeRa.Stdlib.Persistence.PersistMember("CenterData")]
        private bool _centerData = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ScaleData")]
        private bool _scaleData = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowVariances")]
        private bool _showVariances = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowCoefficients")]
        private bool _showCoefficients = true;

        [IxmeRa.Stdlib.Persistence.PersistMember("Normalization")]
        private Normalizations _normalization;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowQuality")]
        private bool _showQuality;

        [IxmeRa.Stdlib.Persistence.PersistMember("QualityPlot")]
        private QualityPlotTask _qualityPlot;

        [IxmeRa.Stdlib.Persistence.PersistMember("QualityBy")]
        private Bys _qualityBy;

        [IxmeRa.Stdlib.Persistence.PersistMember("ShowHeatmap")]
        private bool _showHeatmap;

        [IxmeRa.Stdlib.Persistence.PersistMember("ScreePlot")]
        private ScreePlotTask _screePlot;

        [IxmeRa.Stdlib.Persistence.PersistMember("ReduceModel")]
        private bool _reduceModel;

        [IxmeRa.Stdlib.Persistence.PersistMember("ReduceModelBy")]
        private Bys _reduceModelBy;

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

        // The results the ribbon's write-back menus read: null, as the principal components are
        // not computed yet (the menus stay disabled).
        public IxmeRa.Core.LinearAlgebra.Matrix PC
        {
            get { return null; }
        }

        public IxmeRa.Core.LinearAlgebra.Matrix Scores
        {
            get { return null; }
        }

        public IxmeRa.Core.LinearAlgebra.Matrix Quality
        {
            get { return null; }
        }

        public class BiPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            // The task pane's options (this task is not computed yet).
            [IxmeRa.Stdlib.Persistence.PersistMember("PlotType")]
            private PlotTypes _plotType;

            [IxmeRa.Stdlib.Persistence.PersistMember("Dimensions")]
            private int _dimensions = 2;

            [IxmeRa.Stdlib.Persistence.PersistMember("X")]
            private int _x = 1;

            [IxmeRa.Stdlib.Persistence.PersistMember("Y")]
            private int _y = 2;

            [IxmeRa.Stdlib.Persistence.PersistMember("Reflection")]
            private Reflections _reflection;

            [IxmeRa.Stdlib.Persistence.PersistMember("Rotation")]
            private double _rotation;

            [IxmeRa.Stdlib.Persistence.PersistMember("AllowLambdaScaling")]
            private bool _allowLambdaScaling;

            [IxmeRa.Stdlib.Persistence.PersistMember("LambdaScaling")]
            private LambdaScalings _lambdaScaling;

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

            /// <summary>
            /// The biplot: null, as the principal components are not computed yet (the ribbon's
            /// write-back menus stay disabled).
            /// </summary>
            public IxmeRa.Statistics.Plots.PCABiplot Plot
            {
                get { return null; }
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
            }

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

        public enum Normalizations
        {
            Unit,
            Variance,
        }

        public class QualityPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
            public class QualityPlot
            {
            }
        }

        public class RecondstructedPlotTask : IxmeRa.Analyses.Analysis.SubTask
        {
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

            public class ScreePlot
            {
            }

            public enum Types
            {
                Variance,
                Proportion,
            }
        }

        public enum Types
        {
            Covariance,
            PrincipalComponents,
        }
    }
}
