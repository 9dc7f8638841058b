/*
 * Event data bundling a dimension size change with two integer index maps.
 */
using System;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core
{
	public class HierarchySizeChangedEventArgs: EventArgs
	{
		public DimensionSizeChangedEventArgs DimensionSizeChanged;
		public int[] MapNewToOldIndex;
		public int[] MapOldToNewIndex;
	}
}
