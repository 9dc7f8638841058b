/*
 * Applies y = Constant + Slope·x and labels the resulting quantity with that formula, formatted to
 * four significant figures.
 */
using IxmeRa.Stdlib;

namespace IxmeRa.Core {
	public class LinearTransformation : Transformation {

		public string Level;
		public readonly double Slope;
		public readonly double Constant;

		/// <summary>
		/// The constant comes first and the slope second.
		/// </summary>
		public LinearTransformation(double constant, double slope) {
			Constant = constant;
			Slope = slope;
		}

		public override Quantity Quantity(Quantity value) {
			return new Quantity() { Name = string.Format("y = {0} + {1} {2}", Constant, Slope, value.FullName), Format = Format.SF4 };
		}

		public override double Transform(double x) {
			return Constant + Slope * x;
		}

		public double BackTransform(double y) {
			return double.NaN;
		}

	}

}
