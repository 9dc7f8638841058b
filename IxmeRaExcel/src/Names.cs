using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using IxmeRa.Stdlib.Collections;
using System.Collections.Generic;
using IxmeRa.ExcelAddin;

namespace IxmeRa.Excel
{
	//////////////////////////////////////////////////////////////////////////////////////////////////
	/// \class		Names
	/// 
	/// \brief	Names class. Provide a Wrapper class to Excel Names
	//////////////////////////////////////////////////////////////////////////////////////////////////

	[DebuggerDisplay("Names")]
	public class Names : IEnumerable< Name >
	{
		private readonly Microsoft.Office.Interop.Excel.Names _names;
		
		/// <summary>
		/// Initializes a new instance of the Names class. 
		/// </summary>
		/// <param name="names"></param>
		///
		public Names( Microsoft.Office.Interop.Excel.Names names )
		{
			_names = names;
		}

		/// <summary>
		/// Adds the specified value with the specified name. 
		/// </summary>
		/// <param name="name">    The name. </param>
		/// <param name="value">   The value. </param>
		/// <returns>
		/// Name. 
		/// </returns>
		///
		public Name Add( string name, string value )
		{
			// The add is run inside an LCID scope so the value text is read under a fixed locale;
			// the scope is disposed when the call returns.
			using ( LCID lcid = LCID.Set() )
			{		
				// Visible is passed as false, so the new name is hidden in the workbook's name
				// list.
				return new Name( _names.Add( name, value, false, Missing.Value, Missing.Value,
				                               Missing.Value, Missing.Value, Missing.Value,
				                               Missing.Value, Missing.Value, Missing.Value ) );
			}
		}

		/// <summary>
		/// Adds the specified value with the specified name. 
		/// </summary>
		/// <param name="name">    The name. </param>
		/// <param name="rg">      The rg. </param>
		/// <returns>
		/// Name. 
		/// </returns>
		///
		public Name Add( string name, Range rg )
		{
			using ( LCID lcid = LCID.Set() )
			{		
				// The name is bound to the wrapped COM range object rather than to a text formula.
				return new Name( _names.Add( name, rg.COMObject, false, Missing.Value, Missing.Value,
				                               Missing.Value, Missing.Value, Missing.Value,
				                               Missing.Value, Missing.Value, Missing.Value ) );
			}
		}

		/// <summary>
		/// Indexer 
		/// </summary>
		/// <param name="name">    The name. </param>
		/// <returns>
		/// The returned val.
		/// </returns>
		///
		public Name this[ string name ]
		{
			get	
			{
				using ( LCID lcid = LCID.Set() )
				{
					
					// The native lookup is used when enabled; otherwise every name is scanned.
					if ( Application.UseOptimisedNativeCalls )
						return new Name( _names.GetName( name ) );
										
					foreach ( Microsoft.Office.Interop.Excel.Name nm in _names )
					{
						// Names match when their text equals the requested name or ends in "!"
						// plus the requested name.
						if ( nm.Name == name || nm.Name.EndsWith( '!' + name ) )
							return new Name( nm );
					}
					// A missing name yields a wrapper around null rather than an exception;
					// callers test IsNull.
					return new Name( null );
				}
			}
		}

		/// <summary>
		/// Determines whether the specified name exists. 
		/// </summary>
		/// <param name="name">    The name. </param>
		/// <returns>
		/// true if the specified name exists; otherwise, false. 
		/// </returns>
		///
		public bool Exists( string name )
		{
			using ( LCID lcid = LCID.Set() )
			{		
				if ( Application.UseOptimisedNativeCalls )
					return _names.GetName( name ) != null;

				// Without native calls, existence falls back to the indexer's scan and its null
				// wrapper.
				return !this[ name ].IsNull;
			}
		}

		/// <summary>
		/// Gets the enumerator. 
		/// </summary>
		/// <returns>
		/// An enumerator that allows foreach to be used to access the items in the collection.
		///  
		/// </returns>
		///
		public IEnumerator< Name > GetEnumerator()
		{
			using ( LCID lcid = LCID.Set() )
			{			
				// The names are copied into a list while the locale scope is active, so later
				// enumeration does not touch the COM collection.
				return new List< Name >( CollectionHelpers.Select< Name >( _names, nm => new Name( ( Microsoft.Office.Interop.Excel.Name )nm ) ) ).GetEnumerator();
			}
		}

		/// <summary>
		/// Returns an enumerator that iterates through a collection.
		/// </summary>
		/// <returns>
		/// An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.
		/// </returns>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/////////////////////////////////////////////////////////////////////////////////////////////////////
	/// \class		WorkbookNotFoundException
	///
	/// \brief	Workbook not found exception. 
	/////////////////////////////////////////////////////////////////////////////////////////////////////

	public class WorkbookNotFoundException : Exception
	{
		public readonly string Workbook;

		public WorkbookNotFoundException( string workbook )
			: base( string.Format( "Workbook '{0}' not found", workbook ) )
		{
			Workbook = workbook;
		}
	}

	/////////////////////////////////////////////////////////////////////////////////////////////////////
	/// \class		WorksheetNotFoundException
	///
	/// \brief	Worksheet not found exception. 
	/////////////////////////////////////////////////////////////////////////////////////////////////////

	public class WorksheetNotFoundException : Exception
	{
		public readonly Workbook Workbook;
		public readonly string Worksheet;

		public WorksheetNotFoundException( Workbook workbook, string worksheet )
			: base( string.Format( "Worksheet '{0}' not found in workbook '{1}'", worksheet, workbook.Name ) )
		{
			Worksheet = worksheet;
			Workbook = workbook;
		}
	}
}
