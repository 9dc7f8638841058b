/*
 * Extension methods that wrap IValues collections in iterators over an optional cursor set, giving
 * either an untyped enumeration or a typed Iterator<T>.
 */
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using System.Collections;

namespace IxmeRa.Core
{
	public static class IteratorExtensions
	{
		public static IEnumerable Iterate(
				this IValues values, ICursors cursors = null)
		{
			return values.CreateIterator(cursors);
		}


		public static Iterator<T> Iterate<T>(
				this IValues<T> values, ICursors cursors = null)
		{
			return new Iterator<T>(values, cursors);
		}

		public static Iterator<T> Iterate<T>(
				this IValues values, ICursors cursors = null)
		{
			// This cast throws InvalidCastException when values is not an IValues<T>.
			return new Iterator<T>((IValues<T>) values, cursors);
		}
	}
}
