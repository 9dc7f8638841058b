/*
 * Chains two transformations. Forward values and quantity labels pass through Transform1 and then
 * Transform2, and Inverse undoes Transform2 before Transform1, so that Inverse(Transform(x))
 * returns x when each stage inverts exactly.
 */
using IxmeRa.Stdlib;

namespace IxmeRa.Core {
	public class TwoStageTransformation : Transformation {

		public readonly Transformation Transform1;
		public readonly Transformation Transform2;

		public TwoStageTransformation(Transformation transform1, Transformation transform2) {
			Transform1 = transform1;
			Transform2 = transform2;
		}

		public override Quantity Quantity(Quantity value) {
			return Transform2.Quantity(Transform1.Quantity(value));
		}

		public override double Transform(double x) {
			return Transform2.Transform(Transform1.Transform(x));
		}

		public override double Inverse(double z) {
			return Transform1.Inverse(Transform2.Inverse(z));
		}

	}

}
