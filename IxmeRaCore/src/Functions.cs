/*
 * Builds derived value columns over a cursor set: each helper walks the cursors in order, reads
 * the source at each cursor and writes into a new Values that shares the source hierarchy. Most
 * double transforms then wrap that result in an iterator over the same cursors. The Stack
 * overloads wrap several accessors in a StackedValues, using reflection when the element type is
 * known only at run time. FillCategorical turns a number sequence into codings, and Rank gives
 * tied values their average rank.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core
{
	public static class Functions
	{
		public static StackedValues<T> Stack<T>(Mapping mapping, IEnumerable<IValues<T>> accessors)
		{
			return new StackedValues<T>(accessors, mapping);
		}

		public static StackedValues<T> Stack<T>(IEnumerable<IValues<T>> accessors)
		{
			return new StackedValues<T>(accessors, (Mapping) null);
		}

		public static IStackedValues Stack(IEnumerable<IValues> accessors)
		{
			return Stack(null, accessors);
		}

		public static IStackedValues Stack(Mapping mapping, IEnumerable<IValues> accessors)
		{
			// The element type comes from the accessors' Type values. StackedValues is then closed
			// over it through its (IEnumerable<IValues>, Mapping) constructor, so that constructor
			// signature must stay on StackedValues<T>.
			Type valueType = CollectionHelpers.SingleValue<IValues, Type>(accessors, v => v.Type);
			return (IStackedValues) typeof(StackedValues<>)
				.MakeGenericType(valueType)
				.GetConstructor(new[] { typeof(IEnumerable<IValues>), typeof(Mapping) })
				.Invoke(new object[] { CollectionHelpers.Select<IValues, IValues>(accessors, v => v), mapping });
		}

		public static StackedValues<T> Stack<T>(params IValues<T>[] accessors)
		{
			return Stack((IEnumerable<IValues<T>>) accessors);
		}

		public static StackedValues<T> Stack<T>(Mapping mapping, params IValues<T>[] accessors)
		{
			return Stack(mapping, (IEnumerable<IValues<T>>) accessors);
		}

		/// <summary>
		/// Deferred through yield: the predicate runs only while the result is enumerated, and runs
		/// again on every new enumeration.
		/// </summary>
		public static IEnumerable<Cursor> Find<T>(this IValues<T> Y, ICursors cursors, Predicate<T> pred)
		{
			foreach (Cursor c in cursors)
			{
				if (pred(Y[c]))
					yield return c;
			}
		}

		public static IEnumerable<Cursor> Find(this ICursors cursors, Predicate<Cursor> pred)
		{
			foreach (Cursor c in cursors)
			{
				if (pred(c))
					yield return c;
			}
		}

		/// <summary>
		/// Pairs each cursor, in order, with the next number from values, so values must yield at
		/// least as many items as there are cursors. AutoSort is off, so codings keep their
		/// first-seen order. Reindexing is suspended while codings are added in bulk.
		/// </summary>
		public static IValues<Coding> FillCategorical(ICursors cursors, IEnumerable<double> values, Quantity q = null, bool allUnique = false)
		{
			var result = new Values<Coding>(cursors.Hierarchy)
			{
				Scale = MeasurementScale.Ordinal,
				Codings = new Codings { AutoSort = false },
				Quantity = q
			};

			IEnumerator<double> valueEnumerator = values.GetEnumerator();
			Coding coding = null;
			double previous = 0;

			using (result.Codings.SuspendReindex())
			{
				foreach (Cursor c in cursors)
				{
					valueEnumerator.MoveNext();
					if (!allUnique)
						coding = result.Codings.Find(valueEnumerator.Current);

					// Example with values 1,1,2,1: the shared mode gives codings A,A,B,A, because
					// Find reuses the coding whose value is 1. With allUnique, Find is skipped and
					// a new coding starts whenever the value differs from the previous one, giving
					// A,A,B,C, where C also has value 1. The first cursor always creates a coding
					// because coding starts null.
					if (coding == null || allUnique && previous != valueEnumerator.Current)
						result.Codings.Add(coding = new Coding { Value = valueEnumerator.Current });

					previous = valueEnumerator.Current;
					result[c] = coding;
				}
			}

			return result;
		}

		public static IValues<Coding> FillCategorical(ICursors cursors, int from = 1, int repeat = 1, int end = int.MaxValue, Quantity q = null)
		{
			// Passes allUnique as true, so each run of equal consecutive numbers in the generated
			// sequence becomes its own coding.
			return FillCategorical(cursors, Maths.RepeatSequenceDouble(from, repeat, end), q, true);
		}

		public static Iterator<double> Log(this Iterator<double> y)
		{
			return Transform(y, MeasurementScale.Ratio, Math.Log);
		}

		public static Iterator<double> Log10(this Iterator<double> y)
		{
			return Transform(y, MeasurementScale.Ratio, Math.Log10);
		}

		public static Iterator<double> Transform(this Iterator<double> Y, MeasurementScale ms, TransformFunction fn)
		{
			ICursors cursors = Y.Cursors;
			return Transform(Y, ms, cursors, fn);
		}

		public static Iterator<double> Transform(this Iterator<double> Y, MeasurementScale ms, ICursors cursors, TransformFunction fn)
		{
			// The iterator is cast to its values view, transformed into a new column, and then
			// re-wrapped over the same cursors.
			return IteratorExtensions.Iterate<double>(Transform((IValues<double>) Y, ms, cursors, fn), cursors);
		}

		public static Values<double> Transform(this IValues<double> Y, MeasurementScale ms, ICursors cursors, TransformFunction fn)
		{
			var result = new Values<double>(Y.Hierarchy) { Scale = ms };
			Transform(Y, cursors, fn, result);
			return result;
		}

		public static void Transform(IValues<double> Y, ICursors cursors, TransformFunction fn, IValues<double> v)
		{
			// Only positions in cursors are written; every other position of v keeps whatever it
			// held.
			foreach (Cursor c in cursors)
				v[c] = fn(Y[c]);
		}

		public static Iterator<double> Calculate(this ICursors cursors, MeasurementScale ms, CalculateFunction fn)
		{
			var result = new Values<double>(cursors.Hierarchy) { Scale = ms };
			foreach (Cursor c in cursors)
				result[c] = fn(c);
			return IteratorExtensions.Iterate<double>(result, cursors);
		}

		public static Iterator<double> Standardize(this Sample Y, double mean, double sd)
		{
			if (mean.IsNaN())
				mean = Y.Summary.Mean;
			if (sd.IsNaN())
				sd = Y.Summary.SD;

			// With sd equal to 0, the division yields infinity or NaN, and IsMissingValue treats
			// both as missing.
			return Transform(Y.Iterator, MeasurementScale.Ratio, d => (d - mean) / sd);
		}

		public static void Recode<TFrom, TTo>(IValues<TFrom> Y, ICursors cursors, Recode<TFrom, TTo> recode, IValues<TTo> Y1)
		{
			foreach (Cursor c in cursors)
			{
				TTo recoded;
				// When the table has no entry, the cell gets Missing<TTo>.MissingValue: NaN for
				// double, otherwise default(TTo).
				Y1[c] = recode.Get(Y[c], out recoded) ? recoded : Observation.Missing<TTo>.MissingValue;
			}
		}

		public static Values<TTo> Recode<TFrom, TTo>(IValues<TFrom> Y, MeasurementScale ms, ICursors cursors, Recode<TFrom, TTo> recode)
		{
			var result = new Values<TTo>(Y.Hierarchy) { Scale = ms };
			Recode(Y, cursors, recode, result);
			return result;
		}

		public static Iterator<double> Standardize(this Sample y)
		{
			return Standardize(y, double.NaN, double.NaN);
		}

		/// <summary>
		/// Walks the sorted view run by run. Each element of a run gets the average of positions
		/// index+1 through index+count. Example with run counts 1,2,1: the ranks are 1, then
		/// 1+1+0.5=2.5 twice, then 3+1+0=4. CursorMap maps a sorted position back to its cursor.
		/// </summary>
		public static void AssignRanks(Iterator<double> y, Values<double> ranks)
		{
			int index = 0;
			foreach (var run in Enumerators.IterateRuns<double>(y.Sorted))
			{
				double rank = index + 1 + (run.Count - 1) / 2d;
				for (int i = 0; i < run.Count; i++)
					ranks[y.Sorted.CursorMap[index++]] = rank;
			}
		}

		public static Iterator<double> Rank(Iterator<double> y)
		{
			var ranks = new Values<double>(y.Hierarchy) { Scale = MeasurementScale.Ratio };
			AssignRanks(y, ranks);
			return IteratorExtensions.Iterate<double>(ranks, y.Cursors);
		}

		public delegate double CalculateFunction(Cursor c);

		public delegate double TransformFunction(double d);
	}
}
