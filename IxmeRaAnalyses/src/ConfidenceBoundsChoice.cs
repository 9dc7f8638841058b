using System.Collections.ObjectModel;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// One choice of a parameter estimate's ConfidenceBounds dropdown: two-sided limits or a
    /// one-sided lower or upper limit.
    /// </summary>
    public sealed class ConfidenceBoundsChoice
    {
        public static readonly ConfidenceBoundsChoice TwoSided = new ConfidenceBoundsChoice(Bounds.Both, "[L, U]", "");
        public static readonly ConfidenceBoundsChoice Lower = new ConfidenceBoundsChoice(Bounds.Lower, "[L, ∞)", "lower ");
        public static readonly ConfidenceBoundsChoice Upper = new ConfidenceBoundsChoice(Bounds.Upper, "(-∞, U]", "upper ");

        public static readonly ReadOnlyCollection<ConfidenceBoundsChoice> All =
            new ReadOnlyCollection<ConfidenceBoundsChoice>(new[] { TwoSided, Lower, Upper });

        private readonly string _text;

        private ConfidenceBoundsChoice(Bounds bounds, string symbolic, string text)
        {
            Bounds = bounds;
            Symbolic = symbolic;
            _text = text;
        }

        public Bounds Bounds { get; private set; }

        /// <summary>
        /// The dropdown's item text.
        /// </summary>
        public string Symbolic { get; private set; }

        public static ConfidenceBoundsChoice Of(Bounds bounds)
        {
            return bounds == Bounds.Lower ? Lower : bounds == Bounds.Upper ? Upper : TwoSided;
        }

        /// <summary>
        /// The word the report puts before "CI" ("95% upper CI"); empty for two-sided limits.
        /// </summary>
        public override string ToString()
        {
            return _text;
        }
    }
}
