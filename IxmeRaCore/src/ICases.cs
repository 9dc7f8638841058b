using System.Collections;
using System.Collections.Generic;

namespace IxmeRa.Core
{
    /// <summary>
    /// Represents a set of cases from a dataset.
    /// </summary>
    public interface ICases : IEnumerable<Cursor>
    {
        /// <summary>
        /// Returns whether the set of cases include no members.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Returns whether the cursor qualifies as a member of the set of cases.
        /// </summary>
        /// <param name="cc">The cursor.</param>
        bool Contains(Cursor cc);
    }
}
