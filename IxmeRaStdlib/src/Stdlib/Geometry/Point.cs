/*
 * A generic value-type point holding X and Y, and a Vector<T> that pairs two such points as A and
 * B; both only store coordinates and do no arithmetic.
 */
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib.Geometry
{
	[UnitTestVerify]
	public struct Point<T>
	{
		private T _x;
	    [UnitTestVerify]
		public T X      { get { return _x; } set { _x=value; } }
	    
		private T _y;
	    [UnitTestVerify]
		public T Y      { get { return _y; } set { _y=value; } }

		public Point(T x, T y)              
		{ 
			_x=x; 
			_y=y; 
		}
		
	}

    [UnitTestVerify]
	public struct Vector<T>
	{
        [UnitTestVerify]
		public Point<T> A; 
        [UnitTestVerify]
		public Point<T> B;

		public Vector(Point<T> a, Point<T> b)
		{
			A=a; 
			B=b;
		}
	}
}
