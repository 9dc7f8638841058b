using System.Collections.Generic;
using System.Linq;

namespace IxmeRa.Stdlib.Collections
{
    /// <summary>
    /// Represents a mapping from one set of objects to another.
    /// </summary>
    /// <typeparam name="TFrom"></typeparam>
    /// <typeparam name="TTo"></typeparam>
    public class Mappings<TFrom, TTo>
    {
        /// <summary>
        /// Adds a mapping between two objects.
        /// </summary>
        /// <param name="from"></param>
        /// <param name="to"></param>
        public void Add(TFrom from, TTo to)
        {
            // Dictionary.Add throws ArgumentException on a duplicate key, so each 'From' object
            // can be mapped only once; a null key throws as well.
            dct.Add(from, to);
        }

        /// <summary>
        /// Retrieves the object on the 'To' side of the mapping.
        /// </summary>
        /// <param name="from"></param>
        /// <returns></returns>
        public TTo this[TFrom from]
        {
            get
            {
                // Throws KeyNotFoundException when no mapping was added for the key; there is no
                // fallback value.
                return dct[from];
            }
        }

        readonly Dictionary<TFrom, TTo> dct = new Dictionary<TFrom, TTo>();
    }
}
