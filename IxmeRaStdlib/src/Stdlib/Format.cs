using System;
using System.Diagnostics;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Stdlib
{
	/// <summary>
	/// The string names the private property below; renaming that property without updating this
	/// string breaks saving and loading.
	/// </summary>
	[Persist, PersistAsValue( "PersistValue" )]
	[DebuggerDisplay("Format {SimpleFormat} {CustomFormat}")]
	public struct Format : IComparable<Format>
	{
		[CodeGenerator.Include]
		public SimpleFormat SimpleFormat;
		[CodeGenerator.Include]
		public string CustomFormat;

		public Format( SimpleFormat rf = SimpleFormat.None )
		{
			SimpleFormat = rf;
			CustomFormat = null;
		}

		public Format( SimpleFormat rf, string custom )
		{
			SimpleFormat = rf;
			CustomFormat = custom;
		}

		public bool HasCustomFormat
		{
			// Treats an empty pattern the same as null.
			get { return !string.IsNullOrEmpty( CustomFormat ); }
		}

		public static readonly Format None = SimpleFormat.None;
		public static readonly Format General = SimpleFormat.General;
		public static readonly Format Date = SimpleFormat.Date;
		public static readonly Format Time = SimpleFormat.Time;
		public static readonly Format DateTime = SimpleFormat.DateTime;
		public static readonly Format Proportion = SimpleFormat.Proportion;
		public static readonly Format Variable = SimpleFormat.Variable;	// variable
		public static readonly Format VariablePlus1DP = SimpleFormat.VariablePlus1DP;	// variable
		public static readonly Format VariablePlus2DP = SimpleFormat.VariablePlus2DP;	// variable
		public static readonly Format SF1 = SimpleFormat.SF1; // sig figures
		public static readonly Format SF2 = SimpleFormat.SF2; // sig figures
		public static readonly Format SF3 = SimpleFormat.SF3; // sig figures
		public static readonly Format SF4 = SimpleFormat.SF4; // sig figures
		public static readonly Format SF5 = SimpleFormat.SF5; // sig figures
		public static readonly Format SF6 = SimpleFormat.SF6; // sig figures
		public static readonly Format SF7 = SimpleFormat.SF7; // sig figures
		public static readonly Format SF8 = SimpleFormat.SF8; // sig figures
		public static readonly Format SF9 = SimpleFormat.SF9; // sig figures
		public static readonly Format DP0 = SimpleFormat.DP0; // dec places
		public static readonly Format DP1 = SimpleFormat.DP1; // dec places
		public static readonly Format DP2 = SimpleFormat.DP2; // dec places
		public static readonly Format DP3 = SimpleFormat.DP3; // dec places
		public static readonly Format DP4 = SimpleFormat.DP4; // dec places
		public static readonly Format DP5 = SimpleFormat.DP5; // dec places
		public static readonly Format DP6 = SimpleFormat.DP6; // dec places
		public static readonly Format DP7 = SimpleFormat.DP7; // dec places
		public static readonly Format DP8 = SimpleFormat.DP8; // dec places
		public static readonly Format DP9 = SimpleFormat.DP9; // dec places
		public static readonly Format PercentSF1 = SimpleFormat.PercentSF1; // percent of sig figures
		public static readonly Format PercentSF2 = SimpleFormat.PercentSF2; // percent of sig figures
		public static readonly Format PercentSF3 = SimpleFormat.PercentSF3; // percent of sig figures
		public static readonly Format PercentSF4 = SimpleFormat.PercentSF4; // percent of sig figures
		public static readonly Format PercentSF5 = SimpleFormat.PercentSF5; // percent of sig figures
		public static readonly Format PercentSF6 = SimpleFormat.PercentSF6; // percent of sig figures
		public static readonly Format PercentSF7 = SimpleFormat.PercentSF7; // percent of sig figures
		public static readonly Format PercentSF8 = SimpleFormat.PercentSF8; // percent of sig figures
		public static readonly Format PercentSF9 = SimpleFormat.PercentSF9; // percent of sig figures
		public static readonly Format PercentDP0 = SimpleFormat.PercentDP0; // percent of dec places
		public static readonly Format PercentDP1 = SimpleFormat.PercentDP1; // percent of dec places
		public static readonly Format PercentDP2 = SimpleFormat.PercentDP2; // percent of dec places
		public static readonly Format PercentDP3 = SimpleFormat.PercentDP3; // percent of dec places
		public static readonly Format PercentDP4 = SimpleFormat.PercentDP4; // percent of dec places
		public static readonly Format PercentDP5 = SimpleFormat.PercentDP5; // percent of dec places
		public static readonly Format PercentDP6 = SimpleFormat.PercentDP6; // percent of dec places
		public static readonly Format PercentDP7 = SimpleFormat.PercentDP7; // percent of dec places
		public static readonly Format PercentDP8 = SimpleFormat.PercentDP8; // percent of dec places
		public static readonly Format PercentDP9 = SimpleFormat.PercentDP9; // percent of dec places
		public static readonly Format DP0Thousand = SimpleFormat.DP0Thousand; // dec places thousands separator
		public static readonly Format DP1Thousand = SimpleFormat.DP1Thousand; // dec places thousands separator
		public static readonly Format DP2Thousand = SimpleFormat.DP2Thousand; // dec places thousands separator

		/// <summary>
		/// Compares only SimpleFormat, so two values differing just in CustomFormat are == here but
		/// not Equals; the &lt; and &gt; operators also look only at SimpleFormat.
		/// </summary>
		public static bool operator ==( Format f1, Format f2 )
		{
			return f1.SimpleFormat == f2.SimpleFormat;
		}

		public static bool operator >( Format f1, Format f2 )
		{
			return f1.SimpleFormat > f2.SimpleFormat;
		}

		public static bool operator <( Format f1, Format f2 )
		{
			return f1.SimpleFormat < f2.SimpleFormat;
		}

		public static bool operator ==( Format f, SimpleFormat rf )
		{
			return f.SimpleFormat == rf;
		}

		public static bool operator !=( Format f, SimpleFormat rf )
		{
			return !( f == rf );
		}

		public static bool operator !=( Format f1, Format f2 )
		{
			return !( f1 == f2 );
		}

		public bool Equals( Format other )
		{
			return SimpleFormat == other.SimpleFormat && string.Equals( CustomFormat, other.CustomFormat );
		}

		public override bool Equals( object obj )
		{
			if( ReferenceEquals( null, obj ) ) return false;
			// A boxed SimpleFormat is not a Format, so it never compares equal here.
			if( obj is Format ) return Equals( (Format)obj );
			return false;
		}

		/// <summary>
		/// The preset fields above rely on this conversion, which always leaves CustomFormat null.
		/// </summary>
		public static implicit operator Format( SimpleFormat rf )
		{
			return new Format( rf, null );
		}

		private string PersistValue
		{
			get
			{
				// An empty CustomFormat is written without a colon, so it reads back through the
				// setter as whatever CustomFormat already held, which is null on a fresh value.
				return string.IsNullOrEmpty( CustomFormat ) ? string.Format( "{0}", SimpleFormat ) : string.Format( "{0}:{1}", SimpleFormat, CustomFormat );
			}
			set
			{
				// A null string leaves both fields unchanged.
				if( value == null ) return;

				// Splits at the first colon only, so the custom part may itself contain colons:
				// "DP2:0.00" gives DP2 and "0.00". A colon at index 0 is not treated as a
				// separator.
				int barControl = value.IndexOf( ':' );

				// If the name does not parse, SimpleFormat becomes the enum's default value rather
				// than keeping its previous value.
				Enum.TryParse( barControl > 0 ? value.Substring( 0, barControl ) : value, out SimpleFormat );

				// Without a colon, CustomFormat keeps whatever value it already held.
				if( barControl > 0 )
				{
					CustomFormat = value.Substring( barControl + 1 );
				}
			}
		}

		public int CompareTo( Format other )
		{
			int compare = SimpleFormat.CompareTo( other.SimpleFormat );

			// Ties on SimpleFormat are broken by an ordinal comparison of CustomFormat, in which
			// null sorts before any string.
			if( compare == 0 ) return string.Compare( CustomFormat, other.CustomFormat, StringComparison.Ordinal );

			return compare;
		}
	}
}
