using System;
using IxmeRa.Analyses.FitModel.Tasks.Linear;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.FitModel.Tasks
{
    /// <summary>
    /// The least-squares fit of a quantitative Y (the analysis's dynamic member AnalysisLinear):
    /// its tasks (each null until its Create* action makes it) and the ribbon's actions on them.
    /// </summary>
    public class LinearAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("Fit")]
        private FitTask _fit;

        [PersistMember("ModelEffect")]
        private ModelEffectTask _modelEffect;

        [PersistMember("LackOfFit")]
        private LackOfFitTask _lackOfFit;

        [PersistMember("TermEffects")]
        private TermEffectTask _termEffects;

        [PersistMember("TermEffectMeans")]
        private TermEffectMeansTask _termEffectMeans;

        [PersistMember("Residuals")]
        private ResidualsTask _residuals;

        [PersistMember("Influence")]
        private InfluenceTask _influence;

        [PersistMember("PredictY")]
        private PredictYTask _predictY;

        [PersistMember("InversePrediction")]
        private InversePredictionTask _inversePrediction;

        [PersistMember("SimpleFitType")]
        private SimpleFitTypes _simpleFitType = SimpleFitTypes.Line;

        public FitTask Fit { get { return _fit; } set { SetOption(ref _fit, value); } }
        public ModelEffectTask ModelEffect { get { return _modelEffect; } set { SetOption(ref _modelEffect, value); } }
        public LackOfFitTask LackOfFit { get { return _lackOfFit; } set { SetOption(ref _lackOfFit, value); } }
        public TermEffectTask TermEffects { get { return _termEffects; } set { SetOption(ref _termEffects, value); } }
        public TermEffectMeansTask TermEffectMeans { get { return _termEffectMeans; } set { SetOption(ref _termEffectMeans, value); } }
        public ResidualsTask Residuals { get { return _residuals; } set { SetOption(ref _residuals, value); } }
        public InfluenceTask Influence { get { return _influence; } set { SetOption(ref _influence, value); } }
        public PredictYTask PredictY { get { return _predictY; } set { SetOption(ref _predictY, value); } }
        public InversePredictionTask InversePrediction { get { return _inversePrediction; } set { SetOption(ref _inversePrediction, value); } }

        /// <summary>
        /// The simple fit of Y by one X (line, polynomial, log, exp, power).
        /// </summary>
        public SimpleFitTypes SimpleFitType { get { return _simpleFitType; } set { SetOption(ref _simpleFitType, value); } }

        /// <summary>
        /// The linear analysis a task belongs to.
        /// </summary>
        internal static LinearAnalysis Of(AnalysisPart part)
        {
            while (part != null && !(part is LinearAnalysis))
                part = part.Owner;
            return (LinearAnalysis)part;
        }

        internal FitModelAnalysisController Controller
        {
            get { return ((FitModelAnalysisController.Analysis)Analysis)?.Controller; }
        }

        /// <summary>
        /// The least-squares fit of Y on the model's terms; null without Y and X.
        /// </summary>
        public IxmeRa.Statistics.FitModel.LinearFit LinearFit
        {
            get { return Cached(() => ComputeFit()); }
        }

        /// <summary>
        /// Y by one X: the design of the simple fit (the constant term first when included): a line
        /// [1, x]; a polynomial of degree k [1, x, ..., x^k]; logarithmic [1, ln x]; exponential
        /// ln y on [1, x] (y = a e^(bx)); power ln y on [1, ln x] (y = a x^b). The exponential and
        /// power fits are least squares on ln y, so their summary of fit is on that scale.
        /// </summary>
        private IxmeRa.Statistics.FitModel.LinearFit ComputeFit()
        {
            FitModelAnalysisController c = Controller;
            if (c == null || c.Y == null || c.X == null || c.IsXCategorical)
                return null;
            var ys = (IValues<double>)c.Y.Values;
            var xs = (IValues<double>)c.X.Values;
            var xList = new System.Collections.Generic.List<double>();
            var yList = new System.Collections.Generic.List<double>();
            foreach (Cursor cursor in c.Dataset.Hierarchy.Cursors)
            {
                if (c.Y.Values.IsMissing(cursor) || c.X.Values.IsMissing(cursor))
                    continue;
                xList.Add(xs[cursor]);
                yList.Add(ys[cursor]);
            }
            SimpleFitTypes type = SimpleFitType;
            int degree = type == SimpleFitTypes.Poly2 ? 2 : type == SimpleFitTypes.Poly3 ? 3 : type == SimpleFitTypes.Poly4 ? 4 : type == SimpleFitTypes.Poly5 ? 5 : type == SimpleFitTypes.Poly6 ? 6 : 1;
            bool logX = type == SimpleFitTypes.Logarit || type == SimpleFitTypes.Power;
            bool logY = type == SimpleFitTypes.Exponent || type == SimpleFitTypes.Power;
            string xName = logX ? "ln(" + c.X + ")" : c.X.ToString();
            int k = c.IncludeConstantTerm ? 1 : 0, n = yList.Count, p = degree + k;
            var names = new string[p];
            if (k == 1)
                names[0] = "Intercept";
            for (int d = 1; d <= degree; d++)
                names[k + d - 1] = d == 1 ? xName : xName + "^" + d;
            var design = new double[n, p];
            var y = new double[n];
            for (int i = 0; i < n; i++)
            {
                if ((logX && xList[i] <= 0) || (logY && yList[i] <= 0))
                    throw new PropertyException(c, logX && xList[i] <= 0 ? "X" : "Y", new Exception(string.Format("The {0} fit needs positive values of {1}.", type, logX && xList[i] <= 0 ? c.X : c.Y)));
                double x = logX ? Math.Log(xList[i]) : xList[i];
                if (k == 1)
                    design[i, 0] = 1;
                for (int d = 1; d <= degree; d++)
                    design[i, k + d - 1] = Math.Pow(x, d);
                y[i] = logY ? Math.Log(yList[i]) : yList[i];
            }
            RawX = xList.ToArray();
            RawY = yList.ToArray();
            try
            {
                return new IxmeRa.Statistics.FitModel.LinearFit(design, y, names, k == 1);
            }
            catch (ArgumentException e)
            {
                throw new PropertyException(c, "Y", e);
            }
        }

        // The cases of the last fit on the variables' own scales (for the scatter plot).
        internal double[] RawX, RawY;

        /// <summary>
        /// The fitted curve of Y on X's scale (the exponential and power fits back-transformed).
        /// </summary>
        internal double Curve(double x)
        {
            var fit = LinearFit;
            SimpleFitTypes type = SimpleFitType;
            bool logX = type == SimpleFitTypes.Logarit || type == SimpleFitTypes.Power;
            bool logY = type == SimpleFitTypes.Exponent || type == SimpleFitTypes.Power;
            double u = logX ? Math.Log(x) : x, f = 0;
            int k = fit.HasConstant ? 1 : 0;
            if (k == 1)
                f = fit.Coefficients[0];
            for (int d = 1; d <= fit.P - k; d++)
                f += fit.Coefficients[k + d - 1] * Math.Pow(u, d);
            return logY ? Math.Exp(f) : f;
        }

        internal void Validate()
        {
            FitModelAnalysisController c = Controller;
            if (c.Y == null)
                throw new PropertyException(c, "Y", new Exception("Select the response variable (Y)."));
            if (!c.Y.IsCompatible(AllowedMeasurementScales.Quantitative))
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' must be quantitative (interval or ratio) for a least-squares fit.", c.Y)));
            if (c.X == null)
                throw new PropertyException(c, "X", new Exception("Select the predictor variable (X)."));
            if (c.IsXCategorical)
                throw new PropertyException(c, "X", new Exception(string.Format("'{0}' is categorical: fitting Y by a factor is not available yet; choose a quantitative X.", c.X)));
            if (LinearFit == null)
                throw new PropertyException(c, "Y", new Exception("There is nothing to fit."));
        }

        private FitTask EnsureFit()
        {
            if (Fit == null)
                Fit = new FitTask();
            return Fit;
        }

        public void CreateFit()
        {
            EnsureFit();
        }

        public void CreateScatterPlot(FitTask.GalleryIds galleryId)
        {
            EnsureFit().CreateScatterPlot(galleryId);
        }

        public void CreateSimpleFit(SimpleFitTypes type)
        {
            SimpleFitType = type;
            EnsureFit().CreateScatterPlot(FitTask.GalleryIds.LineWithConfidenceBand);
        }

        public void CreateSummaryOfFitTable()
        {
            EnsureFit().CreateFitEstimates().ShowSummaryOfFit = true;
        }

        public void CreateParameterEstimatesTable()
        {
            EnsureFit().CreateFitEstimates();
        }

        public void CreateModelEffectTest()
        {
            if (ModelEffect == null)
                ModelEffect = new ModelEffectTask();
            ModelEffect.CreateHypothesisTest();
        }

        public void CreateModelLeveragePlot()
        {
            if (ModelEffect == null)
                ModelEffect = new ModelEffectTask();
            ModelEffect.CreateLeveragePlot();
        }

        public void CreateLackOfFitTest()
        {
            if (LackOfFit == null)
                LackOfFit = new LackOfFitTask();
        }

        public void CreateTermEffectTests()
        {
            if (TermEffects == null)
                TermEffects = new TermEffectTask();
            TermEffects.CreateHypothesisTest();
        }

        public void CreateTermLeveragePlots()
        {
            if (TermEffects == null)
                TermEffects = new TermEffectTask();
            TermEffects.CreateLeveragePlot();
        }

        public void CreateTermEffectMeans()
        {
            if (TermEffectMeans == null)
                TermEffectMeans = new TermEffectMeansTask();
        }

        private ResidualsTask EnsureResiduals()
        {
            if (Residuals == null)
                Residuals = new ResidualsTask();
            return Residuals;
        }

        public void CreateResidualPlot(ResidualsTask.GalleryIds galleryId)
        {
            EnsureResiduals().CreatePlots(galleryId);
        }

        public void CreateNormalityOfResidualsTest()
        {
            EnsureResiduals().CreateNormalityTest();
        }

        public void CreateDurbinWatsonTest()
        {
            EnsureResiduals().CreateAutocorrelationTest();
        }

        public void CreateInfluencePlot()
        {
            if (Influence == null)
                Influence = new InfluenceTask();
        }

        public void CreatePredictY()
        {
            if (PredictY == null)
                PredictY = new PredictYTask();
        }

        public void CreateInversePredict()
        {
            if (InversePrediction == null)
                InversePrediction = new InversePredictionTask();
        }

        public void RemoveFit() { Fit = null; }
        public void RemoveModelEffectTask() { ModelEffect = null; }
        public void RemoveLackOfFitTask() { LackOfFit = null; }
        public void RemoveTermEffectTask() { TermEffects = null; }
        public void RemoveTermEffectMeansTask() { TermEffectMeans = null; }
        public void RemoveResidualsTask() { Residuals = null; }
        public void RemoveInfluenceTask() { Influence = null; }
        public void RemovePredictYTask() { PredictY = null; }
        public void RemoveInversePredictionTask() { InversePrediction = null; }

        /// <summary>
        /// The default report: the fit (scatter plot with the fitted line, summary of fit and
        /// parameter estimates), the model's ANOVA and the residuals; other tasks removed.
        /// </summary>
        public void ResetDefaultTasks()
        {
            Fit = new FitTask();
            Fit.CreateFitEstimates();
            Fit.CreateScatterPlot(FitTask.GalleryIds.Line);
            ModelEffect = new ModelEffectTask();
            ModelEffect.CreateHypothesisTest();
            LackOfFit = null;
            TermEffects = null;
            TermEffectMeans = null;
            Residuals = null;
            Influence = null;
            PredictY = null;
            InversePrediction = null;
        }

        /// <summary>
        /// Writing the fit's case statistics back to the dataset is not written yet.
        /// </summary>
        private static void WriteBack(string statistic)
        {
            throw new NotSupportedException("Saving the " + statistic + " to the dataset is not available yet.");
        }

        public void WriteBackPredictedY() { WriteBack("predicted Y"); }
        public void WriteBackPredictedSE() { WriteBack("standard errors of the predicted Y"); }
        public void WriteBackResidual() { WriteBack("residuals"); }
        public void WriteBackResidualSE() { WriteBack("standard errors of the residuals"); }
        public void WriteBackStandardizedResidual() { WriteBack("standardized residuals"); }
        public void WriteBackStudentizedResidual() { WriteBack("studentized residuals"); }
        public void WriteBackLeverage() { WriteBack("leverages"); }
        public void WriteBackCooksDInfluence() { WriteBack("Cook's D influences"); }

        public enum SimpleFitTypes
        {
            Power,
            SpecialFit2,
            Line,
            Poly2,
            Poly3,
            Poly4,
            Poly5,
            Poly6,
            Logarit,
            Exponent,
            Multiplicative,
            PowerSeries2,
            Hyperbolic,
            Linear = Line,
            Logarithmic = Logarit,
            Exponential = Exponent,
            Polynomial2 = Poly2,
            Polynomial3 = Poly3,
        }
    }
}
