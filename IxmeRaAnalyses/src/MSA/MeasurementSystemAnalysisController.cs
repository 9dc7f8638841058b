/*
 * Holds and persists the options of a measurement system analysis on a dataset: the model type
 * that picks zero to three nested factors, the Y replicate columns, the By and By2 roles, the
 * relative value and the measuring interval. Factors turns ModelType into the factor array that
 * both Model, the report's MeasurementModel, and the nested Analysis's Validate read. The static
 * Create helpers build a controller with one Analysis, set the model type directly, drop the
 * descriptives task and let a delegate add the tasks a button names. OnPropertyChanged passes a
 * change of an input role on to the derived ModelName, Model and HasBy notifications.
 */
using System;
using IxmeRa.Analyses.MSA.Tasks;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.MSA
{
    /// <summary>
    /// Measurement system analysis of a quantitative Y: precision (variance components of Y over
    /// the nested factors X, X2, X3, e.g. run within day), by the levels (samples) of By; trueness
    /// against the levels' assigned values. Y, X and X2 are the base controller's roles.
    /// </summary>
    [Persist(Name = "MSA")]
    public class MeasurementSystemAnalysisController : IxmeRa.Analyses.AnalysisController
    {
        /// <summary>
        /// Defaults to ModelTypes.Y, which has the same value as None, so a new controller has no
        /// factors until a Select or Create call sets the model type.
        /// </summary>
        [PersistMember("ModelType")]
        private ModelTypes _modelType = ModelTypes.Y;

        /// <summary>
        /// Null when no columns are chosen; the Y setter keeps base.Y equal to this list's first
        /// column.
        /// </summary>
        [PersistMember("YReplicates")]
        private Variables _yReplicates;

        [PersistMember("X3")]
        private Variable _x3;

        [PersistMember("By")]
        private Variable _by;

        [PersistMember("By2")]
        private Variable _by2;

        /// <summary>
        /// Left at the enum's default 0, which is Operator, the same value as Relative.
        /// </summary>
        [PersistMember("ByValue")]
        private ByValues _byValue;

        [PersistMember("RelativeValue")]
        private RelativeValues _relativeValue;

        /// <summary>
        /// NaN until set through the property or by AdjustMeasuringInterval.
        /// </summary>
        [PersistMember("MeasuringIntervalLower")]
        private double _measuringIntervalLower = double.NaN;

        [PersistMember("MeasuringIntervalUpper")]
        private double _measuringIntervalUpper = double.NaN;

        /// <summary>
        /// Not persisted, unlike the fields above; each controller has one list, exposed read-only
        /// through Levels.
        /// </summary>
        private readonly LevelList _levels = new LevelList();

        public MeasurementSystemAnalysisController(Dataset dataset) : base(dataset)
        {
            // A controller made this way starts with exactly one Analysis, which Create relies on
            // when it reads _Analyses[0].
            AddAnalysis(new Analysis());
        }

        /// <summary>
        /// Restoring from storage adds no Analysis here, unlike the public constructor.
        /// </summary>
        protected MeasurementSystemAnalysisController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "MSA"; } }
        public override string ModelName
        {
            get
            {
                // The default branch covers ModelTypes.Y (None) and every other member, such as
                // FourFactor or Nested, which all read as plain "Y".
                switch (ModelType)
                {
                    case ModelTypes.OneFactor: return "Y by 1 Factor";
                    case ModelTypes.TwoFactor: return "Y by 2 Factors";
                    case ModelTypes.ThreeFactor: return "Y by 3 Factors";
                    default: return "Y";
                }
            }
        }

        public override Licence.Features LicenceRequired { get { return Licence.Features.MethodEvaluation; } }

        public ModelTypes ModelType
        {
            get { return _modelType; }
            set { SetOption(ref _modelType, value); }
        }

        /// <summary>
        /// The results: one column, or replicate columns of the same rows (the pane's Y dropdown
        /// allows replicates, so it binds a Variables). The base's Y holds the first column.
        /// </summary>
        public new Variables Y
        {
            // Without a replicate list it presents base.Y alone as a Variables, so whenever Y is
            // non-null callers can iterate it.
            get { return _yReplicates ?? (base.Y == null ? null : (Variables)base.Y); }
            set
            {
                // An empty list is stored as null, so Count 0 and null both clear Y; base.Y is
                // updated, to the first column or null, only when SetOption reports a change.
                if (SetOption(ref _yReplicates, value == null || value.Count == 0 ? null : value))
                    base.Y = _yReplicates == null ? null : _yReplicates[0];
            }
        }

        public Variable X3
        {
            get { return _x3; }
            set { SetOption(ref _x3, value); }
        }

        /// <summary>
        /// The levels (samples, concentrations) the analysis is repeated for.
        /// </summary>
        public Variable By
        {
            get { return _by; }
            set { SetOption(ref _by, value); }
        }

        public Variable By2
        {
            get { return _by2; }
            set { SetOption(ref _by2, value); }
        }

        public bool HasBy
        {
            get { return By != null; }
        }

        public bool ShowBy
        {
            get { return true; }
        }

        public bool ShowBy2
        {
            // The By2 role is offered only for known values with a By chosen: ByValue Known (Part)
            // with By set gives true, while Relative gives false.
            get { return ByValue == ByValues.Known && By != null; }
        }

        public AllowedMeasurementScales ByMeasurementScale
        {
            get { return AllowedMeasurementScales.Any; }
        }

        public ByValues ByValue
        {
            get { return _byValue; }
            set { SetOption(ref _byValue, value); }
        }

        /// <summary>
        /// The levels' assigned (known) values are given by the variable By2.
        /// </summary>
        public bool HasKnownValue
        {
            get { return By2 != null; }
        }

        public bool ShowLevels
        {
            // None hides the levels; the other two values show them once By is set.
            get { return By != null && ByValue != ByValues.None; }
        }

        public LevelList Levels
        {
            get { return _levels; }
        }

        public bool RequiresUncertaintyValues
        {
            get { return false; }
        }

        public RelativeValues RelativeValue
        {
            get { return _relativeValue; }
            set { SetOption(ref _relativeValue, value); }
        }

        public bool ShowMeasuringInterval
        {
            get { return true; }
        }

        public double MeasuringIntervalLower
        {
            get { return _measuringIntervalLower; }
            set { SetOption(ref _measuringIntervalLower, value); }
        }

        public double MeasuringIntervalUpper
        {
            get { return _measuringIntervalUpper; }
            set { SetOption(ref _measuringIntervalUpper, value); }
        }

        /// <summary>
        /// Y (and By) as the report's title and formats read them; null without Y.
        /// </summary>
        public MeasurementModel Model
        {
            // A new MeasurementModel is built on each read from base.Y, the first Y column,
            // together with By and the current Factors.
            get { return base.Y == null ? null : new MeasurementModel(base.Y, By, Factors); }
        }

        public class MeasurementModel
        {
            private readonly Variable[] _factors;

            /// <summary>
            /// factors is the array from Factors; it may hold nulls for roles not yet chosen, which
            /// Names and ToString handle.
            /// </summary>
            public MeasurementModel(Variable y, Variable by, Variable[] factors)
            {
                Y = new Sample(y);
                By = by == null ? null : new Sample(by);
                _factors = factors;
            }

            public readonly Sample Y;
            public readonly Sample By;

            /// <summary>
            /// The factors' names as the descriptives tables head them: Factor A; A / B; all the factors.
            /// </summary>
            public string X1Names { get { return Names(1); } }
            public string X2Names { get { return Names(2); } }
            public string CellNames { get { return Names(_factors.Length); } }

            /// <summary>
            /// Joins the names of the first depth factors and blanks null ones: with factors {Day,
            /// Run}, depth 1 gives "Day" and depth 2 gives "Day / Run"; Math.Min keeps depth within
            /// the array, so an empty array gives "".
            /// </summary>
            private string Names(int depth)
            {
                return string.Join(" / ", Array.ConvertAll(_factors, f => f == null ? "" : f.ToString()), 0, Math.Min(depth, _factors.Length));
            }

            public override string ToString()
            {
                string s = Y.Quantity.Name;
                // The " by " part is added only when there are factors and all of them are chosen,
                // e.g. "Result by Day / Run"; otherwise the text is Y's quantity name alone.
                if (_factors.Length > 0 && Array.TrueForAll(_factors, f => f != null))
                    s += " by " + string.Join(" / ", Array.ConvertAll(_factors, f => f.ToString()));
                return s;
            }
        }

        /// <summary>
        /// The factors of the model in nesting order, outermost first: the pane's Factor A (X), Factor B
        /// nested within A (X2), Factor C nested within B (X3).
        /// </summary>
        internal Variable[] Factors
        {
            get
            {
                // The array length is the number of nested factors, and Validate matches it by
                // index to the roles X, X2 and X3; entries are null where a role is unset.
                // ModelTypes.Y and all the other members give an empty array.
                switch (ModelType)
                {
                    case ModelTypes.OneFactor: return new[] { X };
                    case ModelTypes.TwoFactor: return new[] { X, X2 };
                    case ModelTypes.ThreeFactor: return new[] { X, X2, X3 };
                    default: return new Variable[0];
                }
            }
        }

        public void SelectY() { ModelType = ModelTypes.Y; }
        public void SelectY1Factor() { ModelType = ModelTypes.OneFactor; }
        public void SelectY2Factors() { ModelType = ModelTypes.TwoFactor; }
        public void SelectY3Factors() { ModelType = ModelTypes.ThreeFactor; }

        /// <summary>
        /// Sets the measuring interval to the range of Y's observations.
        /// </summary>
        public void AdjustMeasuringInterval()
        {
            // Scans every cursor of each Y column's dataset hierarchy, skips missing, excluded and
            // NaN values, and narrows lo and hi from the infinities.
            if (Y == null)
                return;
            double lo = double.PositiveInfinity, hi = double.NegativeInfinity;
            foreach (Variable y in Y)
            {
                // The values must be doubles; a column whose values are not IValues<double> makes
                // this cast throw InvalidCastException.
                var values = (IValues<double>)y.Values;
                foreach (Cursor c in y.Dataset.Hierarchy.Cursors)
                {
                    if (y.Values.IsMissing(c) || y.ExcludedCases.Contains(c) || double.IsNaN(values[c]))
                        continue;
                    lo = Math.Min(lo, values[c]);
                    hi = Math.Max(hi, values[c]);
                }
            }
            // lo <= hi holds only if at least one value was kept; with none, lo stays at +∞ and
            // the interval is left unchanged. For example, values 2.1, 3.4 and 2.8 set the
            // interval to 2.1 through 3.4.
            if (lo <= hi)
            {
                MeasuringIntervalLower = lo;
                MeasuringIntervalUpper = hi;
            }
        }

        // The ribbon's MSA buttons on a dataset: a new analysis with the tasks the button names.
        public static MeasurementSystemAnalysisController CreateMSA(Dataset dataset) { return Create(dataset, ModelTypes.OneFactor, a => a.ResetDefaultTasks()); }
        // "Simple" precision: repeatability from replicates alone, no nested factor.
        public static MeasurementSystemAnalysisController CreatePrecision(Dataset dataset) { return Create(dataset, ModelTypes.Y, a => a.EstimateVarianceComponents()); }
        public static MeasurementSystemAnalysisController CreatePrecision1Factor(Dataset dataset) { return Create(dataset, ModelTypes.OneFactor, a => a.EstimateVarianceComponents()); }
        public static MeasurementSystemAnalysisController CreatePrecision2Factors(Dataset dataset) { return Create(dataset, ModelTypes.TwoFactor, a => a.EstimateVarianceComponents()); }
        public static MeasurementSystemAnalysisController CreatePrecision3Factors(Dataset dataset) { return Create(dataset, ModelTypes.ThreeFactor, a => a.EstimateVarianceComponents()); }
        public static MeasurementSystemAnalysisController CreatePrecisionProfile(Dataset dataset) { return Create(dataset, ModelTypes.Y, a => a.PlotPrecisionProfile()); }
        public static MeasurementSystemAnalysisController CreateLoD(Dataset dataset) { return Create(dataset, ModelTypes.Y, a => a.EstimateLoD()); }
        public static MeasurementSystemAnalysisController CreateBias(Dataset dataset) { return Create(dataset, ModelTypes.Y, a => a.EstimateBias()); }
        public static MeasurementSystemAnalysisController CreateLinearity(Dataset dataset) { return Create(dataset, ModelTypes.Y, a => a.EstimateLinearity()); }

        private static MeasurementSystemAnalysisController Create(Dataset dataset, ModelTypes modelType, Action<QuantitativeAnalysis> tasks)
        {
            // The field is set directly rather than through ModelType, so SetOption and its
            // notifications are bypassed.
            var controller = new MeasurementSystemAnalysisController(dataset);
            controller._modelType = modelType;
            // Relies on the public constructor having added exactly one Analysis, whose
            // QuantitativeAnalysis comes from the Analysis constructor.
            QuantitativeAnalysis analysis = ((Analysis)controller._Analyses[0]).QuantitativeAnalysis;
            // Descriptives are dropped first; the delegate then adds the button's task, e.g.
            // EstimateLoD.
            analysis.RemoveDescriptivesTask();
            tasks(analysis);
            return controller;
        }

        protected override void OnPropertyChanged(string property)
        {
            // Each derived notification below goes through base.OnPropertyChanged, so this
            // override never sees its own derived names again and cannot recurse.
            base.OnPropertyChanged(property);
            if (property == "ModelType")
                base.OnPropertyChanged("ModelName");
            // Model reads Y, By and, through Factors, X, X2, X3 and ModelType, so a change to any
            // of them makes Model stale.
            if (property == "Y" || property == "X" || property == "X2" || property == "X3" || property == "By" || property == "ModelType")
                base.OnPropertyChanged("Model");
            if (property == "By")
                base.OnPropertyChanged("HasBy");
        }

        /// <summary>
        /// One analysis of the controller: it reports Y as quantitative and holds the
        /// QuantitativeAnalysis whose tasks it validates.
        /// </summary>
        public class Analysis : IxmeRa.Analyses.Analysis<IxmeRa.Analyses.MSA.MeasurementSystemAnalysisController>
        {
            [PersistMember("QuantitativeAnalysis")]
            private QuantitativeAnalysis _quantitativeAnalysis;

            public Analysis()
            {
                // Each Analysis starts with its own QuantitativeAnalysis, which Create then edits.
                QuantitativeAnalysis = new QuantitativeAnalysis();
            }

            public AllowedMeasurementScales YMeasurementScale
            {
                get { return AllowedMeasurementScales.Quantitative; }
            }

            public QuantitativeAnalysis QuantitativeAnalysis
            {
                get { return _quantitativeAnalysis; }
                set { SetOption(ref _quantitativeAnalysis, value); }
            }

            /// <summary>
            /// Checks in order and stops at the first failure: Y chosen, each Y column
            /// quantitative, each factor the model needs, then each present task's own Validate,
            /// and last whether the fit has a linear result. Each failure is thrown as a
            /// PropertyException that names the role to fix.
            /// </summary>
            public override void Validate()
            {
                MeasurementSystemAnalysisController c = Controller;
                if (c.Y == null)
                    throw new PropertyException(c, "Y", new Exception("Select the measurements (Y)."));
                foreach (Variable y in c.Y)
                    if (!y.IsCompatible(AllowedMeasurementScales.Quantitative))
                        throw new PropertyException(c, "Y", new Exception(string.Format("'{0}' must be quantitative (interval or ratio): change its scale or choose another variable.", y)));
                // roles[i] names factor i, so Factors must list X, X2 and X3 in that order;
                // Factors has at most three entries, so the index stays within roles.
                string[] roles = { "X", "X2", "X3" };
                Variable[] factors = c.Factors;
                for (int i = 0; i < factors.Length; i++)
                    if (factors[i] == null)
                        throw new PropertyException(c, roles[i], new Exception("Select the factor (" + roles[i] + ") of the precision model, e.g. the run."));
                if (QuantitativeAnalysis.Precision != null)
                    QuantitativeAnalysis.Precision.Validate();
                if (QuantitativeAnalysis.Trueness != null)
                    QuantitativeAnalysis.Trueness.Validate();
                if (QuantitativeAnalysis.Linearity != null)
                    QuantitativeAnalysis.Linearity.Validate();
                if (QuantitativeAnalysis.DetectionCapability != null)
                    QuantitativeAnalysis.DetectionCapability.Validate();
                // A Fit task whose Linear is null is reported against By when none is chosen, and
                // otherwise against By2.
                if (QuantitativeAnalysis.Fit != null && QuantitativeAnalysis.Fit.Linear == null)
                    throw new PropertyException(c, c.By == null ? "By" : "By2", new Exception("The fit needs at least 3 levels with different assigned values (and 4 results): choose By, the levels, and By2, their assigned values (or By holding the known values)."));
            }
        }

        /// <summary>
        /// Three distinct values; Known and Relative are aliases equal to Part and Operator, so a
        /// comparison with either name matches the same value.
        /// </summary>
        public enum ByValues
        {
            Operator,
            None,
            Part,
            // Report conditions name the radios' meaning: "Known values" (Part) and "Relationship" (Operator).
            Known = Part,
            Relative = Operator,
        }

        public class Level
        {
        }

        public class LevelList : System.Collections.Generic.List<Level>
        {
        }

        /// <summary>
        /// Y alone (repeatability only) or Y by 1 to 3 nested factors. The report's conditions name
        /// the Y-alone model Y.
        /// </summary>
        public enum ModelTypes
        {
            /// <summary>
            /// Aliases follow: Y1Factor, Y2Factors and Y3Factors equal OneFactor, TwoFactor and
            /// ThreeFactor, and Y equals None. Only those three factor members give Factors a
            /// non-empty array.
            /// </summary>
            ThreeFactor,
            FourFactor,
            OneFactor,
            TwoFactor,
            None,
            Process,
            Mixed,
            Nested,
            Crossed,
            Y1Factor = OneFactor,
            Y2Factors = TwoFactor,
            Y3Factors = ThreeFactor,
            Y = None,
        }

        /// <summary>
        /// None is the default 0 that _relativeValue holds until it is set.
        /// </summary>
        public enum RelativeValues
        {
            None,
            TotalVariation,
            Tolerance,
        }
    }
}
