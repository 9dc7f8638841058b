using System;
using System.Linq;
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
            get { return Model?.Fit; }
        }

        /// <summary>
        /// The model with its terms' sums of squares: Y by one quantitative X (the simple fits, one
        /// term per power of X), or Y by the model's terms (a factor X, or the terms list).
        /// </summary>
        public IxmeRa.Statistics.FitModel.LinearModelFit Model
        {
            get { return Cached(() => Controller != null && Controller.IsSimpleModel ? ComputeFit() : ComputeModel()); }
        }

        /// <summary>
        /// Y by one X: the design of the simple fit (the constant term first when included): a line
        /// [1, x]; a polynomial of degree k [1, x, ..., x^k]; logarithmic [1, ln x]; exponential
        /// ln y on [1, x] (y = a e^(bx)); power ln y on [1, ln x] (y = a x^b). The exponential and
        /// power fits are least squares on ln y, so their summary of fit is on that scale.
        /// </summary>
        private IxmeRa.Statistics.FitModel.LinearModelFit ComputeFit()
        {
            FitModelAnalysisController c = Controller;
            if (c == null || c.Y == null || c.X == null || c.IsXCategorical)
                return null;
            var ys = (IValues<double>)c.Y.Values;
            var xs = (IValues<double>)c.X.Values;
            var xList = new System.Collections.Generic.List<double>();
            var yList = new System.Collections.Generic.List<double>();
            var ws = c.Weight == null ? null : (IValues<double>)c.Weight.Values;
            Cases = new System.Collections.Generic.List<Cursor>();
            foreach (Cursor cursor in c.Dataset.Hierarchy.Cursors.ExcludeAny(c.Y.ExcludedCases, c.X.ExcludedCases, c.Weight?.ExcludedCases))
            {
                if (c.Y.Values.IsMissing(cursor) || c.X.Values.IsMissing(cursor) || !HasWeight(ws, cursor))
                    continue;
                Cases.Add(cursor);
                xList.Add(xs[cursor]);
                yList.Add(ys[cursor]);
            }
            SimpleFitTypes type = SimpleFitType;
            int degree = type == SimpleFitTypes.Poly2 ? 2 : type == SimpleFitTypes.Poly3 ? 3 : type == SimpleFitTypes.Poly4 ? 4 : type == SimpleFitTypes.Poly5 ? 5 : type == SimpleFitTypes.Poly6 ? 6 : 1;
            bool logX = type == SimpleFitTypes.Logarit || type == SimpleFitTypes.Power;
            bool logY = type == SimpleFitTypes.Exponent || type == SimpleFitTypes.Power;
            string xName = logX ? "ln(" + c.X + ")" : c.X.ToString();
            int k = c.IncludeConstantTerm ? 1 : 0, n = yList.Count;
            var terms = new System.Collections.Generic.List<IxmeRa.Statistics.FitModel.LinearModelFit.TermColumns>();
            var y = new double[n];
            for (int d = 1; d <= degree; d++)
            {
                var column = new double[n, 1];
                for (int i = 0; i < n; i++)
                {
                    if ((logX && xList[i] <= 0) || (logY && yList[i] <= 0))
                        throw new PropertyException(c, logX && xList[i] <= 0 ? "X" : "Y", new Exception(string.Format("The {0} fit needs positive values of {1}.", type, logX && xList[i] <= 0 ? c.X : c.Y)));
                    column[i, 0] = Math.Pow(logX ? Math.Log(xList[i]) : xList[i], d);
                    y[i] = logY ? Math.Log(yList[i]) : yList[i];
                }
                string name = d == 1 ? xName : xName + "^" + d;
                terms.Add(new IxmeRa.Statistics.FitModel.LinearModelFit.TermColumns(name, column, new[] { name }));
            }
            RawX = xList.ToArray();
            RawY = yList.ToArray();
            return NewModel(c, y, terms, k == 1, ws == null ? null : Cases.Select(cursor => ws[cursor]).ToArray());
        }

        /// <summary>
        /// A case takes part in a weighted fit only with a positive weight.
        /// </summary>
        private static bool HasWeight(IValues<double> weights, Cursor cursor)
        {
            return weights == null || !weights.IsMissing(cursor) && weights[cursor] > 0;
        }

        private static IxmeRa.Statistics.FitModel.LinearModelFit NewModel(FitModelAnalysisController c, double[] y, System.Collections.Generic.List<IxmeRa.Statistics.FitModel.LinearModelFit.TermColumns> terms, bool constant, double[] weights)
        {
            try
            {
                return new IxmeRa.Statistics.FitModel.LinearModelFit(y, terms, constant, weights);
            }
            catch (ArgumentException e)
            {
                throw new PropertyException(c, "Y", e);
            }
        }

        /// <summary>
        /// Y by the model's terms: the cases with Y and every term's variable present; a factor's
        /// levels (those among these cases) coded by effect (sum-to-zero) codes, level j of k
        /// (j &lt; k) +1 in its own column, the last level -1 in every column; a covariate by its
        /// values; a crossed or polynomial term by the products of its variables' columns.
        /// </summary>
        private IxmeRa.Statistics.FitModel.LinearModelFit ComputeModel()
        {
            FitModelAnalysisController c = Controller;
            var modelTerms = c?.ModelTerms;
            if (c == null || c.Y == null || modelTerms == null || modelTerms.Count == 0)
                return null;
            var variables = modelTerms.SelectMany(t => t.TermVariables).Distinct().ToList();
            // The values are read before the cases are counted (reading them sizes the dataset).
            var ys = (IValues<double>)c.Y.Values;
            var values = variables.Select(v => v.Values).ToList();
            var ws = c.Weight == null ? null : (IValues<double>)c.Weight.Values;
            var cases = new System.Collections.Generic.List<Cursor>();
            foreach (Cursor cursor in c.Dataset.Hierarchy.Cursors.ExcludeAny(variables.Concat(new[] { c.Y, c.Weight }).Select(v => v?.ExcludedCases).ToArray()))
                if (!ys.IsMissing(cursor) && values.All(v => !v.IsMissing(cursor)) && HasWeight(ws, cursor))
                    cases.Add(cursor);
            int n = cases.Count;
            Cases = cases;
            var y = cases.Select(cursor => ys[cursor]).ToArray();
            // Each variable's columns over the cases, with their parameters' names.
            var columns = new System.Collections.Generic.Dictionary<Variable, System.Tuple<double[][], string[]>>();
            Levels.Clear();
            CovariateMeans.Clear();
            foreach (var v in variables)
            {
                if (v.IsCompatible(AllowedMeasurementScales.Quantitative))
                {
                    var xs = (IValues<double>)v.Values;
                    columns[v] = System.Tuple.Create(new[] { cases.Select(cursor => xs[cursor]).ToArray() }, new[] { v.ToString() });
                    CovariateMeans[v] = n == 0 ? double.NaN : columns[v].Item1[0].Average();
                    continue;
                }
                Dimension groups = new Sample(v).Groups;
                var index = cases.Select(cursor => groups.IndexOf(v.Values, cursor)).ToArray();
                var present = index.Distinct().OrderBy(i => i).ToList();
                int levels = present.Count;
                var codes = new double[Math.Max(levels - 1, 0)][];
                var names = new string[codes.Length];
                for (int j = 0; j < codes.Length; j++)
                {
                    codes[j] = index.Select(i => i == present[j] ? 1.0 : i == present[levels - 1] ? -1.0 : 0.0).ToArray();
                    names[j] = v + "[" + groups.GetLevel(present[j]) + "]";
                }
                Levels[v] = present.Select(i => groups.GetLevel(i).ToString()).ToList();
                columns[v] = System.Tuple.Create(codes, names);
            }
            var terms = new System.Collections.Generic.List<IxmeRa.Statistics.FitModel.LinearModelFit.TermColumns>();
            foreach (var term in modelTerms)
            {
                var product = new System.Collections.Generic.List<System.Tuple<double[], string>> { System.Tuple.Create(Enumerable.Repeat(1.0, n).ToArray(), "") };
                bool allCovariates = term.TermVariables.All(v => v.IsCompatible(AllowedMeasurementScales.Quantitative));
                foreach (var v in term.TermVariables)
                    product = product.SelectMany(p => columns[v].Item1.Select((col, j) => System.Tuple.Create(
                        p.Item1.Select((a, i) => a * col[i]).ToArray(),
                        p.Item2.Length == 0 ? columns[v].Item2[j] : p.Item2 + "*" + columns[v].Item2[j]))).ToList();
                if (product.Count == 0)
                    throw new PropertyException(c, "Terms", new Exception(string.Format("The term {0} has a factor with fewer than two levels among the cases with Y and every term's variable.", term)));
                var design = new double[n, product.Count];
                for (int j = 0; j < product.Count; j++)
                    for (int i = 0; i < n; i++)
                        design[i, j] = product[j].Item1[i];
                var names = allCovariates ? new[] { term.ToString() } : product.Select(p => p.Item2).ToArray();
                terms.Add(new IxmeRa.Statistics.FitModel.LinearModelFit.TermColumns(term.ToString(), design, names));
            }
            RawX = null;
            RawY = y;
            return NewModel(c, y, terms, c.IncludeConstantTerm, ws == null ? null : cases.Select(cursor => ws[cursor]).ToArray());
        }

        // The levels of the model's factors among the cases of the last fit, in their coded order.
        internal readonly System.Collections.Generic.Dictionary<Variable, System.Collections.Generic.List<string>> Levels = new System.Collections.Generic.Dictionary<Variable, System.Collections.Generic.List<string>>();

        // The means of the model's covariates over the cases of the last fit.
        internal readonly System.Collections.Generic.Dictionary<Variable, double> CovariateMeans = new System.Collections.Generic.Dictionary<Variable, double>();

        /// <summary>
        /// The least-squares means of a categorical term of the model, one per combination of its
        /// factors' levels (the last factor varying fastest): name, L'b and √(MSE L'(X'X)⁻¹L),
        /// L the design row with the term's factors at those levels, every other factor's effect
        /// codes at their average over its levels (0) and every covariate at its mean; with L.
        /// </summary>
        internal System.Collections.Generic.List<System.Tuple<string, double, double, double[]>> LSMeans(Term term)
        {
            var model = Model;
            var c = Controller;
            var result = new System.Collections.Generic.List<System.Tuple<string, double, double, double[]>>();
            if (model == null || !term.IsCategorical)
                return result;
            var factors = term.TermVariables.Distinct().ToList();
            var cells = new System.Collections.Generic.List<int[]> { new int[0] };
            foreach (var f in factors)
                cells = cells.SelectMany(cell => Enumerable.Range(0, Levels[f].Count).Select(l => cell.Concat(new[] { l }).ToArray())).ToList();
            var fit = model.Fit;
            foreach (var cell in cells)
            {
                var l = new double[fit.P];
                int j = 0;
                if (model.HasConstant)
                    l[j++] = 1;
                foreach (var modelTerm in c.ModelTerms)
                {
                    var product = new System.Collections.Generic.List<double> { 1.0 };
                    foreach (var v in modelTerm.TermVariables)
                    {
                        double[] values;
                        if (CovariateMeans.ContainsKey(v))
                            values = new[] { CovariateMeans[v] };
                        else
                        {
                            int k = Levels[v].Count, at = factors.IndexOf(v);
                            values = Enumerable.Range(0, k - 1).Select(code => at < 0 ? 0.0 : cell[at] == code ? 1.0 : cell[at] == k - 1 ? -1.0 : 0.0).ToArray();
                        }
                        product = product.SelectMany(a => values.Select(b => a * b)).ToList();
                    }
                    foreach (double value in product)
                        l[j++] = value;
                }
                double variance, mean = fit.Predict(l, out variance);
                string name = string.Join(", ", factors.Select((f, i) => Levels[f][cell[i]]));
                result.Add(System.Tuple.Create(name, mean, Math.Sqrt(fit.MSe * variance), l));
            }
            return result;
        }

        // The cases of the last fit (the rows of its design).
        internal System.Collections.Generic.List<Cursor> Cases;

        // The cases of the last fit on the variables' own scales (for the scatter plot).
        internal double[] RawX, RawY;

        /// <summary>
        /// The fitted curve of Y on X's scale (the exponential and power fits back-transformed).
        /// </summary>
        internal double Curve(double x)
        {
            SimpleFitTypes type = SimpleFitType;
            bool logY = type == SimpleFitTypes.Exponent || type == SimpleFitTypes.Power;
            double h, f = LinearFit.Predict(SimpleRow(x), out h);
            return logY ? Math.Exp(f) : f;
        }

        /// <summary>
        /// The simple fit's design row at x: 1 (with the constant term), then u, u², ... with u = x,
        /// or ln x for the logarithmic and power fits.
        /// </summary>
        private double[] SimpleRow(double x)
        {
            var fit = LinearFit;
            double u = SimpleFitType == SimpleFitTypes.Logarit || SimpleFitType == SimpleFitTypes.Power ? Math.Log(x) : x;
            int k = fit.HasConstant ? 1 : 0;
            var g = new double[fit.P];
            if (k == 1)
                g[0] = 1;
            for (int d = 1; d <= fit.P - k; d++)
                g[k + d - 1] = Math.Pow(u, d);
            return g;
        }

        /// <summary>
        /// The band about the fitted curve at x (Y by one X): for the mean, ŷ ± c s√(g'(X'X)⁻¹g)
        /// with g the design row at x and c Student's t(1 − α/2; n − p) pointwise or, simultaneous
        /// over all x, the Working-Hotelling c = √(p F(1 − α; p, n − p)) (Working and Hotelling
        /// 1929); for an individual Y, ŷ ± t s√(1 + g'(X'X)⁻¹g). The exponential and power fits'
        /// bands are back-transformed from ln Y.
        /// </summary>
        internal IxmeRa.Stdlib.Maths.Interval Band(double x, double level, bool individual, bool simultaneous)
        {
            var fit = LinearFit;
            SimpleFitTypes type = SimpleFitType;
            bool logY = type == SimpleFitTypes.Exponent || type == SimpleFitTypes.Power;
            double v, f = fit.Predict(SimpleRow(x), out v);
            double c = simultaneous && !individual
                ? Math.Sqrt(fit.P * new IxmeRa.Core.Distributions.FDistribution(fit.P, fit.DFE).InverseCDF(level))
                : new IxmeRa.Core.Distributions.TDistribution(fit.DFE).InverseCDF(1 - (1 - level) / 2);
            double half = c * Math.Sqrt(fit.MSe * ((individual ? 1 : 0) + v));
            return logY ? new IxmeRa.Stdlib.Maths.Interval(Math.Exp(f - half), Math.Exp(f + half)) : new IxmeRa.Stdlib.Maths.Interval(f - half, f + half);
        }

        /// <summary>
        /// The design row of the last fit at given values of the model's variables (a factor's
        /// level by name, a covariate's value as text); null when a value is missing or unknown.
        /// </summary>
        internal double[] DesignRow(System.Collections.Generic.Dictionary<Variable, string> values)
        {
            var fit = LinearFit;
            var c = Controller;
            Func<Variable, double> number = v =>
            {
                double x;
                string text;
                return values.TryGetValue(v, out text) && double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x) ? x : double.NaN;
            };
            var g = new double[fit.P];
            int j = 0;
            if (fit.HasConstant)
                g[j++] = 1;
            if (c.IsSimpleModel)
            {
                // g[j] is u itself (x or ln x).
                g = SimpleRow(number(c.X));
                return double.IsNaN(g[j]) || double.IsInfinity(g[j]) ? null : g;
            }
            foreach (var term in c.ModelTerms)
            {
                var product = new System.Collections.Generic.List<double> { 1.0 };
                foreach (var v in term.TermVariables)
                {
                    double[] columns;
                    if (Levels.ContainsKey(v))
                    {
                        string level;
                        int k = Levels[v].Count, at = values.TryGetValue(v, out level) ? Levels[v].IndexOf(level) : -1;
                        if (at < 0)
                            return null;
                        columns = Enumerable.Range(0, k - 1).Select(code => at == code ? 1.0 : at == k - 1 ? -1.0 : 0.0).ToArray();
                    }
                    else
                    {
                        double x = number(v);
                        if (double.IsNaN(x))
                            return null;
                        columns = new[] { x };
                    }
                    product = product.SelectMany(a => columns.Select(b => a * b)).ToList();
                }
                foreach (double value in product)
                    g[j++] = value;
            }
            return g;
        }

        /// <summary>
        /// The expanded estimates: each term's effect at every combination of its factors' levels
        /// (the last levels included: with sum-to-zero codes the last level's effect is minus the
        /// sum of the others'), a covariate in the term as its slope; a term without factors as
        /// its own parameter. Each as its name and L, the estimate being L'b.
        /// </summary>
        internal System.Collections.Generic.List<System.Tuple<string, double[]>> ExpandedEstimates()
        {
            var fit = LinearFit;
            var result = new System.Collections.Generic.List<System.Tuple<string, double[]>>();
            int j = 0;
            if (fit.HasConstant)
            {
                var l = new double[fit.P];
                l[j++] = 1;
                result.Add(System.Tuple.Create("Intercept", l));
            }
            var terms = Controller.IsSimpleModel ? new System.Collections.Generic.List<Term>() : Controller.ModelTerms;
            if (terms.Count == 0)
            {
                for (; j < fit.P; j++)
                {
                    var l = new double[fit.P];
                    l[j] = 1;
                    result.Add(System.Tuple.Create(fit.Model.PredictorNames[j], l));
                }
                return result;
            }
            foreach (var term in terms)
            {
                var factors = term.TermVariables.Where(v => Levels.ContainsKey(v)).Distinct().ToList();
                int width = term.TermVariables.Aggregate(1, (w, v) => w * (Levels.ContainsKey(v) ? Levels[v].Count - 1 : 1));
                var cells = new System.Collections.Generic.List<int[]> { new int[0] };
                foreach (var f in factors)
                    cells = cells.SelectMany(cell => Enumerable.Range(0, Levels[f].Count).Select(level => cell.Concat(new[] { level }).ToArray())).ToList();
                foreach (var cell in cells)
                {
                    var product = new System.Collections.Generic.List<double> { 1.0 };
                    foreach (var v in term.TermVariables)
                    {
                        double[] codes = new[] { 1.0 };
                        if (Levels.ContainsKey(v))
                        {
                            int k = Levels[v].Count, at = cell[factors.IndexOf(v)];
                            codes = Enumerable.Range(0, k - 1).Select(code => at == code ? 1.0 : at == k - 1 ? -1.0 : 0.0).ToArray();
                        }
                        product = product.SelectMany(a => codes.Select(b => a * b)).ToList();
                    }
                    var l = new double[fit.P];
                    for (int c = 0; c < width; c++)
                        l[j + c] = product[c];
                    string name = factors.Count == 0 ? term.ToString() : string.Join("*", term.TermVariables.Select(v => Levels.ContainsKey(v) ? v + "[" + Levels[v][cell[factors.IndexOf(v)]] + "]" : v.ToString()));
                    result.Add(System.Tuple.Create(name, l));
                }
                j += width;
            }
            return result;
        }

        internal void Validate()
        {
            FitModelAnalysisController c = Controller;
            if (c.Y == null)
                throw new PropertyException(c, "Y", new Exception("Select the response variable (Y)."));
            if (!c.Y.IsCompatible(AllowedMeasurementScales.Quantitative))
                throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' must be quantitative (interval or ratio) for a least-squares fit.", c.Y)));
            if (c.Weight != null && !c.Weight.IsCompatible(AllowedMeasurementScales.Quantitative))
                throw new PropertyException(c, "Weight", new Exception(string.Format("The weight '{0}' must be quantitative.", c.Weight)));
            if (c.IsAdvancedModel && c.ModelTerms.Count == 0)
                throw new PropertyException(c, "Terms", new Exception("Add the model's terms (factors, covariates, interactions)."));
            if (!c.IsAdvancedModel && c.X == null)
                throw new PropertyException(c, "X", new Exception("Select the predictor variable (X)."));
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
        /// The ribbon's Save Variable menu: a case statistic of the fit written to the dataset as a
        /// new variable (cases left out of the fit get no value), on the scale the fit is made on
        /// (ln Y for the exponential and power fits). With h the leverage (diagonal of the hat
        /// matrix), e the residual (√w e when weighted), s² the MSE and p the parameters: SE of the
        /// predicted mean s√(h/w); SE of the residual s√((1 − h)/w); standardized residual r = e / (s√(1 − h));
        /// studentized (deleted) residual r√((n − p − 1)/(n − p − r²)); Cook's D r²h/(p(1 − h))
        /// (Belsley, Kuh and Welsch, Regression Diagnostics, 1980).
        /// </summary>
        private System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBack(string name, Func<IxmeRa.Statistics.FitModel.LinearFit, int, double> statistic)
        {
            var fit = LinearFit;
            if (fit == null || Cases == null)
                throw new InvalidOperationException("Calculate the fit first.");
            object source = Dataset.Source;
            var writeback = source == null ? null : source.GetType().GetMethod("Writeback", new[] { typeof(Variable) });
            if (writeback == null)
                throw new NotSupportedException("Variables cannot be added to this dataset.");
            string unique = name;
            for (int i = 2; Dataset[unique] != null; i++)
                unique = name + " (" + i + ")";
            var column = Enumerable.Range(0, fit.N).Select(i => statistic(fit, i)).ToArray();
            var variable = new Variable { Values = new Values<double>(Dataset.Hierarchy, column, Cases, double.NaN) { Scale = MeasurementScale.Interval } };
            variable.Quantity = new Quantity { Name = unique };
            return new[] { (Variable.IVariableSource)writeback.Invoke(source, new object[] { variable }) };
        }

        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackPredictedY() { return WriteBack("Predicted " + Controller.Y, (f, i) => f.Predicted[i]); }
        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackPredictedSE() { return WriteBack("SE of predicted " + Controller.Y, (f, i) => Math.Sqrt(f.MSe * f.Leverage[i] / f.W(i))); }
        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackResidual() { return WriteBack("Residual " + Controller.Y, (f, i) => f.Residuals[i]); }
        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackResidualSE() { return WriteBack("SE of residual " + Controller.Y, (f, i) => Math.Sqrt(f.MSe * (1 - f.Leverage[i]) / f.W(i))); }
        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackStandardizedResidual() { return WriteBack("Standardized residual " + Controller.Y, (f, i) => f.StandardizedResidual(i)); }

        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackStudentizedResidual()
        {
            return WriteBack("Studentized residual " + Controller.Y, (f, i) => f.StudentizedResidual(i));
        }

        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackLeverage() { return WriteBack("Leverage", (f, i) => f.Leverage[i]); }

        public System.Collections.Generic.IEnumerable<Variable.IVariableSource> WriteBackCooksDInfluence()
        {
            return WriteBack("Cook's D", (f, i) => f.CooksD(i));
        }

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
            Polynomial4 = Poly4,
            Polynomial5 = Poly5,
            Polynomial6 = Poly6,
        }
    }
}
