using System.Collections.Generic;

namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// An unordered set of distinct items with constant-time Add, Remove and Contains.
    /// </summary>
    public class Hashset<T> : HashSet<T>
    {
        public Hashset()
        {
        }
    }
}
