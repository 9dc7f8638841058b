/*
 * Presents several value sets that share one hierarchy as a single value set, with an extra outer
 * dimension that chooses the set. Inner positions are either the base hierarchy's cursors or, when
 * a Mapping is given, cursors of its WithinCellHierarchy. The indexer translates these back to
 * base cursors before it reads or writes the chosen set.
 */
using System;
using System.Collections.Generic;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
namespace IxmeRa.Core {

    public class StackedValues <T> : IValues <T>, IStackedValues {

        public readonly Mapping      Mapping;

        private readonly int        _levelsBeneath;

        public StackedValues (IEnumerable<IValues> values, Mapping mapping)
        :this (values.Select (v => (IValues<T>) v), mapping)
        {}



        public StackedValues (IEnumerable<IValues<T>> values, Mapping mapping)
        {
            ValuesDimension     = new Dimension<IValues<T>> (StringHelpers.MakeList (values, v => v.Quantity.Name))
                                    {
                                        { values }
                                    };
            // Every set must share the first set's hierarchy, and a Mapping must be built from
            // that same hierarchy, because Map returns indices into it.
            Verify.Assert (values.AllMatch <IValues<T>> (v => v.Hierarchy == ValuesDimension [0].Hierarchy));

            Verify.Assert (mapping == null || mapping.HierarchyBase == ValuesDimension [0].Hierarchy);
            this.Mapping    = mapping;

            this.Scale      = ValuesDimension [0].Scale;

            this.Hierarchy  = new Hierarchy {
                                (mapping == null ? ValuesDimension [0].Hierarchy : mapping.WithinCellHierarchy).Dimensions,
                                ValuesDimension
                            };

            this.Quantity   = values.ChangeIteratorType <IValues> ().CommonQuantity ();

            // Span of one values entry, used by the indexer to split a flat index into a set and
            // an inner position.
            _levelsBeneath  = Hierarchy [Hierarchy.Count - 1].LevelsBeneath;
        }



        public ICases       Remap (IList <Cases> cases)
        {
            Verify.Assert (cases.Count == ValuesDimension.Count);
            var     cRet    = new Cases (Hierarchy);

            // Case i is remapped into the result with the values cursor of index i, so one Cases
            // is needed per set.
            foreach (var c in ValuesDimension.Hierarchy.Cursors)
                cases [c.Index].RemapTo (cRet, Mapping, c);

            return cRet;
        }
        public ICases       Remap (params Cases [] cases)
        {
            return Remap ((IList <Cases>) cases);
        }



        public Dimension <IValues <T>>  ValuesDimension { get; private set; }
        IDimension IStackedValues.ValuesDimension {
            get { return ValuesDimension; }
        }





#region Indexing
        //
        // Indexing into a stacked values object.
        //
        private CursorIndex Map (CursorIndex i)
        {
            return Mapping == null ? i : Mapping.Map (i);
        }

        public override T this [CursorIndex i]
        {
            get {
                // Example: with _levelsBeneath 6, index 14 selects set 2 and inner position 2.
                // Positions the Mapping cannot map read as default (T), and writes to them are
                // dropped.
                var     noBase  = Map (i % _levelsBeneath);

                return noBase != CursorIndex.Invalid ? ValuesDimension [i / _levelsBeneath] [noBase] : default (T);
            }
            set {
                var     noBase  = Map (i % _levelsBeneath);

                if (noBase != CursorIndex.Invalid)
                    ValuesDimension [i / _levelsBeneath] [noBase] = value;
            }
        }

#endregion
    }
}
