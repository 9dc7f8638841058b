/*
 * Regroups the cursors of a base hierarchy into the cells of a target hierarchy, where one target
 * cell can hold several base cursors. Build sends each base cursor through MapIntoGroupsDimensions
 * and collects the (target, base) pairs that survive. BuildMap sorts these pairs into a compressed
 * form: _map lists base indices in target order, and _cursorToMap marks where each cell's run
 * starts. BuildMap also sizes WithinCellIndex to the longest run. Map then reads a
 * WithinCellHierarchy cursor as a cell number times that size plus a slot within the cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.Core {

    [System.Diagnostics.DebuggerDisplay ("Mapping {ToString()}")]
    public class Mapping : IMapping {

        protected Hierarchy _hier;
        public readonly IValues [] DimensionValues;
        protected Hierarchy _hierBase;
        public string Tag;

        protected struct SequentialMap {
            public int    Index;
            public int    BaseIndex;
        }
        private int          _maxCellIndex;

        /// <summary>
        /// Lower bound for the cell stride. Build runs from the constructor, so a value set
        /// afterwards only takes effect when Build is called again.
        /// </summary>
        public int  MinimumMaxCellIndex;

        /// <summary>
        /// Base cursor indices sorted by target cell, then by base index. _cursorToMap [k] is the
        /// first slot of cell k, and _cursorToMap [k + 1] - _cursorToMap [k] is that cell's count.
        /// </summary>
        protected CursorIndex [] _map;
        protected int  []        _cursorToMap;

        public Mapping (Hierarchy hier, ICursors  cursors, params IValues [] dimensions)
        {
            _hier           = hier;
            DimensionValues = dimensions;
            Build (cursors);
        }



        public Hierarchy  Hierarchy     { get { return _hier; } }
        public Hierarchy  HierarchyBase { get { return _hierBase; } }

        public Hierarchy    WithinCellHierarchy     { get; private set; }
        public IDimension   WithinCellIndex         { get; private set; }



        public override string ToString()
        {
            return Tag == null ? base.ToString() : Tag;
        }

        public string AsyncTag {
            get { return ((AsyncIndexDimension) WithinCellIndex).Tag; }
            set { ((AsyncIndexDimension) WithinCellIndex).Tag = value; }
        }
        public void        Build (ICursors  cursors)
        {
            _hierBase = cursors.Hierarchy;

            CursorIndex            ciNew;
            var                    smsAll = new List<SequentialMap> (1024);

            //
            // Build up a list of mappings from the base cursors to
            // the new cursors.
            //
            foreach (var cBase in cursors)
            {
                if (MapIntoGroupsDimensions (cBase, out ciNew))
                {
                    smsAll.Add (new SequentialMap   { Index = ciNew.Index, BaseIndex = (int) cBase.Index });
                }
            }

            BuildMap (smsAll);
        }



        /// <summary>
        /// Builds the target cursor for one base cursor, level by level. A level with no values
        /// copies the base cursor's coordinate when the base hierarchy has that dimension, and
        /// otherwise stays 0. A value level takes its group index from IndexOf, and a negative
        /// index drops the base cursor. DimensionValues needs an entry for every level.
        /// </summary>
        private bool       MapIntoGroupsDimensions (Cursor cBase, out CursorIndex ciModel)
        {
            ciModel = 0;

            for (int i = 0; i < Hierarchy.Count; ++i)
            {
                var dValues         = DimensionValues [i];

                if (dValues == null)
                {
                    //
                    // Not one of the values dimensions.
                    //
                    if (cBase.Hierarchy.Contains (Hierarchy [i].Dimension))
                        ciModel.Set (Hierarchy, i, cBase [Hierarchy [i].Dimension]);

                    continue;
                }
                else if ((Hierarchy [i].Dimension is Dimension))
                {
                    int     index = ((Dimension) Hierarchy [i].Dimension).IndexOf (dValues, cBase);

                    if (index >= 0)
                    {
                        ciModel.Set (Hierarchy, i, index);
                    }
                    else
                        return false;
                }
            }

            return true;
        }



        protected void     BuildMap (List<SequentialMap>    map)
        {
            this._map          = new CursorIndex [map.Count];
            this._cursorToMap  = new int [_hier.TotalLevels + 1];

            map.Sort (CompareIndices);

            // Fills _cursorToMap like row pointers. Example: three levels and sorted indices 0, 0,
            // 2 give 0, 2, 2, 3, so the cell sizes are 2, 0 and 1 and the stride becomes 2 unless
            // MinimumMaxCellIndex is larger.
            int     mi  = -1;

            for (int m = 0; m < map.Count; ++m)
            {
                while (mi < map [ m ].Index)
                    _cursorToMap [++mi] = m;

                _map [ m ]          = map [ m ].BaseIndex;
            }

            while (mi < _hier.TotalLevels)
                _cursorToMap [++mi] = map.Count;

            _maxCellIndex = MinimumMaxCellIndex;

            for (int i = 0; i < _hier.TotalLevels; ++i)
                _maxCellIndex  = System.Math.Max (_maxCellIndex, _cursorToMap [i + 1] - _cursorToMap [i]);

            WithinCellIndex         = new AsyncIndexDimension (this, _maxCellIndex);
            WithinCellHierarchy     = new Hierarchy (this) { WithinCellIndex, _hier.Dimensions };
        }
        /// <summary>
        /// Orders by target index and then by base index, so each cell's base cursors stay in
        /// ascending base order.
        /// </summary>
        private static int CompareIndices (SequentialMap sm1, SequentialMap sm2)
        {
            int rval    = sm1.Index - sm2.Index;

            return rval == 0 ? sm1.BaseIndex - sm2.BaseIndex : rval;
        }



        /// <summary>
        /// Splits the index into cell c1 and slot c % _maxCellIndex. With the example above, 4
        /// gives cell 2 slot 0 and returns _map [2]. Index 5 gives slot 1, which lies past cell 2's
        /// single entry, so Invalid is returned.
        /// </summary>
        public CursorIndex Map (CursorIndex _c)
        {
            int     c   = _c.Index;
            int     c1  = c / _maxCellIndex;
            int     c2  = _cursorToMap [c1] + c % _maxCellIndex;

            return c2 < _cursorToMap [c1 + 1] ? _map [c2] : CursorIndex.Invalid;
        }



        public int WithinCellCount (CursorIndex ci)
        {
            // Out-of-range cells count as empty rather than throwing.
            return ci < 0 || ci >= _cursorToMap.Length - 1 ? 0 : _cursorToMap [ci + 1] - _cursorToMap [ci];
        }


        public class AsyncIndexDimension : FixedIndexDimension, IAsyncDimension {

            private readonly Mapping      _mapping;

            internal AsyncIndexDimension (Mapping mapping, int c)
            : base (c)
            {
                this._mapping = mapping;
            }

            public Hierarchy HierarchyRequired {
                get { return _mapping.Hierarchy; }
            }

            public int   GetLevels (CursorIndex ci)
            {
                // Reduces ci modulo the target hierarchy's level count before asking for the cell
                // size. A hierarchy with no levels yields 0 instead of taking a modulo by zero.
                return HierarchyRequired.TotalLevels == 0 ? 0 : _mapping.WithinCellCount (ci % HierarchyRequired.TotalLevels);
            }
        }
    }
}
