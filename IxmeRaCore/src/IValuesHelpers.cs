/*
 * Extension helpers over value sets: pairing values with cursors as a sample, merging the quantity
 * descriptions of several sets, and folding cursor sets into one dimension.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core
{
	public static class IValuesHelpers
	{
		public static Sample For(this IValues values, ICursors cursors) { return new Sample(values, cursors); }

		public static Quantity CommonQuantity(this IEnumerable<IValues> Ys)
		{
			// A lone value set keeps its own quantity unchanged.
			if(Ys.Count() == 1) return Ys.First().Quantity;
			
			Quantity q = Ys.Single(y => y.Quantity.Parent);
			// NaN suggestions are dropped before choosing, and NaN is the default when none are
			// left.
			double qSuggestedMin = Ys.Select(y => y.Quantity.SuggestedMin).Where(d => !double.IsNaN(d)).SingleOrDefault(double.NaN);
			double qSuggestedMax = Ys.Select(y => y.Quantity.SuggestedMax).Where(d => !double.IsNaN(d)).SingleOrDefault(double.NaN);
			double qSuggestedUnits = Ys.Select(y => y.Quantity.SuggestedUnits).Where(d => !double.IsNaN(d)).SingleOrDefault(double.NaN);
			
			return new Quantity
			{
				Parent = q, Units = Ys.Single(y => y.Quantity.Units), Format = Ys.Select(y => y.Quantity.Format).Max(),
				SuggestedMin = qSuggestedMin, SuggestedMax = qSuggestedMax, SuggestedUnits = qSuggestedUnits
			};
		}

		public static Dimension CombineToDimension(this IValues values, IEnumerable<ICursors> cursors)
		{
			// Each call receives the dimension built so far, starting from null, so with no cursor
			// sets the result is null.
			Dimension combinedDim = null; foreach(var c in cursors) combinedDim = values.ToDimension(c, combinedDim);
			return combinedDim;
		}
	}
}
