#region Using directives

using System;

#endregion

namespace IxmeRa.Stdlib.Maths
{	
	// Code for finding roots of functions
	public class FindRoot
	{
		// Brent algorithm for finding root value for an abritrary function,
		// with a bracketing function that walks along to help, see http://en.wikipedia.org/wiki/Brent's_method
		public class Brent
		{
			/// <summary>
			/// Maps x to a value. Every finder here subtracts dFind from it, so it looks for the x
			/// where er(x) equals dFind rather than zero.
			/// </summary>
			public delegate double EvaluateX(double x);

			/// <summary>
			/// Target width of the final bracket. Half of it is added to the tolerance on each
			/// pass: 5e-8 with the default.
			/// </summary>
			public double dConvergeWhen = 1e-7;
			public int cMaxIterations = 100;

			/// <summary>
			/// Widens bounds until the function crosses dFind, then refines. After 50 widenings
			/// BracketRoot returns the interval even if it has no sign change.
			/// </summary>
			public double FindRootBracketFirst( double dFind,double xStart,Interval bounds, EvaluateX er )
			{
				Interval bracketed = BracketRoot(dFind,bounds.a,bounds.b,er);
				return FindRoot(dFind,xStart,bracketed,er);
			}

			/// <summary>
			/// Brent iteration: c is the current best estimate with residual fb, d is the opposite
			/// end of the bracket with residual fa, and b is the previous c with residual fc. The
			/// loop stops when the half-bracket is within tol, when the residual is exactly zero,
			/// or after cMaxIterations passes. It throws nothing.
			/// </summary>
			public double FindRoot( double dFind, double xStart, Interval bounds, EvaluateX er )
			{
				var lower = bounds.a;
				var upper = bounds.b;

				double a,b,c,d;
				double fa,fb,fc;
				double s;

				a = lower;
				b = lower;
				c = upper;
				d = upper;

				double e = 0,f=0;

				fc = er(a) - dFind;
				fb = er(c)-dFind;
				fa = fb;

				for ( int i = 0 ; i < cMaxIterations ; i++)
				{
					// When d and c no longer straddle dFind, the bracket is rebuilt from b, and
					// both step sizes fall back to the full width.
					if ( (fb > 0 && fa > 0) || (fb < 0 && fa < 0))
					{
						d = b;
						fa = fc;
						e = f = c-b;
					}	

					// Keeps the end with the smaller residual in c, and moves the old c into b.
					if (Math.Abs(fa) < Math.Abs(fb)) 
					{
						b = c;
						c = d;
						d = b;
						fc = fb;
						fb = fa;
						fa = fc;
					}

					var m = (d-c)/2;
					// double.Epsilon is the smallest positive subnormal, so tol is in practice 0.5
					// * dConvergeWhen.
					var tol = 2 * double.Epsilon * Math.Abs(c) + 0.5 * dConvergeWhen;
				    if ((Math.Abs(m) <= tol) || (fb == 0.0))
						break;
 
					// Interpolates only when the step before last exceeded tol and the residual is
					// shrinking. Otherwise it bisects.
					if (Math.Abs(f) >= tol && Math.Abs(fc) > Math.Abs(fb)) 
					{    
						double p,q;
						s = fb/fc;
						// With only two distinct points it takes a secant step. Otherwise it uses
						// inverse quadratic interpolation through three points.
						if (b == d) {
							p = 2 * m * s;
							q = 1 - s;
						}
						else {
							q = fc/fa;
							double r = fb/fa;
							p = s * (2 * m * q * (q - r) - (c - b) * (r - 1));
							q = (q - 1) * (r - 1) * (s - 1);
						}
						if (p > 0)
							q = -q;    
						p = Math.Abs(p);
						// The interpolated step is kept only if it stays within three quarters of
						// the bracket and under half the step before last. Otherwise it bisects,
						// which bounds the number of passes.
						if (2 * p  < Math.Min(3 * m * q - Math.Abs(tol * q), Math.Abs(f * q))) 
						{
							f = e;
							e = p/q;
						}
						else 
							f = e = m;
					}
					else 
						f = e = m;

					b = c;
					fc = fb;
					// Steps no larger than tol become exactly tol toward d, so each new evaluation
					// moves.
					c += ( Math.Abs(e) > tol ) ? e : Math.Sign(m) * tol;

					fb = er(c)-dFind; 
				}
				return c;
			}

			/// <summary>
			/// Pushes out the end with the smaller residual by 1.6 times the width. Example: [0,1]
			/// becomes [-1.6,1]. A zero residual at either end stops the loop at once.
			/// </summary>
			public Interval BracketRoot(double dFind, double xMin, double xMax, EvaluateX er)
			{
				var interval =  new Interval(xMin,xMax);

				var y1 = er(interval.a) - dFind;
				var y2 = er(interval.b) - dFind;
				for ( int i = 1; i <= 50 && y1*y2>0;i++)
				{
					if ( Math.Abs(y1) < Math.Abs(y2))
					{
						interval.a += 1.6 * (interval.a-interval.b);
						y1 = er(interval.a )-dFind;
					}

					else
					{
						interval.b += 1.6 * (interval.b-interval.a);
						y2 = er(interval.b)-dFind;
					}
				}

				return interval;
			}

			// guess should be > 0
			// based on Gill et al. "Practical Optimization": subroutine BRACKET
			public Interval BracketRoot(double guess, double factor, bool rising, EvaluateX f, int max_iter)
			{
				double x1 = guess;
				// must be \ne 0 because 0*factor=0
				double x2 = x1;
				double y1 = f(x1);
				double y2 = y1;
				int iBracket = max_iter - 1;

				if ((y1 < 0.0f) == (guess < 0.0 ? !rising : rising))
				{
					while (Math.Sign(y2) == Math.Sign(y1))
					{
						if (iBracket == 0) throw new Exception("Unable to bracket root");

						// Doubles factor after every 20 steps. Example: factor 2 becomes 4 at step
						// 20 and 8 at step 40.
						if ((max_iter - iBracket)%20 == 0)
						{
							factor *= 2;
						}

						x1 = x2;
						y1 = y2;
						x2 *= factor;
						y2 = f(x2);
						iBracket--;
					}
				}
				else
				{
					while (Math.Sign(y2) == Math.Sign(y1))
					{
						if (Math.Abs(x1) < double.MinValue)
						{
							max_iter -= iBracket;
							max_iter++;
							return x1 > 0.0f ? new Interval(0.0f, x1) : new Interval(x1, 0.0f);
						}

						if (iBracket == 0) throw new Exception("Unable to bracket root");

						if ((max_iter - iBracket)%20 == 0)
						{
							factor *= 2;
						}

						x2 = x1;
						y2 = y1;
						x1 /= factor;
						y1 = f(x1);
						iBracket--;
					}
				}

				return new Interval(x1, x2);
			}

			// return the minima of the given function using Brent's algorithm
			// the minima is guaranteed correct to within three times the user's tolerance
			public double Optimize( double start , Interval bounds ,EvaluateX f, double tol)
			{
				double a = bounds.a;
				double b = bounds.b;

				// Golden-section fraction, about 0.382.
				double c = (3-Maths.Sqrt(5))*0.5;
				double cTemp,eCD;
				var x = double.NaN;
				// 2^-52 is the double epsilon. Its root, about 1.49e-8, scales the tolerance by
				// |x|.
				var u = Math.Pow(2,-52);
				var z = 1.0 + u;
				u = Maths.Sqrt(u);
				double d,e,m,p,q,r,fu,fv,fw,fx,w,v;

				/*  Initialization */
				if (!double.IsNaN(start))
					v = start;
				else
					v = a + c * (b - a); 
				w = v;
				x = v;
				e = 0;
				d = 0;
				fx = f(x);
				fv = fx;
				fw = fx;

				// Divided by three so that the final error stays within three times the caller's
				// tol.
				tol = tol / 3;

				// There is no iteration cap; the loop ends only when the bracket has shrunk around
				// x.
				while (true) 
				{
					m = (a + b)*0.5;
					z = u*Maths.Abs(x)+tol;

					eCD = z * 2;

			        // Stops when all of [a,b] lies within 2z of x.
			        if (Maths.Abs(x-m) <= eCD - (b-a)*0.5)
						break;

					p = 0;
					r = 0;
					q = 0;
					if (Maths.Abs(d) > z) 
					{  
						/* fit parabola */
				          q = (x-w)*(fx-fv);
				          r = (x-v)*(fx-fw);
				          p = (x-v)*r-(x-w)*q;
				          r = (r-q)*2;
				          if (r > 0)
							p = -p;
				          else 
							r = -r;

			          q = d;
			          d = e;
					}

					// Rejects the parabola if it would leave (a,b), or if its step is not under
					// half the step before last.
					if (Maths.Abs(p) >= Maths.Abs(r*0.5*q) || p <= r*(a-x) || p >= r*(b-x)) 
					{                     
						/* a golden-section step */
				          if (x < m) 
							d = b-x;
				          else 
							d = a-x;
				          e = c*d;
					}
					else 
					{                     
						/* a parabolic-interpolation step */
					    e = p/r;
					    cTemp = x+e;

					    /* f must not be evaluated too close to ax or bx */
				          if (cTemp - a < eCD || b - cTemp < eCD) 
						{
							e = z;
				            if (x >= m) 
								e = -e;
						}
					}

					// Update by at least tol
					if (Maths.Abs(e) >= z)
					    cTemp = x+e; 
			        else if ( e > 0 )
						cTemp = x + z;
					else
						cTemp = x - z;

					fu = f(cTemp);

			    /* update  a, b, v, w, and x */

					if (fu <= fx) 
					{
					      if (cTemp < x) 
							b = x; 
					      else 
							a = x;
					
					      v = w;
					      w = x;
					      x = cTemp;
					      fv = fw;
					      fw = fx;
					      fx = fu;
					}
					else 
					{
						// A worse point still narrows the bracket on its own side. It replaces w
						// or v only if it beats them.
						if (cTemp < x)
							a = cTemp; 
						else 
							b = cTemp;
						if (fu <= fw || w == x) 
						{
							v = w;
							fv = fw;
						    w = cTemp;
						    fw = fu;
						} 
						else if (fu <= fv || v == x || v == w) 
						{
							v = cTemp;
			            	fv = fu;
						}
					}
				}
				return x;

			} // Optimize //
		}

		public class NewtonRaphson
		{
			public delegate double EvaluateX(double x);

			public delegate double EvaluateDerivativeX(double x);

			//  find root (approximately) of y - f(x) = 0 in xLow <= x <= xHigh
			//  x: initial estimate for x
			//  ex: computes e=f(x)
			//  edx: computes df=f'(x)
			//  dConvergeWhen: convergence criterion
			//  cMaxIterations: upper limit on number of iterations
			// loosely based on Gill et al. "Practical Optimization": equations 4.7.6, pg. 123
			public static double FindRoot( double y ,double x ,double xLow,double xHigh, double dConvergeWhen, int cMaxIterations, EvaluateX ex,EvaluateDerivativeX edx )
			{
				double xTarget;
				for (var k = 0; k < cMaxIterations; k++)
				{
					var e = ex( x );
					// Narrowing assumes ex increases with x: a value above y caps xHigh at x.
					if ( e > y ) xHigh = Math.Min( x , xHigh );
					if ( e < y ) xLow = Math.Max( x , xLow );
					var dx = ( y - e )/edx( x ); // change in x
					xTarget = x + dx;                    
					// if the target x would end up outside the suitable range go ahead and move a little inside the range
					// The whole point of the range is that we know that this is the only root within the range, so moving
					// around and still staying in the suitable range is still sensible.
					if ( xTarget <= xLow )
					{
						// Pulls the target back inside the range. Example: xLow 0, xHigh 1, x 0.4
						// gives 0.5 * 0.4 * 0.4 = 0.08.
						xTarget = xLow + 0.5*(x-xLow)/(xHigh-xLow)*(x-xLow);
						if ( xTarget <= xLow ) break;
					}
					if ( xTarget >= xHigh )
					{
						xTarget = xHigh - 0.5*(xHigh-x)/(xHigh-xLow)*(xHigh-x);
						if ( xTarget >= xHigh ) break;
					}

					// Convergence is judged on the step in x, not on the residual.
					if ( Math.Abs( x - xTarget ) < dConvergeWhen) break;

					x = xTarget;
				}
				return x;
			}
		}

		public class RegulaFalsi
		{
			public delegate double EvaluateX(double x);

			const double dStopIterationValueChange = 1E-7;
			const double dStopIterationDifference = 1E-5;
			const int cMaxIterations = 100;
	
			/// <summary>
			/// Returns an endpoint whose residual is within 1e-7, or NaN when the endpoint
			/// residuals share a sign. Otherwise it returns the last false-position guess.
			/// </summary>
			public static double Evaluate(EvaluateX f,double d,Interval lmts)
			{
				double fb = f(lmts.b) - d;
				if ( Math.Abs(fb) <= dStopIterationValueChange)
					return lmts.b;
				double sb = Math.Sign(fb);

				double guess,ff,sff,sPrev;

				ff =f(lmts.a)-d;
				if ( Math.Abs(ff) <= dStopIterationValueChange)
					return lmts.a;
				if ( sb*ff > 0 ) return double.NaN;
				guess = lmts.b;
				sff = fb;
				for ( int i = 1 ; i <= cMaxIterations ; i++)
				{
					if ( Math.Abs(sff) <= dStopIterationValueChange || Math.Abs(lmts.Range)/2 <= dStopIterationDifference)
						return guess;

					// Root of the secant line through (a, ff) and (b, fb).
					guess = (fb*lmts.a-ff*lmts.b)/(fb-ff);
					sPrev = Math.Sign(sff);
					sff = f(guess) - d;
					// sb is fixed from the starting b, so a guess with the same sign always
					// replaces b.
					if ( sb * sff >= 0 )                        
					{
						lmts.b = guess;
						fb = sff;
						// Halves the kept end's residual when the same side is replaced twice in a
						// row, so that end cannot stall the secant.
						if ( sff * sPrev > 0) ff /= 2;
					}
					else
					{
						lmts.a = guess;
						ff = sff;
						if ( sff * sPrev > 0 ) fb /= 2;
					}
				}

				return guess;
			} // RegFalsi //
		}
	}	
}
