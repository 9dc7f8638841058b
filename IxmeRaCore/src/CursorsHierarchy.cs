using System.Collections.Generic;

namespace IxmeRa.Core
{
    public class CursorsHierarchy : CursorIterator
    {
        #region Private Fields

        private CursorIndex.Converter converter;

        #endregion

        #region Constructors

        internal CursorsHierarchy(Hierarchy h) : base(null, h)
        {
        }

        #endregion

        #region Public Methods

        public override IEnumerable<Cursor> Iterate(Cursor c)
        {
            // A cursor with no hierarchy, or an empty one, starts from index 0. Otherwise its
            // index is converted into this hierarchy, and the converter is kept for reuse on later
            // calls.
            int ciStart = c.Hierarchy == null || c.Hierarchy.Count == 0
                              ? 0
                              : c.ConvertIndexTo(Hierarchy, ref converter, true).Index;
            
            // the below `ulong` represents unspecified dimensions at this context.
            // i.e. any dimensions that is not exactly specified - that should know
            // how many levels there are and iterate through them all.
            
            // If all dimension are not specified, then set as max.
            // If there they are from the same hierarchy, then set to 0.
            // else, if they are from a lower hierarchy, set to the lower hierarchy's 
            //       flag value.
            ulong ulUnspecifiedDims =
                c.Hierarchy == Hierarchy
                    ? 0
                    : (c.Hierarchy == null || c.Hierarchy.Count == 0 ? ulong.MaxValue : converter.UnspecifiedDimensions);

            // The walk starts at the last dimension and recurses down to dimension 0.
            return Iterate(Hierarchy.Count - 1, ulUnspecifiedDims, ciStart);
        }

        private IEnumerable<Cursor> Iterate(int j, ulong ulUnspecifiedDims, CursorIndex ciCurrent)
        {
            return IterateRecursion(j, ulUnspecifiedDims, ciCurrent);
        }

        /// <summary>
        /// Enumerates lazily over dimensions j down to 0. A bit j set in ulUnspecifiedDims means
        /// every level of dimension j is walked. A clear bit keeps the level already held in
        /// ciCurrent.
        /// </summary>
        private IEnumerable<Cursor> IterateRecursion(int j, ulong ulUnspecifiedDims, CursorIndex ciCurrent)
        {
            if (j >= 0)
            {
                int nLevels;
                
                if (!Hierarchy[j].IsAsync)
                {
                    nLevels = Hierarchy[j].Levels;
                }
                else
                {
                    var async = (IAsyncDimension) Hierarchy[j].Dimension;
                    // For async dimensions, the level count depends on the cache level, which is
                    // the current index divided by TotalLevels. A TotalLevels of 0 gives cache
                    // level 0 and avoids a divide by zero.
                    int cacheLevel = Hierarchy[j].TotalLevels == 0 ? 0 : ((int)ciCurrent) / Hierarchy[j].TotalLevels;

                    nLevels = async.GetLevels(cacheLevel);
                }

                // 1UL << j only distinguishes dimensions with j below 64; the shift count wraps
                // for larger j.
                if ((ulUnspecifiedDims & (1UL << j)) != 0)
                {
                    // If this dimension wasn't deterministically selected,
                    // then iterate all
                    for (int i = 0; i < nLevels; ++i)
                    {
                        // ciCurrent is mutated in place for each level before recursing, so the
                        // lower dimensions see this dimension's current level.
                        ciCurrent.Set(Hierarchy, j, i);

                        foreach (var cursor in IterateRecursion(j - 1, ulUnspecifiedDims, ciCurrent))
                        {
                            yield return cursor;
                        }
                    }
                }
                else if (ciCurrent.Get(Hierarchy, j) < nLevels)
                {
                    // else, only continue when the selected level exists in this
                    // dimension, preserving the dimensions below it.
                    foreach (var cursor in IterateRecursion(j - 1, ulUnspecifiedDims, ciCurrent))
                    {
                        yield return cursor;
                    }
                }
            }
            else
            {
                // Reached once every dimension has a level. Each yield builds a new Cursor from
                // the current index.
                yield return new Cursor(Hierarchy, ciCurrent);
            }
        }

        #endregion
    }
}
