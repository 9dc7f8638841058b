using System;

namespace IxmeRa.Stdlib.Persistence
{
	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistFlags/class' />
	[Flags]
	public enum PersistFlags
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistFlags/None/field' />
		None				= 0x00,
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistFlags/TrackButDontPersist/field' />
		TrackButDontPersist	= 0x02,
		// no referring bits - recorded with data
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistFlags/TrackReference/field' />
		TrackReference		= 0x08,
		// no deref bits - data stored with reference
		// OR'd across all reference users for reference tracking
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistFlags/ForwardReference/field' />
		ForwardReference	= 0x20,
		/// <summary>
		/// The member's object belongs to this storage only: it is written here in full, and a
		/// storage built on this one (created with it as stored) writes the object again in full
		/// instead of a reference to it. Restoring that storage gives a copy, which the reader
		/// replaces with the object it already has.
		/// </summary>
		Replace				= 0x04,
		/// <summary>
		/// On restore the member's object is not created: the object the member already holds
		/// (made by the owner's constructor, which wired it up) is located and the stored members
		/// are restored into it.
		/// </summary>
		Locate				= 0x10
	}

	/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistPriority/class' />
	public enum PersistPriority
	{
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistPriority/Last/field' />
		Last = 0, 
		/// <summary>
		/// Another name for Last: members above it are stored as soon as they are restored.
		/// </summary>
		Low = Last,
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistPriority/None/field' />
		None = 1, 
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistPriority/High/field' />
		High = 2, 
		/// <include file='../IxmeRa-CodeDoc.xml' path='doc/PersistPriority/First/field' />
		First = 3
	}
}
