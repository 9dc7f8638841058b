using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses
{
    /// <summary>
    /// The order of a two-sided comparison, X1 against X2 (e.g. the difference X1 − X2), as the
    /// Difference and Ratio dropdowns offer it.
    /// </summary>
    [Persist]
    public class ComparisonDirection
    {
        [PersistMember("X1")]
        public CodingOrVariable X1;

        [PersistMember("X2")]
        public CodingOrVariable X2;

        protected ComparisonDirection()
        {
        }

        public ComparisonDirection(CodingOrVariable x1, CodingOrVariable x2)
        {
            X1 = x1;
            X2 = x2;
        }

        public string X1Label
        {
            get { return X1.Label; }
        }

        public string X2Label
        {
            get { return X2.Label; }
        }

        /// <summary>
        /// X2 against X1.
        /// </summary>
        public ComparisonDirection Reversed
        {
            get { return new ComparisonDirection(X2, X1); }
        }

        public override bool Equals(object obj)
        {
            var other = obj as ComparisonDirection;
            return other != null && Equals(X1, other.X1) && Equals(X2, other.X2);
        }

        public override int GetHashCode()
        {
            return (X1 == null ? 0 : X1.GetHashCode()) * 397 ^ (X2 == null ? 0 : X2.GetHashCode());
        }

        public override string ToString()
        {
            return X1Label + " − " + X2Label;
        }
    }
}
