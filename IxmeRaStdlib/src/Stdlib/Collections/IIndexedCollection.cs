using System;
using System.Collections;
using System.Collections.Generic;

namespace IxmeRa.Stdlib.Collections
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/class'/>
	public interface IIndexedCollection<T> : IIndexedCollection, IEnumerable<T>
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/Count/method'/>
		new int Count { get; }

		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/this/method'/>
		T this[int i] { get; }

		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/Contains/method'/>
		bool Contains(T o);

		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/IndexOf/method'/>
		int IndexOf(T o);
	}

	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IndexCount/class'/>
	[System.Diagnostics.DebuggerDisplay("Index={Index}, Count={Count}")]
	public struct IndexCount<T>
		where T : struct
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IndexCount/Index/method'/>
		public T Index;
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IndexCount/Count/method'/>
		public T Count;
	}

	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/interface2'/>
    public interface IIndexedCollection
    {
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/IIndexedCollection/Count/method'/>
		int Count { get; }
    }
}
