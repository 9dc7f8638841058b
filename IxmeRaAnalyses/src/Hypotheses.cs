using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// One choice of a hypothesis test's Hypotheses dropdown: the null hypothesis H0 and the
    /// alternative H1, each as symbols (e.g. "μ = 0") and optionally in words, and the direction
    /// of H1.
    /// </summary>
    public class Hypotheses
    {
        public Hypotheses(H1 h1Direction, string nullHypothesis, string alternativeHypothesis,
                          string nullStatement = null, string alternativeStatement = null)
        {
            H1Direction = h1Direction;
            NullHypothesis = nullHypothesis;
            AlternativeHypothesis = alternativeHypothesis;
            NullStatement = nullStatement;
            AlternativeStatement = alternativeStatement;
        }

        public H1 H1Direction { get; private set; }
        public string NullHypothesis { get; private set; }
        public string AlternativeHypothesis { get; private set; }
        public string NullStatement { get; private set; }
        public string AlternativeStatement { get; private set; }

        /// <summary>
        /// The dropdown's item text.
        /// </summary>
        public string H0H1Symbolic
        {
            get { return string.Format("H0: {0} vs H1: {1}", NullHypothesis, AlternativeHypothesis); }
        }

        /// <summary>
        /// The dropdown's item tip: the hypotheses in words, one a line.
        /// </summary>
        public string H0H1Statements
        {
            get { return string.Format("H0: {0}\nH1: {1}", NullStatement ?? NullHypothesis, AlternativeStatement ?? AlternativeHypothesis); }
        }

        /// <summary>
        /// The report's note: each hypothesis in symbols followed by its statement.
        /// </summary>
        public string H0H1Interleaved
        {
            get
            {
                return NullStatement == null
                    ? H0H1Symbolic
                    : string.Format("H0: {0} ({1}) vs H1: {2} ({3})", NullHypothesis, NullStatement, AlternativeHypothesis, AlternativeStatement);
            }
        }

        /// <summary>
        /// The two-tailed and the two one-tailed hypotheses about parameter against value, in
        /// that order.
        /// </summary>
        public static Hypotheses[] Directional(string parameter, string value)
        {
            return new[]
            {
                new Hypotheses(H1.TwoTailedNotEqual, parameter + " = " + value, parameter + " ≠ " + value),
                new Hypotheses(H1.OneTailedLessThan, parameter + " ≥ " + value, parameter + " < " + value),
                new Hypotheses(H1.OneTailedGreaterThan, parameter + " ≤ " + value, parameter + " > " + value)
            };
        }

        public override bool Equals(object obj)
        {
            var other = obj as Hypotheses;
            return other != null && H1Direction == other.H1Direction && NullHypothesis == other.NullHypothesis
                   && AlternativeHypothesis == other.AlternativeHypothesis;
        }

        public override int GetHashCode()
        {
            return H0H1Symbolic.GetHashCode();
        }

        public override string ToString()
        {
            return H0H1Symbolic;
        }
    }
}
