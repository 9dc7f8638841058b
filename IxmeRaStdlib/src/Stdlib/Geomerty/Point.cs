/*
 * Defines PointD and SizeD, mutable double-precision counterparts of the System.Drawing point and
 * size types, plus VectorD, which pairs two PointD values. Each of PointD and SizeD can be
 * compared for equality with its own type or with the float and int System.Drawing equivalents. A
 * SizeD can be added to or subtracted from a PointD to move it.
 */
#region Using directives

using System;
using System.Drawing;

using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;

#endregion

namespace IxmeRa.Stdlib.Geomerty
{
	public struct PointD
	{
		/// <summary>
		/// The default struct value, with both coordinates zero.
		/// </summary>
		public static readonly PointD Empty = new PointD();

		double _x;
		double _y;

		public PointD(double x, double y)
		{
			_x = x;
			_y = y;
		}

		public double X
		{
			get{return _x;}
			set{_x = value;}
		}
	  
		public double Y
		{
			get{return _y;}
			set{_y = value;}
		}

		public bool IsNaN()
		{
			return double.IsNaN(X) || double.IsNaN(Y);
		}

		public bool IsInfinity()
		{
			return double.IsInfinity(X) || double.IsInfinity(Y);
		}

		/// <summary>
		/// Matches PointD, PointF or Point by comparing components with ==, so the float and int
		/// components widen to double first. A NaN coordinate never compares equal, and any other
		/// type falls back to the base value-type comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			if ( obj is PointD )
			{
				var p = (PointD)obj;
				return p.X == X && p.Y == Y;
			}

			if ( obj is PointF )
			{
				var p = (PointF)obj;
				return p.X == X && p.Y == Y;
			}
			if ( obj is System.Drawing.Point )
			{
				var p = (System.Drawing.Point)obj;
				return p.X == X && p.Y == Y;
			}

			return base.Equals (obj);
		
		}

		/// <summary>
		/// Moves the point by the size component-wise, so (1,2) + (3,4) gives (4,6), and (1,2) -
		/// (3,4) gives (-2,-2).
		/// </summary>
		public static PointD operator +( PointD pt, SizeD sz )
		{
			return new PointD( pt.X + sz.Width, pt.Y + sz.Height );
		}
		public static PointD operator -( PointD pt, SizeD sz )
		{
			return new PointD( pt.X - sz.Width, pt.Y - sz.Height );
		}

	}

	public struct SizeD
	{
		public static readonly SizeD Empty = new SizeD();

		public SizeD(double width, double height)
		{
			_width = width;
			_height = height;
		}

		/// <summary>
		/// Follows the same pattern as PointD.Equals, comparing Width and Height against SizeD,
		/// SizeF or Size.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is SizeD)
			{
				SizeD size1 = (SizeD)obj;

				return ( size1.Width == Width ) && ( size1.Height == Height );
			}

			if (obj is SizeF)
			{
				SizeF size1 = (SizeF)obj;

				return ( size1.Width == Width ) && ( size1.Height == Height );
			}

			if (obj is Size)
			{
				Size size1 = (Size)obj;

				return ( size1.Width == Width ) && ( size1.Height == Height );
			}
			return base.Equals (obj);
		}

		private double _width;
		private double _height;

		public double Width
		{
			get
			{
				return _width;
			}

			set
			{
				_width = value;
			}
		}

		public double Height
		{
			get
			{
				return _height;
			}
			set
			{
				_height = value;
			}
		}

		/// <summary>
		/// True only when both dimensions are zero, so (0,5) is not empty.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				return _width == 0 && _height == 0;
			}
		}

		/// <summary>
		/// Scales to the given width and keeps the aspect ratio, so 4x2 standardized to 10 gives
		/// 10x5. A zero Width makes the height infinite or NaN under IEEE division.
		/// </summary>
		public SizeD StandardizeWidth( double dStandardizeTo )
		{
			return new SizeD( dStandardizeTo , dStandardizeTo * Height / Width );
		}

		/// <summary>
		/// The mirror case scales to the given height, so 4x2 standardized to 10 gives 20x10.
		/// </summary>
		public SizeD StandardizeHeight( double dStandardizeTo )
		{
			return new SizeD( dStandardizeTo * Width / Height, dStandardizeTo );
		}

	}

	[UnitTestVerify]
	public struct VectorD
	{
		[UnitTestVerify]
		public PointD A;

		[UnitTestVerify]
		public PointD B;

		/// <summary>
		/// Stores the two points in public mutable fields, which callers can reassign freely.
		/// </summary>
		public VectorD(PointD a,PointD b)
		{
			A = a;
			B = b;
		}
	}
}
