using System.Collections.Generic;

namespace IxmeRa.Core
{
    /// <summary>
    /// Maps each old index to how far it moves down once some indexes are removed: a removed
    /// index maps to int.MaxValue, any other to the count of removed indexes before it. Removing 1
    /// and 3 of 5 gives 0, MaxValue, 1, MaxValue, 2.
    /// </summary>
    public class RemoveIndexMap
    {
        private readonly int[] _map;

        public RemoveIndexMap(int count, IEnumerable<int> removed)
        {
            _map = new int[count];
            foreach (int i in removed)
                _map[i] = int.MaxValue;
            int shift = 0;
            for (int i = 0; i < count; i++)
            {
                if (_map[i] == int.MaxValue)
                    shift++;
                else
                    _map[i] = shift;
            }
            RemovedCount = shift;
        }

        public int this[int i]
        {
            get { return _map[i]; }
        }

        /// <summary>
        /// The number of indexes before the removal.
        /// </summary>
        public int Count
        {
            get { return _map.Length; }
        }

        public int RemovedCount { get; private set; }
    }

    public static class RemoveIndexMapHelpers
    {
        /// <summary>
        /// A copy of the array without the removed entries. An array not yet allocated stays
        /// null.
        /// </summary>
        public static T[] Without<T>(this T[] values, RemoveIndexMap removeMap)
        {
            if (values == null)
                return null;
            var result = new T[values.Length - removeMap.RemovedCount];
            for (int i = 0; i < values.Length; i++)
            {
                if (removeMap[i] != int.MaxValue)
                    result[i - removeMap[i]] = values[i];
            }
            return result;
        }
    }
}
