using System;
using System.Diagnostics;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;

namespace IxmeRa.Excel
{
	//////////////////////////////////////////////////////////////////////////////////////////////////
	/// \class		Name
	/// 
	/// \brief	Name class. Provide a Wrapper class to Excel Names
	//////////////////////////////////////////////////////////////////////////////////////////////////

	[DebuggerDisplay( "Name {ScopedName}" )]
	public class Name
	{
		private readonly Microsoft.Office.Interop.Excel.Name _name;

		/// <summary>
		/// Initializes a new instance of the Name class. 
		/// </summary>
		/// <param name="name">    The Excel name to wrap. </param>
		///
		public Name( Microsoft.Office.Interop.Excel.Name name )
		{
			_name = name;
		}

		/// <summary>
		/// Gets the name of the scoped. 
		/// </summary>
		public string ScopedName
		{
			get 
			{ 
				using ( LCID lcid = LCID.Set() )
				{			
					return _name.Name;
				}
			}
		}

		/// <summary>
		/// Gets the name of the unscoped. 
		/// </summary>
		public string UnscopedName
		{
			get
			{
				string name = ScopedName;
				// With no "!" IndexOf returns -1, so the whole name is returned; "Sheet1!Data"
				// gives "Data".
				return name.Substring( name.IndexOf( '!' ) + 1 );
			}
		}

		/// <summary>
		/// Gets a value indicating whether this instance is null. 
		/// </summary>
		public bool IsNull { get { return _name == null; } }

		/// <summary>
		/// Gets or sets the value.  
		/// </summary>
		public string Value
		{
			get 
			{
				using ( LCID lcid = LCID.Set() )
				{
					string value = _name.Value;
				
					// The first character is dropped before quotes are stripped, so "=\"abc\""
					// becomes "abc"; an empty value would throw here.
					return value.Substring( 1 ).StripQuotes();
				}
			}
		
			set
			{
				using ( LCID lcid = LCID.Set() )
				{			
					_name.Value = value;
				}
			}
		}

		/// <summary>
		/// Gets or sets the refers to.  
		/// </summary>
		/// <value>
		/// The returned value. 
		/// </value>
		public string RefersTo
		{
			get 
			{
				using ( LCID lcid = LCID.Set() )
				{		
					// A RefersTo that is not a string comes back as null.
					return _name.RefersTo as string;
				}
			}
		
			set
			{
				using ( LCID lcid = LCID.Set() )
				{		
					_name.RefersTo = value;	
				}
			}
		}

		/// <summary>
		/// Gets or sets the refers to.  
		/// </summary>
		/// <value>
		/// The returned value. 
		/// </value>
		public Range RefersToRange 
		{
			get 
			{
				using ( LCID lcid = LCID.Set() )
				{		
					return GetRefersToRange();
				}
			}
		
			set
			{
				using ( LCID lcid = LCID.Set() )
				{		
					_name.RefersTo = value.COMObject;
				}
			}
		}

		/// <summary>
		/// Asserts that the wrapper holds a name before it is read.
		/// </summary>
		[DebuggerHidden]
		private Range GetRefersToRange()
		{
			Verify.Assert( !IsNull );

			using ( LCID lcid = LCID.Set() )
			{
				if ( Application.UseOptimisedNativeCalls )
				{
					Microsoft.Office.Interop.Excel.Range range = _name.GetRefersToRange();			
					return range == null ? null : new Range( range );				
				}
				else
				{			
					// Reading RefersToRange throws when the name does not refer to a range; that
					// case returns null, as the native path does.
					try
					{		
						return new Range( _name.RefersToRange );
					}
					catch
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Deletes this object instance. 
		/// </summary>
		public void Delete()
		{
			// Deleting a null wrapper does nothing.
			if ( !IsNull )
			{
				using ( LCID lcid = LCID.Set() )
				{
					_name.Delete();
				}
			}
		}
	}
}
