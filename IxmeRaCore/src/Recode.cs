/*
 * Holds a dictionary from source to replacement values. Functions.Recode looks up each cursor's
 * value with Get and writes missing when it is unmapped.
 */
using System.Collections.Generic;

namespace IxmeRa.Core
{
	public class Recode<TFrom, TTo>
	{
		public bool Get(TFrom from, out TTo recode)
		{
			return _map.TryGetValue(from, out recode);
		}

		public void Add(TFrom from, TTo to)
		{
			// Dictionary.Add throws when the key is already mapped, so call Remove before
			// replacing a mapping.
			_map.Add(from, to);
		}

		public void Remove(TFrom from)
		{
			_map.Remove(from);
		}

		private readonly Dictionary<TFrom, TTo> _map = new Dictionary<TFrom, TTo>();
	}

	public class Recode<T> : Recode<T, T>
	{
	}
}
