namespace IxmeRa.Core.Statistics.Inference {
	/// <summary>
	/// Odds type.
	/// </summary>
	public class Odds {

		/// <summary>
		/// Odds of success against failure, p / (1 - p).
		/// </summary>
		double value;

		/// <summary>
		/// Initializes a new instance of the <see cref="Odds"/> class.
		/// </summary>
		public Odds(Probability probability) {

			// e.g. 0.75 gives 3; a probability of 1 gives positive infinity.
			value = (double)probability / (1 - (double) probability);

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="Odds"/> class.
		/// </summary>
		public Odds(double odds) {

			// Stored as given, with no range check.
			value = odds;

		}

		/// <summary>
		/// Converts this object into a double.
		/// </summary>
		public static implicit operator double(Odds a) {

			return a.value;
		}

	}
}
