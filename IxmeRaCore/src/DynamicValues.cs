/*
 * Exposes values that are recomputed from a delegate for each cursor on every read, with nothing
 * stored.
 */
using System;
using IxmeRa.Stdlib;

namespace IxmeRa.Core
{
	public class DynamicValues<T> : IValues<T>
	{
	    public delegate T GetDynamicValueHandler(Cursor c);
	    readonly GetDynamicValueHandler _getDynamicValue = null;
	    
	    public DynamicValues(Hierarchy hierarchy, GetDynamicValueHandler getDynamicValue)
	    {
            Hierarchy = hierarchy;
	    	_getDynamicValue = getDynamicValue;
	    }

		public override T this[CursorIndex i] {
			get {
				return _getDynamicValue(new Cursor(this.Hierarchy, i));
			}
			// Writes are rejected because there is no storage to hold them.
			set {
				// Cannot sort these types of dynamic values
				throw new InvalidOperationException();
			}
		}
	}
}
